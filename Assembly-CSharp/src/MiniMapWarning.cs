/*
 * Minimap warning that flashes its mark and circle and scales the circle. It destroys its own
 * GameObject once the circle flash's Update returns false.
 */
using UnityEngine;

public class MiniMapWarning : MonoBehaviour {
    public UISprite Circle;
    public UISprite Mark;
    FlashLogic m_markFlash = new FlashLogic(0.5f, 0.2f, 1f, 3, true);
    FlashLogic m_circleFlash = new FlashLogic(1f, 0.7f, 0f, 2, false);

    void Awake() {
        m_markFlash.AddFlashWidget(Mark);
        m_markFlash.EnableFlash = true;

        m_circleFlash.AddFlashWidget(Circle);
        m_circleFlash.EnableFlash = true;
        m_circleFlash.SetEnableScale(Circle.transform, 0f, 1f, false);
    }

    void Update() {
        m_markFlash.Update();
        if (!m_circleFlash.Update()) {
            Destroy(gameObject);
        }
    }
}
