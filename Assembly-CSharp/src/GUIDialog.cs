/*
 * Shows a reusable modal dialog in four variants: yes/no, a single confirm, text input, and a
 * slider for choosing a number. Each static Popup method bumps a shared counter when its prompt
 * differs from the last one, then creates the window and configures it in a callback. resetBtns
 * hides the unused input or slider and lays out one or two buttons. The confirm and cancel
 * handlers call the stored callbacks and then AniClose, which plays the close animation only once
 * the shared counter reaches zero.
 */
using UnityEngine;

public class GUIDialog : GUIWindow
{
	public UIPanel MainPanel;
    public GameObject MainInfoPanel;

    // 出盐两种界面的公共组件
    public UILabel m_promptText;
    public UIButton m_confirmBtn;
    public UIButton m_cancelBtn;
    // 这个是输入组件
    public UIInput InputText;

    /// <summary>
    /// These stay null unless a Popup method sets them, and resetBtns uses that null state to
    /// decide which widgets to show.
    /// </summary>
    private iTween.EventDelegate m_confirmEvent;
    private iTween.EventDelegate m_cancelEvent;
    private InputConfirmEventDelegate m_inputConfirmEvent;
    private SliderEventDelegate m_sliderConfirmEvent;
    private SliderUpdateEventDele m_sliderUpdateEvent;

    private Vector3 m_leftBtnPos;
    private Vector3 m_rightBtnPos;

    // 计数防止多次弹
    private static int sm_popupCounter;
    /// <summary>
    /// Shared by all instances: a repeat of the same prompt adds no count, so it needs only a
    /// single close.
    /// </summary>
    private static string sm_popupText = string.Empty;

	public override void Awake()
    {
        base.Awake();
        // 缓存一下坐标
        m_leftBtnPos = m_confirmBtn.transform.localPosition;
        m_rightBtnPos = m_cancelBtn.transform.localPosition;

        UIEventListener.Get(m_confirmBtn.gameObject).onClick = BtnClickEvent;
        UIEventListener.Get(m_cancelBtn.gameObject).onClick = BtnClickEvent;
        UIEventListener.Get(SliderDecBtn.gameObject).onClick = BtnClickEvent;
        UIEventListener.Get(SliderIncBtn.gameObject).onClick = BtnClickEvent;

        ScaleAnimation(true, MainInfoPanel, MainPanel);
    }

    private void resetBtns(bool _twoOrOneBtn)
    {
        // The input and slider are only ever hidden here; PopupInputDialog turns the input on
        // itself.
        if (m_inputConfirmEvent == null)
        {
            InputText.gameObject.SetActive(false);
        }
        if (m_sliderConfirmEvent == null)
        {
            SliderObj.SetActive(false);
        }
        else
        {
            // The change handler is attached only after a Popup method has set the slider's range
            // and start value.
            SliderBar.onValueChange = OnSliderChangedEvent;
        }
        if (_twoOrOneBtn)
        {
            m_cancelBtn.gameObject.SetActive(true);
            m_cancelBtn.ResetPos(m_rightBtnPos);
            m_confirmBtn.ResetPos(m_leftBtnPos);
        }
        else
        {
            m_cancelBtn.gameObject.SetActive(false);
            // With one button, confirm moves to the horizontal centre and keeps the left button's
            // height.
            m_confirmBtn.ResetPos(new Vector3(0, m_leftBtnPos.y, -1f));
        }
    }

    public void BtnClickEvent(GameObject _obj)
    {
        if (_obj == m_confirmBtn.gameObject)
        {
            // On confirm, the plain, input and slider callbacks run in that order, each only if it
            // was set.
            if (m_confirmEvent != null) m_confirmEvent();
            if (m_inputConfirmEvent != null)
            {
                m_inputConfirmEvent(InputText.text);
            }
            if (m_sliderConfirmEvent != null)
            {
                // A slider callback that returns false keeps the dialog open, for example to
                // reject the value chosen.
                if (!m_sliderConfirmEvent(m_sliderValue, this))
                {
                    return;
                }
            }
            AniClose();
        }
        else if (_obj == m_cancelBtn.gameObject)
        {
            if (m_cancelEvent != null) m_cancelEvent();
            AniClose();
        }
        else if (_obj == SliderIncBtn.gameObject)
        {
            IncreaseSliderValue(1);
        }
        else if (_obj == SliderDecBtn.gameObject)
        {
            IncreaseSliderValue(-1);
        }
    }

    // ==============================    Slider Bar

    public GameObject SliderObj;
    public UISlider SliderBar;
    public UILabel SliderText;
    public UIButton SliderDecBtn;
    public UIButton SliderIncBtn;
    // 相关数据
    private int m_sliderMin;
    private int m_sliderMax;
    private int m_sliderValue;

    /// <summary>
    /// 控件增加一格，-1的时候就是减少
    /// </summary>
    /// <param name="_value"></param>
    private void IncreaseSliderValue(int _value)
    {
        // Steps by one and clamps to the range. When min equals max, only the stored value
        // changes, and the bar and text stay as they are.
        m_sliderValue = Mathf.Clamp(m_sliderValue + _value, m_sliderMin, m_sliderMax);
        int value = m_sliderMax - m_sliderMin;
        if (value > 0)
        {
            // 这里要确认一下Slider控件的回调，有些情况需要阻止感应
            SliderBar.onValueChange = null;
            // The handler is detached while the bar is set, so it does not recompute the value by
            // flooring from the float. With range 1 to 10 and value 5, the bar is set to 4/9.
            SliderBar.sliderValue = (float)(m_sliderValue - m_sliderMin) / value;
            // Slider显示对应的倍数
            SliderText.text = "x" + m_sliderValue;
            if (m_sliderUpdateEvent != null)
            {
                m_sliderUpdateEvent(m_sliderValue, this);
            }
            SliderBar.onValueChange = OnSliderChangedEvent;
        }
    }
    /// <summary>
    /// 滑动条变化事件
    /// </summary>
    /// <param name="_value"></param>
    private void OnSliderChangedEvent(float _value)
    {  // 滑动条的值发生了变化，显示文本+计算实际数值    
        // Maps the 0-to-1 bar position onto the range, rounding down. With range 1 to 10 and
        // position 0.5: 1 + floor(4.5) = 5. Position 1.0 gives 10.
        m_sliderValue = m_sliderMin + Mathf.FloorToInt(_value * (m_sliderMax - m_sliderMin));
        // Slider显示对应的倍数
        SliderText.text = "x" + m_sliderValue;
        // 执行更新事件
        if(m_sliderUpdateEvent != null)
        {
            m_sliderUpdateEvent(m_sliderValue, this);
        }
    }

    // ==============================    Window Trigger

    private void AniClose()
    {
        // Each close consumes one count. The window animates shut, and the shared prompt resets,
        // only at zero.
        sm_popupCounter--;
        if (sm_popupCounter <= 0)
        {
            sm_popupCounter = 0;
            sm_popupText = string.Empty;
            ScaleAnimation(false, MainInfoPanel, MainPanel, Vector3.zero, true);
        }
    }

    public static void PopupYesNoDialog(string _prompt, iTween.EventDelegate _confirmEvent, iTween.EventDelegate _cancelEvent = null)
    {
        // 处理弹出窗口多次的情况
        if (!sm_popupText.Equals(_prompt))
        {
            sm_popupCounter++;
            sm_popupText = _prompt;
        }

        // Configuration happens in the creation callback, after Awake has cached the button
        // positions and wired the clicks.
        Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIDialog>(dlg =>
        {
            dlg.m_confirmEvent = _confirmEvent;
            dlg.m_cancelEvent = _cancelEvent;
            dlg.m_promptText.text = _prompt;
            dlg.resetBtns(true);
        });
    }

    /// <summary>
    /// Any struct key that LocalText accepts is turned into its localized string first.
    /// </summary>
    public static void PopupYesNoDialog<T>(T _localCode, iTween.EventDelegate _confirmEvent, iTween.EventDelegate _cancelEvent = null) where T : struct, System.IConvertible
    {
        PopupYesNoDialog(LocalText.GetString(_localCode), _confirmEvent, _cancelEvent);
    }

    /// <summary>
    /// 确认窗口（不推荐使用）
    /// </summary>
    public static void PopupConfirmDialog(string _prompt, iTween.EventDelegate _confirmEvent = null)
    {
        if (!sm_popupText.Equals(_prompt))
        {
            sm_popupCounter++;
            sm_popupText = _prompt;
        }
        Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIDialog>(dlg =>
        {
            dlg.m_confirmEvent = _confirmEvent;
            dlg.m_promptText.text = _prompt;
            dlg.resetBtns(false);
        });
    }
    public static void PopupConfirmDialog(int _localCode, iTween.EventDelegate _confirmEvent = null)
    {
        PopupConfirmDialog(LocalText.GetString(_localCode), _confirmEvent);
    }

    // 这个窗口需要加上一个输入框录入玩家输入的数据的事件回调
    public delegate void InputConfirmEventDelegate(string _text);
    /// <summary>
    /// 显示输入的窗口
    /// </summary>
    public static void PopupInputDialog(int _localCode, InputConfirmEventDelegate _confirmEvent, 
        iTween.EventDelegate _cancelEvent = null, string _defaultText = null)
    {
        PopupInputDialog(LocalText.GetString(_localCode),_confirmEvent, _cancelEvent, _defaultText);
    }
    public static void PopupInputDialog(string _prompt, InputConfirmEventDelegate _confirmEvent, 
        iTween.EventDelegate _cancelEvent = null, string _defaultText = null, int _maxChars = 0)
    {
        if (!sm_popupText.Equals(_prompt))
        {
            sm_popupCounter++;
            sm_popupText = _prompt;
        }
        Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIDialog>(dlg =>
        {
            dlg.m_inputConfirmEvent = _confirmEvent;
            dlg.m_cancelEvent = _cancelEvent;
            dlg.m_promptText.text = _prompt;
            dlg.InputText.gameObject.SetActive(true);
            // maxChars is passed through unchanged, including the default 0. The int-code overload
            // always uses that default.
            dlg.InputText.maxChars = _maxChars;
            if (_defaultText != null)
            {
                dlg.InputText.text = _defaultText;
            }
            dlg.resetBtns(true);
        });
    }

    /// <summary>
    /// The bool result decides whether the dialog closes. The update delegate is called on every
    /// change of the value.
    /// </summary>
    public delegate bool SliderEventDelegate(int _value, GUIDialog _dlg);
    public delegate void SliderUpdateEventDele(int _value, GUIDialog _dlg);

    public static void PopupSliderDialog(string _prompt, int _minValue, int _maxValue, SliderEventDelegate _confirmEvent, SliderUpdateEventDele _updateEvent,
        iTween.EventDelegate _cancelEvent = null, bool _maxOrMinInit = true)
    {
        if (!sm_popupText.Equals(_prompt))
        {
            sm_popupCounter++;
            sm_popupText = _prompt;
        }
        Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIDialog>(dlg =>
        {
            dlg.m_sliderConfirmEvent = _confirmEvent;
            dlg.m_sliderUpdateEvent = _updateEvent;
            dlg.m_cancelEvent = _cancelEvent;
            // slider配置
            dlg.m_sliderMin = _minValue;
            dlg.m_sliderMax = _maxValue;
            // The bar and the value start at the same end of the range: the top when true and the
            // bottom when false.
            if (_maxOrMinInit)
            {
                dlg.SliderBar.sliderValue = 1f;
                dlg.m_sliderValue = _maxValue;
            }
            else
            {
                dlg.SliderBar.sliderValue = 0f;
                dlg.m_sliderValue = _minValue;
            }

            dlg.m_promptText.text = _prompt;
            // Slider显示对应的倍数
            dlg.SliderText.text = "x" + dlg.m_sliderValue;
            dlg.resetBtns(true);
        });
    }
}
