/*
 * Drives the button and confirm-dialog scripts as the engine would, with dialogs built by
 * Program.NewDialog and clicks sent as OnClick messages. The constructor points the SetAllCB
 * callbacks at this instance's log, and each test compares that log with the expected order of
 * calls. xUnit builds a new instance for each test, so every test starts with an empty log.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// One class, since the scripts keep their callbacks and the open dialog in static fields.
public class JobTests
{
    private readonly List<string> log = new List<string>();

    public JobTests()
    {
        BtnC.SetAllCB(() => log.Add("all button"));
        ConfirmWin.SetAllCB(() => log.Add("all close"));
    }

    private static void Click(GameObject button)
    {
        button.SendMessage("OnClick");
    }

    [Fact]
    public void ButtonClickRunsAllCBThenOneHandler()
    {
        BtnC btn = new GameObject().AddComponent<BtnC>();
        btn.setCB4Go(go => log.Add(go == btn.gameObject ? "own go" : "other go"));
        Click(btn.gameObject);
        btn.setCB(() => log.Add("cb"));
        Click(btn.gameObject);
        // Each click logs the all-button callback before the handler, and after setCB only "cb"
        // follows, so two clicks give these four entries.
        Assert.Equal(new[] { "all button", "own go", "all button", "cb" }, log);
    }

    [Fact]
    public void StartReplacesTheOpenDialogAndSetDFillsTheLabels()
    {
        ConfirmWin first = Program.NewDialog();
        ConfirmWin win = Program.NewDialog();
        // The first dialog counts as null because the stub treats a destroyed object as null, so
        // starting the second dialog is expected to have destroyed it.
        Assert.True(first == null);
        Assert.Same(win, ConfirmWin.GI());
        win.SetD("Leave?", null, 0, null, "Yes", "No");
        win.SetD("Quit?", null, 0);
        // The second SetD passes no button texts, yet "Yes" and "No" are expected to remain from
        // the first call.
        Assert.Equal(new[] { "Quit?", "Yes", "No" }, new[] { win.m_oTitleL.text, win.m_oOK_L.text, win.m_oCancelL.text });
    }

    [Fact]
    public void OKRunsTheActionThenCloses()
    {
        ConfirmWin win = Program.NewDialog();
        win.SetD("Leave?", () => log.Add("ok"), 0, () => log.Add("cancel"));
        Click(win.m_oOk);
        Assert.Equal(new[] { "all button", "ok", "all close" }, log);
        Assert.True(ConfirmWin.GI() == null);
    }

    [Fact]
    public void CancelAndBackgroundTapRunTheCancelActionThenClose()
    {
        foreach (bool isBG in new[] { false, true })
        {
            // Cleared because both passes share one log.
            log.Clear();
            ConfirmWin win = Program.NewDialog();
            win.SetD("Leave?", () => log.Add("ok"), 0, () => log.Add("cancel"));
            Click(isBG ? win.m_oBG.gameObject : win.m_oCancel);
            Assert.Equal(new[] { "all button", "cancel", "all close" }, log);
            Assert.True(ConfirmWin.GI() == null);
        }
    }

    [Fact]
    public void BackgroundTapKeepsTheDialogWhenBGCloseIsFalse()
    {
        ConfirmWin win = Program.NewDialog();
        win.SetD("Leave?", null, 0, null, BGClose: false);
        Click(win.m_oBG.gameObject);
        Assert.True(ConfirmWin.GI() != null);
    }

    [Fact]
    public void TypeOneCentresOKHidesCancelAndOnlyOKCloses()
    {
        ConfirmWin win = Program.NewDialog();
        // x is set to -80 first so the test can see SetD move it to 0 while y stays at -40.
        win.m_oOk.transform.localPosition = new Vector3(-80, -40, 0);
        win.SetD("Saved", () => log.Add("ok"), 1, () => log.Add("cancel"));
        Assert.Equal(new Vector3(0, -40, 0), win.m_oOk.transform.localPosition);
        Assert.Equal(new Vector3(0, -40, 0), win.m_oOK_L.transform.localPosition);
        Assert.False(win.m_oCancel.activeSelf || win.m_oCancelL.gameObject.activeSelf);

        Click(win.m_oCancel);
        Click(win.m_oBG.gameObject);
        Assert.True(ConfirmWin.GI() != null);
        Click(win.m_oOk);
        // Clicks on the hidden Cancel and on the background each still log the all-button
        // callback, giving three such entries, but only OK logs and closes.
        Assert.Equal(new[] { "all button", "all button", "all button", "ok", "all close" }, log);
    }

    [Fact]
    public void CopyThenPasteGivesTheTextBack()
    {
        UniClipboard.SetText("Leave the battle?");
        Assert.Equal("Leave the battle?", UniClipboard.GetText());
    }
}
