/*
 * Drives a tutorial overlay window. Four mask sprites frame a focus rectangle, a picture panel can
 * pop up with a caption, and a hand marks where to tap. The static StartTeach checks a per-player
 * completion bit, queues the tutorial index in a static queue and creates the window. The window's
 * callback then attaches the matching TeachUnit component by reflection. That unit drives the
 * window through FocusRect, ShowNewbiePicPrompt and HideNewbiePicPrompt, and receives mask clicks.
 * FocusRect arms a grow animation that Update runs each frame, and Close removes the finished
 * index and starts the next queued one.
 */
using System.Collections;
using UnityEngine;

public class GUINewbie : GUIWindow
{
    #region Fields & Attributes [CONSTANT ONLY]
    /// <summary>
    /// Gap in UI units between the focus rectangle's edge and the prompt label.
    /// </summary>
    private const float TextInterval = 10f;
    /// <summary>
    /// Length in seconds shared by the mask grow animation and the picture pop-in and pop-out
    /// tweens.
    /// </summary>
    private const float MaskAniTime = 0.5f;
    #endregion

    #region Fields & Attributes [VISIBLE ONLY]
    public UISprite MaskLeft;
    public UISprite MaskTop;
    public UISprite MaskRight;
    public UISprite MaskBottom;
    public GameObject NewbiePicParent;
    public UISprite NewbiePic;
    public UISprite NewbiePicBG;
    public UILabel TextPrompt;
    public TeachHand Hand;
    public UIButton SkipBtn;
    #endregion

    #region Fields & Attributes [HIDDEN ONLY]
    /// <summary>
    /// Target centre and size of the focus rectangle, kept so Update can scale the rectangle up to
    /// them over several frames.
    /// </summary>
    private Vector3 m_maskRectPos;
    private Vector2 m_maskRectSize;
    private string m_maskTextPrompt;
    private TeachUnit m_currTeachUnit;
    private float m_maskBGAlpha;
    /// <summary>
    /// Starts at MaskAniTime so Update's grow animation stays idle until FocusRect resets it to
    /// zero.
    /// </summary>
    private float m_maskAniTimer = MaskAniTime;
    private Vector2 m_newbiePicBGSize;
    private float m_maskScaleSize;
    /// <summary>
    /// Static, so it is shared by every window instance; the head is the tutorial currently running
    /// and later entries wait their turn.
    /// </summary>
    private static System.Collections.Generic.Queue<int> sm_otherTeach = new System.Collections.Generic.Queue<int>();
    #endregion

    #region MonoBehaviour Methods
    public override void Awake()
    {
        base.Awake();
        Hand.Hide();
        // The prefab's mask alpha and scale are captured once here as the targets that later fades
        // and resets return to.
        m_maskBGAlpha = MaskLeft.color.a;
        m_maskScaleSize = MaskLeft.transform.localScale.x;
        UIEventListener.Get(MaskLeft.gameObject).onClick = MaskColliderEvent;
        UIEventListener.Get(MaskTop.gameObject).onClick = MaskColliderEvent;
        UIEventListener.Get(MaskRight.gameObject).onClick = MaskColliderEvent;
        UIEventListener.Get(MaskBottom.gameObject).onClick = MaskColliderEvent;
        NewbiePicParent.SetActive(false);
        m_newbiePicBGSize = new Vector2(NewbiePicBG.transform.localScale.x,
            NewbiePicBG.transform.localScale.y);
        UIEventListener.Get(SkipBtn.gameObject).onClick = delegate(GameObject o)
        {
            // Destroys only the unit's GameObject; this handler neither closes the window nor
            // touches the queue.
            Object.Destroy(m_currTeachUnit.gameObject);
        };
    }

    public override void Update()
    {
        base.Update();
        // Runs only after FocusRect set the timer below MaskAniTime; it stops once the timer
        // passes the limit.
        if (m_maskAniTimer < MaskAniTime)
        {
            m_maskAniTimer += Time.deltaTime;
            // On the last frame the timer reaches MaskAniTime. The rect is not resized to full size
            // here, so the text is placed against the final target rect.
            if (m_maskAniTimer >= MaskAniTime)
            {
                ReposTextPrompt(m_maskRectPos, m_maskRectSize, m_maskTextPrompt);     
            }
            else
            {
                // Eased fraction from 0 to 1, so halfway through the time the rectangle is already
                // more than half its target size.
                float tResize = iTween.easeOutSine(0f, 1f, m_maskAniTimer / MaskAniTime);
                ResizeRect(m_maskRectPos, m_maskRectSize * tResize);
            }
        }
    }

    public override void Close()
    {
        base.Close();
        m_currTeachUnit = null;

        // Removes the tutorial that just finished, which is the head. Queue.Dequeue throws on an
        // empty queue, so each Close expects an index enqueued earlier by StartTeach.
        sm_otherTeach.Dequeue();
        if (sm_otherTeach.Count > 0)
        {
            // Peek rather than Dequeue: the next tutorial stays at the head until its own Close
            // removes it.
            StartTeachImpl(sm_otherTeach.Peek());
        }
    }
    #endregion

    #region Public Methods
    public void ShowNewbiePicPrompt(string _picName, int _promptTextCode)
    {
        ShowNewbiePicPrompt(_picName, LocalText.GetString(_promptTextCode));
    }

    public void ShowNewbiePicPrompt(string _picName, string _promptText)
    {
        Hand.Hide();
        ShowWindow();
        NewbiePic.spriteName = _picName;

        // The full pop-in runs only when the panel is not already showing; otherwise only the
        // sprite and caption change, without animation.
        if (!NewbiePicParent.activeSelf)
        {
            TextPrompt.gameObject.SetActive(false);
            NewbiePicParent.SetActive(true);
            NewbiePicParent.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
            Color tColor = new Color(1f, 1f, 1f, 0f);
            MaskLeft.color = tColor;
            MaskRight.color = tColor;
            MaskTop.color = tColor;
            MaskBottom.color = tColor;
            NewbiePic.color = tColor;
            NewbiePicBG.color = tColor;
            // Pos
            MaskLeft.transform.localPosition = new Vector3(0f, 0f, 0f);
            MaskRight.transform.localPosition = new Vector3(0f, 0f, 0f);
            MaskTop.transform.localPosition = new Vector3(0f, -1f, 0f);
            MaskBottom.transform.localPosition = new Vector3(0f, 1f, 0f);
            // Scale
            Vector3 tScaleAll = new Vector3(m_maskScaleSize, m_maskScaleSize, 1f);
            MaskLeft.transform.localScale = tScaleAll;
            MaskRight.transform.localScale = tScaleAll;
            MaskTop.transform.localScale = Vector3.zero;
            MaskBottom.transform.localScale = Vector3.zero;


            Hashtable args = iTween.Hash("scale", new Vector3(1f, 1f, 1f),
                                         "time", MaskAniTime,
                                         "easeType", iTween.EaseType.easeOutSine);
            float tTimer = 0f;
            iTween.ScaleTo(NewbiePicParent, args,
                new iTween.EventDelegate(delegate()
                    {
                        // This delegate keeps its own elapsed time, advanced by Time.deltaTime on
                        // each call, and fades the masks toward the captured alpha and the picture
                        // toward full opacity.
                        tTimer += Time.deltaTime;
                        float tAlpha = iTween.easeOutSine(0f, m_maskBGAlpha, tTimer / MaskAniTime);
                        tColor = new Color(1f, 1f, 1f, tAlpha);
                        MaskLeft.color = tColor;
                        MaskRight.color = tColor;
                        MaskTop.color = tColor;
                        MaskBottom.color = tColor;
                        tColor.a = iTween.easeOutSine(0f, 1f, tTimer / MaskAniTime);
                        NewbiePic.color = tColor;
                        NewbiePicBG.color = tColor;
                    }
                ),
                new iTween.EventDelegate(delegate() { ReposTextPrompt(NewbiePicParent.transform.localPosition, m_newbiePicBGSize, _promptText); })
            );
        }
        else
        {
            ReposTextPrompt(NewbiePicParent.transform.localPosition, m_newbiePicBGSize, _promptText);
        }

        // The fight scene is paused on both branches, whether or not the panel was already
        // visible.
        FightScene tFightScene = AbsScene.GetInstance<FightScene>();
        if (tFightScene != null)
        {
            tFightScene.PauseCopyScene();
        }
    }

    /// <summary>
    /// Only acts when the panel is visible, so calling it twice does not resume the fight scene
    /// twice.
    /// </summary>
    public void HideNewbiePicPrompt()
    {
        if (NewbiePicParent.activeSelf)
        {
            TextPrompt.gameObject.SetActive(false);
            Color tColor = new Color(1f, 1f, 1f, m_maskBGAlpha);
            MaskLeft.color = tColor;
            MaskRight.color = tColor;
            MaskTop.color = tColor;
            MaskBottom.color = tColor;
            tColor.a = 1f;
            NewbiePic.color = tColor;
            NewbiePicBG.color = tColor;
            // Ani
            Hashtable args = iTween.Hash("scale", new Vector3(0.1f, 0.1f, 0.1f),
                                         "time", MaskAniTime,
                                         "easeType", iTween.EaseType.easeOutSine);
            // Counts down from MaskAniTime so the same easing runs in reverse. The guard below
            // stops the fraction from going negative on the last frames.
            float tTimer = MaskAniTime;
            iTween.ScaleTo(NewbiePicParent, args,
                new iTween.EventDelegate(delegate()
                    {
                        tTimer -= Time.deltaTime;
                        if (tTimer > 0)
                        {                                         
                            float tAlpha = iTween.easeOutSine(0f, m_maskBGAlpha, tTimer / MaskAniTime);
                            tColor = new Color(1f, 1f, 1f, tAlpha);
                            MaskLeft.color = tColor;
                            MaskRight.color = tColor;
                            MaskTop.color = tColor;
                            MaskBottom.color = tColor;
                            tColor.a = iTween.easeOutSine(0f, 1f, tTimer / MaskAniTime);
                            NewbiePic.color = tColor;
                            NewbiePicBG.color = tColor;
                        }
                    }
                ),
                new iTween.EventDelegate(delegate() { HideWindow(); })
            );

            FightScene tFightScene = AbsScene.GetInstance<FightScene>();
            if (tFightScene != null)
            {
                tFightScene.ResumeCopyScene();
            }
        }
    }

    private void MaskColliderEvent(GameObject _go)
    {
        if (m_currTeachUnit != null)
        {
            m_currTeachUnit.NewbieMaskClick();
        }
    }

    public void FocusRect(Vector3 _pos, Vector2 _size, int _promptTextCode, bool _showHand = true)
    {
        // A code of zero or less gives an empty string, which makes ReposTextPrompt hide the
        // label.
        FocusRect(_pos, _size, _promptTextCode > 0 ? LocalText.GetString(_promptTextCode) : string.Empty, _showHand);
    }

    public void FocusRect(Vector3 _pos, Vector2 _size, string _promptText, bool _showHand = true)
    {
        ShowWindow();
        // Hides the picture panel so the focus masks and the picture prompt are never shown
        // together.
        NewbiePicParent.SetActive(false);
        m_maskTextPrompt = _promptText;
        m_maskRectSize = _size;
        m_maskRectPos = _pos;

        // Restarts Update's grow animation from zero size. The label stays hidden until that
        // animation ends.
        m_maskAniTimer = 0f;
        Color tColor = new Color(1f, 1f, 1f, m_maskBGAlpha);
        MaskLeft.color = tColor;
        MaskRight.color = tColor;
        MaskTop.color = tColor;
        MaskBottom.color = tColor;

        TextPrompt.gameObject.SetActive(false);
        if (_showHand)
        {
            Hand.SetTap(_pos);
        }
        else
        {
            Hand.Hide();
        }
    }

    public void ReposTextPrompt(Vector3 _pos, Vector2 _size, int _textCode)
    {
        ReposTextPrompt(_pos, _size, LocalText.GetString(_textCode));
    }

    /// <summary>
    /// Centres the label on the target's x, then slides it back inside ±460 if it would overflow.
    /// For example, x = -400 with a 200-wide label gives a left edge of -500, so x becomes -400 +
    /// (500 - 460) = -360. The label goes above a target in the lower half and below one in the
    /// upper half.
    /// </summary>
    public void ReposTextPrompt(Vector3 _pos, Vector2 _size, string _prompt)
    {
        if (!string.IsNullOrEmpty(_prompt))
        {
            const float tHelfWidth = 460f;
            TextPrompt.gameObject.SetActive(true);
            TextPrompt.text = _prompt;
            Vector2 tLabelSize = TextPrompt.pixelSize;
            float tHalfLabelWidth = tLabelSize.x / 2f;
            // XOffset
            float tX = _pos.x;
            if (tX - tHalfLabelWidth < -tHelfWidth)
            {
                tX += Mathf.Abs(tX - tHalfLabelWidth) - Mathf.Abs(tHelfWidth);
            }
            else if (tX + tHalfLabelWidth > tHelfWidth)
            {
                tX -= Mathf.Abs(tX + tHalfLabelWidth) - Mathf.Abs(tHelfWidth);
            }


            // YOffset
            float tY;
            if (_pos.y < 0f)
            {
                // Above the target. For example, y = -100, height 80 and label height 30 give -100
                // + 40 + 10 + 30 = -20.
                tY = _pos.y + _size.y / 2f + TextInterval + tLabelSize.y;
            }
            else
            {
                // Below the target: the bottom edge minus the gap, with no label height added.
                tY = _pos.y - _size.y / 2f - TextInterval;
            }
            TextPrompt.transform.localPosition = new Vector3(tX, tY, 0f);
        }
        else
        {
            TextPrompt.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Places the four masks around a rectangle centred at _pos. For example, centre (0,0) and size
    /// (200,100) put Top at y = 50, Bottom at y = -50, Left at x = -100 and Right at x = 100. Left
    /// and Right keep their current scale.
    /// </summary>
    private void ResizeRect(Vector3 _pos, Vector2 _size)
    {
        float tHalfHeight = _size.y / 2f;
        float tHalfWidth = _size.x / 2f;

        // 横向是零时分情况
        if (Utils.FloatEquals(_size.x, 0f))
        {
            MaskTop.transform.localScale = Vector3.zero;
            MaskBottom.transform.localScale = Vector3.zero;
        }
        else
        {
            _pos.y += tHalfHeight;
            MaskTop.transform.localPosition = _pos;
            // Top and Bottom are exactly as wide as the rectangle and 3000 tall, so they cover the
            // area above and below it between the side masks.
            MaskTop.transform.localScale = new Vector3(_size.x, 3000f, 1f);

            // _pos.y is at the top edge here, so subtracting the full height lands on the bottom
            // edge.
            _pos.y -= _size.y;
            MaskBottom.transform.localPosition = _pos;
            MaskBottom.transform.localScale = new Vector3(_size.x, 3000f, 1f);
        }
        // _pos is a copy, so the y changes above do not affect this: Left and Right use the y they
        // had on entry.
        _pos.x -= tHalfWidth;
        MaskLeft.transform.localPosition = _pos;

        _pos.x += _size.x;
        MaskRight.transform.localPosition = _pos;
    }

    public static bool StartTeach(int _teachIdx)
    {
        pdata.PlayerEntry tPlayerEntry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        // Bit _teachIdx of NewbieIndex marks the tutorial as done. For idx 3 the mask is 0x08:
        // NewbieIndex 0x05 gives 0, so the tutorial starts and returns true, while 0x0D gives a
        // nonzero result and returns false.
        if ((tPlayerEntry.NewbieIndex & (0x01 << _teachIdx)) == 0)
        {
            sm_otherTeach.Enqueue(_teachIdx);
            // Runs even when another tutorial is active. The window callback then sees an existing
            // unit and creates nothing, and the index waits in the queue until Close reaches it.
            StartTeachImpl(_teachIdx);
            return true;
        }
        return false;
    }

    private static void StartTeachImpl(int _teachIdx)
    {
        Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUINewbie>(delegate(GUINewbie _gui)
            {
                // The index selects a class name, and the type is resolved by name at run time.
                string tClassName = TeachUnit.TeachUnitIdxName[_teachIdx];
                System.Type tMyScriptType = System.Type.GetType(tClassName);
                if (tMyScriptType != null)
                {
                    // One unit per window: a second start while a unit exists leaves the current
                    // one in place.
                    if (_gui.m_currTeachUnit == null)
                    {
                        GameObject t_unitGO = new GameObject(tClassName);
                        _gui.m_currTeachUnit = (TeachUnit)t_unitGO.AddComponent(tMyScriptType);
                        _gui.m_currTeachUnit.InitUnit(_gui);
                    }
                }
                else
                {
                    Debug.LogError("Can't find [" + tClassName + "] newbie teach");
                    // An unknown type closes the window, and Close then removes this index and
                    // moves on to the next queued tutorial.
                    _gui.Close();
                }
            }
        );
    }

    public static TeachUnit GetTeachUnit()
    {
        GUINewbie tGUI = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUINewbie>();
        if (tGUI == null)
        {
            // With no window open, callers get Globals' MEmptyTeach instead. With a window open,
            // the field can still be null between Close and the next unit being created.
            return Singleton<Globals>.Instance.MEmptyTeach;
        }
        return tGUI.m_currTeachUnit;
    }

    public static bool IsTeaching()
    {
        // The GUI manager is checked first, so asking before it exists returns false instead of
        // dereferencing it.
        if (Singleton<Globals>.Instance.MGUIManager != null)
        {
            GUINewbie tGUI = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUINewbie>();
            return tGUI != null;
        }
        return false;
    }
    #endregion
}
