// Does the engine's part: builds the confirm dialog as its prefab would, sends it Start,
// then sends OnClick to the button named by the third argument, as NGUI does.
using System;
using UnityEngine;

public static class Program
{
    public static ConfirmWin NewDialog()
    {
        // The OK and Cancel fields hold a BtnC's GameObject while m_oBG holds the BtnC itself,
        // which is why the switch below uses m_oBG.gameObject.
        ConfirmWin win = new GameObject().AddComponent<ConfirmWin>();
        win.m_oTitleL = new GameObject().AddComponent<UILabel>();
        win.m_oOK_L = new GameObject().AddComponent<UILabel>();
        win.m_oCancelL = new GameObject().AddComponent<UILabel>();
        win.m_oOk = new GameObject().AddComponent<BtnC>().gameObject;
        win.m_oCancel = new GameObject().AddComponent<BtnC>().gameObject;
        win.m_oBG = new GameObject().AddComponent<BtnC>();
        // Start is sent only after every field is set, so when it runs the labels and buttons are
        // already in place.
        win.gameObject.SendMessage("Start");
        return win;
    }

    static void Main(string[] args)
    {
        BtnC.SetAllCB(() => Console.WriteLine("button clicked"));
        ConfirmWin.SetAllCB(() => Console.WriteLine("dialog closed"));
        ConfirmWin win = NewDialog();

        // args[0] is both the title and the text copied on OK; a non-numeric args[1] makes
        // int.Parse throw, and fewer than three arguments throw IndexOutOfRangeException.
        ConfirmWin.GI().SetD(args[0], () => UniClipboard.SetText(args[0]), int.Parse(args[1]), () => Console.WriteLine("cancelled"));
        GameObject button = args[2] switch
        {
            "ok" => win.m_oOk,
            "cancel" => win.m_oCancel,
            "bg" => win.m_oBG.gameObject,
            _ => throw new ArgumentException("the button is ok, cancel or bg")
        };
        button.SendMessage("OnClick");

        Console.WriteLine("clipboard: " + UniClipboard.GetText());
        // A destroyed object compares equal to null in the stub, so once OK or Cancel closes the
        // dialog this prints False.
        Console.WriteLine("dialog open: " + (ConfirmWin.GI() != null));
    }
}
