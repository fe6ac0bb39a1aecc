/*
 * Shows a flashing count badge on a UI element. GetNotifyPoint reuses a badge already under the
 * element or instantiates one from the prefab, and SetNumber shows it with the count or hides it
 * at zero.
 */
using UnityEngine;

public class NotifyPoint : MonoBehaviour {
    public UILabel Number;
    public UISprite FlashBg;
    bool m_awaked = false;

    FlashLogic m_flash = new FlashLogic(0.5f, 0.5f, 1f, 0, true);
    
    void Awake() {
        if (!m_awaked) {
            m_awaked = true;
            gameObject.SetActive(false);
        }
    }

    void Start() {
        m_flash.AddFlashWidget(FlashBg);
        m_flash.AddFlashWidget(Number);
        m_flash.EnableFlash = true;
    }

    public void AttachParent(MonoBehaviour _parent) {
        transform.parent = _parent.transform;
        transform.localScale = Vector3.one;
        transform.localPosition = new Vector3(40, 40, 0);
    }

    public void Update() {
        m_flash.Update();
    }

    public void SetNumber(int _number) {
        // Runs the one-time hide first and sets m_awaked, so Unity's own Awake on a later
        // activation cannot hide the badge again.
        Awake();

        bool visible = _number != 0;
        gameObject.SetActive(visible);
        if (visible) {
            // Counts above 99 are capped in the text, e.g. 150 shows 99+.
            if (_number > 99) {
                Number.text = "99+";
            }
            else {
                Number.text = _number.ToString();
            }
        }
    }

    public static NotifyPoint GetNotifyPoint(MonoBehaviour _obj) {
        // Passing true also finds inactive badges, so a hidden one is reused rather than
        // duplicated.
        NotifyPoint[] point_list = _obj.GetComponentsInChildren<NotifyPoint>(true);
        if (point_list == null || point_list.Length == 0) {
            NotifyPoint np = (NotifyPoint)MonoBehaviour.Instantiate(Singleton<Globals>.Instance.MEffectManager.NotifyPointPrefab);
            np.AttachParent(_obj);
            return np;
        }
        return point_list[0];
    }
}
