/*
 * Base form window that finds its close and help buttons by child name in Awake and wires their
 * click handlers. Close optionally runs a callback afterwards.
 */
using UnityEngine;

public class GUIWindowForm : GUIWindow
{
    private UIButton m_closeBtn;
    private UIButton m_helpBtn;
    private iTween.EventDelegate m_closedEventDele;

    public void SetClosedEvent(iTween.EventDelegate _dele)
    {
        m_closedEventDele = _dele;
    }

    public override void Awake()
    {
        base.Awake();

        // Both child lookups happen in Awake, so the fields returned by GetCloseBtn and GetHelpBtn
        // are set only after Awake has run.
        m_closeBtn = Utils.FindChildByName(transform, "FormCloseButton").GetComponent<UIButton>();
        m_helpBtn = Utils.FindChildByName(transform, "FormHelpButton").GetComponent<UIButton>();

        UIEventListener.Get(m_closeBtn.gameObject).onClick =
            (GameObject go) =>
            {
                Close();
            };

        UIEventListener.Get(m_helpBtn.gameObject).onClick =
            (GameObject go) =>
            {
                Singleton<Globals>.Instance.MNativeProxy.OpenUrl(GameConst.AnswerWebURL);
            };

        UICamera.clearFlags = CameraClearFlags.Depth;

        // On a square screen the child named Gradual is stretched to 3000 by 1000 in local scale.
        if (Screen.width == Screen.height)
        {
            Utils.FindChildByName(transform, "Gradual").localScale = new Vector3(3000, 1000, 1);
        }
    }

    public UIButton GetCloseBtn()
    {
        return m_closeBtn;
    }

    public UIButton GetHelpBtn()
    {
        return m_helpBtn;
    }

    override public void Close()
    {
        base.Close();
        // The callback runs after the base close. It stays registered and fires again on every
        // later Close.
        if (m_closedEventDele != null)
        {
            m_closedEventDele();
        }
    }
}
