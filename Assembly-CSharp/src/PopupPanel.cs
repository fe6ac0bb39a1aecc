/*
 * Base for modal panels that open and close through the parent GUIWindow's ScaleAnimation, with a
 * click on Background closing them.
 */
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public abstract class PopupPanel : MonoBehaviour
{
    public GameObject MainInfoPanel;
    public GameObject Background;

    protected UIPanel m_panel;
    protected GUIWindow m_parentWnd;

    public virtual void Awake()
    {
        Init();
    }

    private void Init()
    {
        // This guard runs setup only once, so the extra Init calls from Popup and Close do not
        // stack the -10 and -1 z shifts.
        if (m_panel == null)
        {
            m_panel = GetComponent<UIPanel>();
            m_parentWnd = GetComponentInParent<GUIWindow>();
            UIEventListener.Get(Background.gameObject).onClick = delegate(GameObject _bg)
            {
                Close();
            };
            transform.localPosition = new Vector3(0, 0, transform.localPosition.z - 10);
            MainInfoPanel.transform.localPosition = new Vector3(0, 0, MainInfoPanel.transform.localPosition.z - 1);
            gameObject.SetActive(false);
        }
    }

    public void Popup()
    {
        // Popup acts only on an inactive panel and Close only on an active one; each calls Init
        // first in case Awake has not run.
        if (gameObject.activeSelf == false)
        {
            Init();
            m_parentWnd.ScaleAnimation(true, MainInfoPanel, m_panel, Vector3.zero);
        }
    }

    public virtual void Close()
    {
        if (gameObject.activeSelf == true)
        {
            Init();
            m_parentWnd.ScaleAnimation(false, MainInfoPanel, m_panel, Vector3.zero);
        }
    }
}
