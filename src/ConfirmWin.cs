/*
 * A confirmation dialog kept as a single live instance: Start destroys any earlier one, and GI
 * returns the newest. SetD fills the text, stores the callbacks and wires the OK, cancel and
 * background BtnC buttons to OK, CancelOK and BG_Close. Each accepted path ends in close, which
 * runs the close callback and the shared callback and then destroys the dialog.
 */
using UnityEngine;
using System;

public class ConfirmWin : MonoBehaviour
{
    public UILabel m_oTitleL;
    private static Action AllCB;

    public static void SetAllCB(Action a)
    {
        AllCB = a;
    }

    public UILabel m_oOK_L;
    public UILabel m_oCancelL;

    public GameObject m_oOk;
    public GameObject m_oCancel;

    public UISlider m_oSlider;
    public BtnC m_oBG;

    void Start()
    {
        if(m_sConfirmWin != null)
            GameObject.Destroy(m_sConfirmWin.gameObject);
        m_sConfirmWin = this;
    }
    private static ConfirmWin m_sConfirmWin;

    public static ConfirmWin GI()
    {
        return m_sConfirmWin;
    }
    private Action m_oOKCB, m_oCancelCB, m_oCloseCB;
    private bool isBGClose;
    private int m_uType;

    public void SetD(string s, Action _ok, int type, Action CancelSCB = null, string okS = null, string CancelS = null, bool BGClose = true, bool isShowSlider = false, int SliderNum = 99, string showNumS = null)
    {
        m_oTitleL.text = s;

        m_oOKCB = _ok;
        m_uType = type;
        m_oCancelCB = CancelSCB;
        isBGClose = BGClose;

        m_oOk.GetComponent<BtnC>().setCB(OK);
        m_oCancel.GetComponent<BtnC>().setCB(CancelOK);
        m_oBG.setCB(BG_Close);

        if (CancelS != null)
        {
            m_oCancelL.text = CancelS;
        }

        if (okS != null)
        {
            m_oOK_L.text = okS;
        }

        // Type 1 is a single-button dialog: OK is centred on x, and the cancel button and its
        // label are hidden.
        if (type == 1)
        {
            m_oOk.transform.localPosition = new Vector3(0,m_oOk.transform.localPosition.y,0);
            m_oOK_L.transform.localPosition = m_oOk.transform.localPosition;
            m_oCancel.SetActive(false);
            m_oCancelL.gameObject.SetActive(false);
        }
    }

    public void OK()
    {
        if (m_oOKCB != null)
            m_oOKCB();
        close();
    }

    void BG_Close()
    {
        Cancel(true);
    }

    void CancelOK()
    {
        Cancel(false);
    }

    public void Cancel(bool isBG)
    {
        // A background click closes the dialog only when SetD was given BGClose true.
        if (isBG && !isBGClose)
            return;

        // Type 1 dialogs ignore cancel and background clicks, so OK is the only way out.
        if (m_uType == 1)
            return;
        if (m_oCancelCB != null)
            m_oCancelCB();
        close();
    }

    public void close()
    {
        if (m_oCloseCB != null)
            m_oCloseCB();
        if (AllCB!= null)
        {
            AllCB();
        }
        GameObject.Destroy(gameObject);
    }
}
