/*
 * Base for pop-up menus that grow from the pointer with a scale tween. They close on their own
 * click, or on a press over a collider with no UIButton. Popup calls Awake again so the camera and
 * click handler exist even before Unity awakens the object.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public abstract class PopupMenu : MonoBehaviour
{
    private Camera m_uiCamera;

    public virtual void Awake()
    {
        if (m_uiCamera == null)
        {
            m_uiCamera = Utils.GetComponentInParent<Camera>(transform);

            UIEventListener.Get(gameObject).onClick = delegate(GameObject go)
            {
                gameObject.SetActive(false);
            };
        }
    }

    public void Update()
    {
        if (Utils.GetButtonState(true) && gameObject.activeSelf == true)
        {
            Vector3 pos = Utils.GetButtonPosition();
            Ray ray = m_uiCamera.ScreenPointToRay(pos);
            RaycastHit hit;
            // Casts up to 20 units against mask 256 (layer 8 only); a hit with no UIButton stops
            // any running tween and closes the menu.
            if (Physics.Raycast(ray, out hit, 20.0f, 256) == true)
            {
                UIButton[] button_list = hit.collider.GetComponentsInChildren<UIButton>();
                if (button_list == null || button_list.Length == 0)
                {
                    iTween tween = gameObject.GetComponentInChildren<iTween>();
                    if (tween != null)
                    {
                        Destroy(tween);
                    }
                    gameObject.SetActive(false);
                }
            }
        }
    }

    protected void Popup(float _limit_x = -10000, float _limit_y = -10000)
    {
        Awake();
        gameObject.SetActive(true);
        Vector3 initialPos = Utils.GetButtonPosition();
        // -10000 marks an axis as unlimited, so the pointer's own coordinate is kept.
        if (!Utils.FloatEquals(_limit_x, -10000))
        {
            initialPos.x = _limit_x;
        }
        if (!Utils.FloatEquals(_limit_y, -10000))
        {
            initialPos.y = _limit_y;
        }
        float boundsHalfHeight = ((BoxCollider)collider).size.y;
        // Raises y to at least the collider's size.y, e.g. y 20 with size.y 60 becomes 60.
        if (initialPos.y < boundsHalfHeight)
        {
            initialPos.y = boundsHalfHeight;
        }

        initialPos = GUIManager.ScreenPosToGUIWorldPos(initialPos, m_uiCamera);
        initialPos.z = -5;
        transform.localPosition = initialPos;

        // Any older tween is removed before the 0.3 s easeOutBack grow from zero to full scale.
        transform.localScale = Vector3.zero;
        iTween tween = gameObject.GetComponentInChildren<iTween>();
        if (tween != null)
        {
            Destroy(tween);
        }
        Hashtable table = iTween.Hash("scale", Vector3.one, "time", 0.3f, "easetype", iTween.EaseType.easeOutBack);
        iTween.ScaleTo(gameObject, table, null, null);
    }
}
