/*
 * Flashing badge for a UI element. AttachPoint reuses a MedalPoint already under the parent, or
 * instantiates the prefab, parents it and offsets it toward the parent's lower right. Update
 * drives the background flash every frame.
 */
using UnityEngine;

public class MedalPoint : MonoBehaviour {
    public UISprite BG;
    private FlashLogic m_flashBg = new FlashLogic(0.5f, 0.5f, 1f, 0, true);

    private void Start() {
        m_flashBg.AddFlashWidget(BG);
        m_flashBg.EnableFlash = true;
    }

    private void Update() {
        m_flashBg.Update();
    }

    public static MedalPoint AttachPoint(MonoBehaviour _parent) {
        MedalPoint manager = _parent.GetComponentInChildren<MedalPoint>();
        if (manager == null) {
            manager = (MedalPoint)Instantiate(Singleton<Globals>.Instance.MEffectManager.MedalPointIPrefab);
            manager.transform.parent = _parent.transform;
            manager.transform.localScale = Vector3.one;
            Vector2 size = GUIManager.GetSize(_parent) * 0.5f;
            // For example, a 100x60 parent gives a half size of (50, 30), which places the badge
            // at (38, -18).
            manager.transform.localPosition = new Vector3(size.x - 12, -size.y + 12, 0);
        }
        return manager;
    }
}
