/*
 * Animates a tutorial hand that either taps in place or drags back and forth between two points.
 * SetTap and SetDragging place the hand, turn on the circle flash and select one mode, and Update
 * advances only that mode each frame. Start must run first, because it hands TapCircle to the
 * FlashLogic that Update ticks every frame.
 */
using UnityEngine;

public class TeachHand : MonoBehaviour
{
    public UISprite HandPic;
    public UISprite TapCircle;

    static readonly float AnimationInterval = 1.0f;

    bool m_tapState = false;
    float m_tapTimer = 0;
    bool m_tapDownOrUp = true;

    bool m_draggingState = false;
    float m_draggingTimer = 0;
    int m_draggingStartState = 0;
    Vector3 m_draggingFromPos = Vector3.zero;
    Vector3 m_draggingToPos = Vector3.zero;

    FlashLogic m_circleFlash = new FlashLogic(
        AnimationInterval,
        0.5f,
        0,
        0,
        true);
    

    public void Start()
    {
        m_circleFlash.AddFlashWidget(TapCircle);
        m_circleFlash.SetEnableScale(TapCircle.transform, 0.0f, 1.0f, false);
    }

    public void Update()
    {
        m_circleFlash.Update();
        if (m_tapState) {
            m_tapTimer += Time.deltaTime;
            // In tap mode, the sprite flips each time more than one interval passes, so a full
            // press-and-release cycle takes two intervals.
            if (m_tapTimer > AnimationInterval) {
                m_tapTimer = 0;
                m_tapDownOrUp = !m_tapDownOrUp;
                HandPic.spriteName = m_tapDownOrUp ? "Hand_Down" : "Hand_Up";
            }
        }
        else if (m_draggingState) {
            m_draggingTimer += Time.deltaTime;
            // Dragging cycles through four steps: 0 presses the hand, 1 holds, 2 moves it, and 3
            // pauses after release before looping back to 0.
            if (m_draggingStartState == 0) {
                // hand down
                if (m_draggingTimer >= AnimationInterval) {
                    m_draggingTimer = 0;
                    m_draggingStartState = 1;
                    HandPic.spriteName = "Hand_Down";
                }
            }
            else if (m_draggingStartState == 1) {
                // interval time
                m_draggingTimer += Time.deltaTime;
                // The timer also advanced above, so it runs at double rate here and the hold lasts
                // about half an interval.
                if (m_draggingTimer >= AnimationInterval) {
                    m_draggingTimer = 0;
                    m_draggingStartState = 2;
                }
            }
            else if (m_draggingStartState == 2) {
                if (m_draggingTimer > AnimationInterval) {
                    m_draggingTimer = 0;
                    m_draggingStartState = 3;
                    HandPic.spriteName = "Hand_Up";
                }
                else {
                    // Progress is the fraction of the interval elapsed, so a timer of 0.25 gives
                    // 0.25 to easeOutCirc on each axis; z stays 0 because res starts at zero.
                    float value = m_draggingTimer/AnimationInterval;
                    Vector3 res = Vector3.zero;
                    res.x = iTween.easeOutCirc(m_draggingFromPos.x, m_draggingToPos.x, value);
                    res.y = iTween.easeOutCirc(m_draggingFromPos.y, m_draggingToPos.y, value);
                    transform.localPosition = res;
                }
            }
            else {
                // This step also counts time twice per frame, then snaps the hand back to the
                // start point for the next loop.
                m_draggingTimer += Time.deltaTime;
                if (m_draggingTimer > AnimationInterval) {
                    m_draggingTimer = 0;
                    m_draggingStartState = 0;
                    transform.localPosition = m_draggingFromPos;
                }
            }
        }
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
        // Clearing both modes means a later Show leaves Update ticking only the flash until SetTap
        // or SetDragging is called.
        this.m_tapState = false;
        this.m_draggingState = false;
    }

    public void Show()
    {
        this.gameObject.SetActive(true);
    }

    public void SetTap(Vector3 _pos)
    {
        this.gameObject.SetActive(true);
        m_tapTimer = 0;
        this.transform.localPosition = _pos;
        m_circleFlash.EnableFlash = true;
        m_tapState = true;
        m_draggingState = false;
    }

    public void SetDragging(Vector3 _from, Vector3 _to)
    {
        this.gameObject.SetActive(true);
        this.transform.localPosition = _from;
        m_circleFlash.EnableFlash = true;
        m_draggingTimer = 0f;
        // Starting at step 0 with Hand_Up shows the hand resting at _from for one interval before
        // it presses.
        m_draggingStartState = 0;
        m_draggingFromPos = _from;
        m_draggingToPos = _to;
        m_tapState = false;
        m_draggingState = true;

        HandPic.spriteName = "Hand_Up";
    }
}
