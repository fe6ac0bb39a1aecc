/*
 * Keeps the list of loaded GUI windows and loads each window's scene additively through a queue of
 * coroutines. Update advances only the front coroutine, so windows load one after another.
 * CreateWindow marks the type as loading in m_tempWindowList and CreateGUIWindow enqueues
 * DoCreateGUIWindow. When the load finishes, AddWindow registers the window and the wrapped
 * callback clears the loading mark. Every change to the window list recomputes main-camera
 * culling, the header panel and the native ad view. The class also places a shared tooltip, spawns
 * center prompts and hit-number headers, fades the castle-attacked mask, and provides static
 * helpers that convert world and screen positions into UI-root coordinates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using proto;
using UnityEngine;
using ZALROVIA.GUI;

public class GUIManager : MonoBehaviour
{
    /// <summary>
    /// Culling mask given back to Camera.main when no counted form is visible; while one is visible
    /// the mask is set to 0, so the scene renders nothing behind the form.
    /// </summary>
    private const int MainCameraCullMask = -8449;
    /// <summary>
    /// Used inside the load coroutine; GUICallback is the variant that CreateWindow takes. Both
    /// receive the finished window.
    /// </summary>
    public delegate void CreateGUICallback<T>(T _gui) where T : GUIWindow;
	public delegate void GUICallback<T>(T _gui) where T:GUIWindow;

    /// <summary>
    /// Awake finds this panel's parent camera, and ShowTips uses that camera to convert tip
    /// positions.
    /// </summary>
    public UIPanel MOverlayPanel;
    /// <summary>
    /// Parent for every instantiated center text prompt.
    /// </summary>
    public UIPanel MaxTopPanel;
    [HideInInspector]
    public Camera MOverlayPanelCamera;

    /// <summary>
    /// Hidden while a counted form is visible; its camera is the default UI camera in
    /// WorldToGUIPoint.
    /// </summary>
    public UIPanel MUIHeaderPanel;
    [HideInInspector]
    public Camera MUIHeaderPanelCamera;

    public CenterTextPrompt CenterTextPromptPrefab;

    #region GUIWindow

    /// <summary>
    /// Windows in load order; GetGUIWindow returns the first entry assignable to the requested
    /// type, so a lookup by a base type matches the earliest loaded subclass.
    /// </summary>
    private List<GUIWindow> m_GUIWindows = new List<GUIWindow>();
    /// <summary>
    /// Only the head coroutine runs, so a later request waits until every earlier window has
    /// finished loading.
    /// </summary>
    private Queue<IEnumerator> m_createGUIQueue = new Queue<IEnumerator>();
    /// <summary>
    /// Entries are added by CreateWindow and removed by the completion callback or by
    /// RemoveGUIWindowLoadingState; while a type is listed, CreateWindow refuses to start another
    /// load of it.
    /// </summary>
    private List<System.Type> m_tempWindowList = new List<System.Type>();	//正在加载的窗口
    #endregion

    public UIAtlas SkillIconAtlas;
    public UIAtlas ItemIconAtlas;

    public UISprite CastleBeenAttackedWarnMask;
    /// <summary>
    /// Set to 0.7 by FlashBeenAttackedMask; UpdateBeenAttackedMask subtracts Time.deltaTime from it
    /// every frame in fight scenes.
    /// </summary>
    float m_castleBeenAttackedMaskAlpha;

    public SystemBroadcast SystemBroadcastText;

    // The global tips
    public GameObject GlobalTips;
    /// <summary>
    /// Cached in Awake from the first matching components under GlobalTips, inactive ones included.
    /// </summary>
    private UISprite m_tipsBackground;
    private UILabel m_tipsLabel;
    private UIRoot m_tipsRoot;

    #region Function

    /// <summary>
    /// Queues GUILoading and then GUIRadar, each hidden once it loads; the loads complete on later
    /// frames through Update. Awake also caches the header and overlay cameras and the tip parts,
    /// then hides the tips and the warning mask.
    /// </summary>
    private void Awake()
    {
        MUIHeaderPanelCamera = Utils.GetComponentInParent<Camera>(MUIHeaderPanel.transform);
        CastleBeenAttackedWarnMask.gameObject.SetActive(false);

		// create window from loading
		Globals.Instance.MGUIManager.CreateWindow<GUILoading>(delegate(GUILoading gui)
                {
                    gui.HideWindow();
                });
		Globals.Instance.MGUIManager.CreateWindow<GUIRadar>(delegate(GUIRadar gui)
		        {
			gui.HideWindow();
		});

        // Initialize the global tips
        MOverlayPanelCamera = Utils.FindParentCamera(MOverlayPanel.transform);
        // Indexing [0] requires at least one UISprite and one UILabel under GlobalTips; with none,
        // this throws.
        m_tipsBackground = GlobalTips.GetComponentsInChildren<UISprite>(true)[0];
        m_tipsLabel = GlobalTips.GetComponentsInChildren<UILabel>(true)[0];
        m_tipsRoot = Utils.GetComponentInParent<UIRoot>(GlobalTips.transform);
        
        GlobalTips.gameObject.SetActive(false);
    }

    /// <summary>
    /// Clears the bookkeeping only; the window GameObjects are not destroyed here.
    /// </summary>
    void OnDestroy()
    {
        m_GUIWindows.Clear();
        m_createGUIQueue.Clear();
        m_tempWindowList.Clear();
    }

    /// <summary>
    /// Extra scale applied by ScreenPosToGUIWorldPos on narrow aspect ratios; it is recomputed
    /// whenever the screen width changes.
    /// </summary>
    private static float sm_convertScale = 1;

    /// <summary>
    /// One step of the head load per frame, then the mask fade. The next queued load starts on the
    /// frame after the previous one finishes.
    /// </summary>
    private void Update()
    {
        if (m_createGUIQueue.Count != 0)
        {
            // Peek rather than Dequeue keeps the coroutine at the head until MoveNext reports it
            // finished.
            IEnumerator ie = m_createGUIQueue.Peek();
            if (!ie.MoveNext())
            {
                m_createGUIQueue.Dequeue();
            }
        }

        UpdateBeenAttackedMask();
    }

    /// <summary>
    /// The text returned by the broadcast bar is also added to GUIMain's messages, but only when
    /// GUIMain is loaded.
    /// </summary>
    public void AddSystemBroadcast(GS2C_SystemBroadcast _cast)
    {
        string msg = SystemBroadcastText.AddBroadcast(_cast);

        GUIMain g = Globals.Instance.MGUIManager.GetGUIWindow<GUIMain>();
        if (g != null)
        {
            g.AddSystemMessage(msg);
        }
    }

    /// <summary>
    /// The scene to load is named by the caller; CreateWindow passes the type name, so the scene
    /// and its root GameObject must both be named after the class.
    /// </summary>
    private void CreateGUIWindow<T>(string name, CreateGUICallback<T> callback) where T : GUIWindow
    {
        m_createGUIQueue.Enqueue(DoCreateGUIWindow<T>(name, callback));
    }

    /// <summary>
    /// Waits for the additive load, then finds the root object by the same name, takes component T,
    /// registers it and runs the callback. A missing object only logs an error. A missing component
    /// is still passed to AddWindow, but the callback is skipped.
    /// </summary>
    private IEnumerator DoCreateGUIWindow<T>(string name, CreateGUICallback<T> callback) where T : GUIWindow
    {
        AsyncOperation asynOp = Application.LoadLevelAdditiveAsync(name);
        while (!asynOp.isDone)
        {
            yield return null;
        }

        T gui = null;

        GameObject go = GameObject.Find(name);
        if ((null != go))
        {
            gui = go.GetComponent<T>();
            AddWindow(gui);
            if (null != gui)
            {
                callback(gui);
            }
        }
        else
        {
            Debug.LogError("[GUIManager:] Cann't find the gui " + name);
        }
    }

    /// <summary>
    /// Linear scan that returns the first window that is T or derives from it, or null.
    /// </summary>
    public T GetGUIWindow<T>() where T : GUIWindow
    {
        foreach (GUIWindow gui in m_GUIWindows)
        {
            if (gui is T) return (T)gui;
        }

        return null;
    }

    /// <summary>
    /// Returns the live list itself; changes made through it skip the camera update done by
    /// AddWindow and RemoveWindow.
    /// </summary>
    public List<GUIWindow> GetGUIWindowList()
    {
        return m_GUIWindows;
    }

    /// <summary>
    /// Every addition or removal re-evaluates camera culling, the header panel and the ad view.
    /// </summary>
    private void AddWindow(GUIWindow window)
    {
        m_GUIWindows.Add(window);
        EnableDisableMainCamera();
    }

    /// <summary>
    /// If the window is not in the list, the list is unchanged, but the camera state is still
    /// recomputed.
    /// </summary>
    public void RemoveWindow(GUIWindow window)
    {
        m_GUIWindows.Remove(window);
        EnableDisableMainCamera();
    }

    /// <summary>
    /// 是否打开了主要窗口
    /// </summary>
    public bool HasGUIWindowForm()
    {
        // Any loaded GUIWindowForm counts here, visible or not; EnableDisableMainCamera counts
        // only visible forms.
        foreach (GUIWindow gui in m_GUIWindows)
        {
            if (gui is GUIWindowForm)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Non-null text shows the tip, sized to the label plus a 30x25 margin, placed up and left of
    /// the attached widget and flipped when it would leave the root area. Null text hides the tip.
    /// </summary>
    public void ShowTips(string _tips, Component _attachWidget = null)
    {
        if (_tips != null)
        {
            GlobalTips.gameObject.SetActive(true);

            m_tipsLabel.text = _tips;
            Vector2 tipsSize = m_tipsLabel.pixelSize;
            tipsSize += new Vector2(30, 25);
            m_tipsBackground.transform.localScale = new Vector3(tipsSize.x, tipsSize.y, 1);

            // Get the render camera
            Vector3 _screenPos = _attachWidget != null ? GetUIScreenPos(_attachWidget) : Vector3.zero;
            // With no widget, the start position is screen pixel (0,0), which the conversion maps
            // to the bottom-left corner in root units.
            _screenPos = ScreenPosToGUIWorldPos(_screenPos, MOverlayPanelCamera);
            // Get the size
            Vector3 _size = _attachWidget != null ? GetSize(_attachWidget) : Vector3.zero;
            // Half-extent of the widget with a floor of 100 per axis: a 60x240 widget gives
            // 50x120, and no widget gives 50x50.
            _size.x = Mathf.Max(100, _size.x) * 0.5f;
            _size.y = Mathf.Max(100, _size.y) * 0.5f;

            // The tip is offset left of the widget by its half-width plus the tip width, and above
            // it by its half-height plus the tip height.
            Vector3 _displayPos = new Vector3(_screenPos.x - _size.x - tipsSize.x, _screenPos.y + _size.y + tipsSize.y, 0);
            // _width holds half the root height and limits y; _height holds half the root width
            // (root height scaled by screen aspect) and limits x. For example, activeHeight 640 on
            // a 1136x640 screen gives 320 and 568.
            float _width = m_tipsRoot.activeHeight * 0.5f;
            float _height = ((float)Screen.width) * m_tipsRoot.activeHeight / ((float)Screen.height) * 0.5f;
            // If the tip would cross the top edge, it moves below the widget and is then pushed up
            // if its bottom (y minus the tip height) would pass the bottom edge.
            if (_displayPos.y > _width)
            {
                _displayPos.y = _screenPos.y - _size.y;
                if (-(_displayPos.y - tipsSize.y) > _width)
                {
                    _displayPos.y += -(_displayPos.y - tipsSize.y) - _width;
                }
            }

            // If the tip starts beyond the left edge, it moves to the widget's right side and is
            // pulled back so its right edge stays inside.
            if (-_displayPos.x > _height)
            {
                _displayPos.x = _screenPos.x + _size.x;
                if (_displayPos.x + tipsSize.x > _height)
                {
                    _displayPos.x -= _displayPos.x + tipsSize.x - _height;
                }
            }

            GlobalTips.transform.localPosition = _displayPos;

        }
        else
        {
            // Only deactivates the tip when it is currently active.
            if (GlobalTips.gameObject.activeSelf)
            {
                GlobalTips.gameObject.SetActive(false);
            }
        }
    }

    #region GUI Management

    /// <summary>
    /// 销毁所有GUI
    /// </summary>
    public void DestroyAllWindows()
    {
        // Pending loads and loading marks are left untouched, and the camera state is not
        // recomputed after the list is cleared.
        foreach (GUIWindow gui in m_GUIWindows)
        {
            Destroy(gui.gameObject);
        }
        m_GUIWindows.Clear();
    }

    /// <summary>
    /// 禁用游戏场景中的摄像机,避免死角→.→
    /// </summary>
    public void EnableDisableMainCamera()
    {
        // Only visible windows count. A visible form, other than the four excluded types, blanks
        // the main camera and hides the header panel. The ad view is shown only when GUIMain is
        // the sole visible window.
        bool bHideADMob = true;
        bool bVisibleMain = false;
        int iShowWindowForm = 0;
        foreach (GUIWindow m_window in m_GUIWindows)
        {
            if (m_window.IsVisible)
            {
                // The excluded forms do not blank the camera, so the scene keeps rendering behind
                // them.
                if (m_window is GUIWindowForm && !(m_window is GUINPCForm) && !(m_window is GUIHeroHotel) && !(m_window is GUISmith) && !(m_window is GUIResetSkill))
                    iShowWindowForm++;
                // Any visible window other than GUIMain, excluded forms included, clears the ad
                // flag and so hides the ad view.
                if (m_window is GUIMain)
                    bVisibleMain = true;
                else bHideADMob = false;
            }

        }

        // Without a main camera, both the culling mask and the header panel are left as they are.
        if (Camera.main != null)
        {
            if (iShowWindowForm > 0)
            {
                Camera.main.cullingMask = 0;
                Globals.Instance.MGUIManager.MUIHeaderPanel.gameObject.SetActive(false);

            }
            else
            {
                Camera.main.cullingMask = MainCameraCullMask;
                Globals.Instance.MGUIManager.MUIHeaderPanel.gameObject.SetActive(true);

            }
        }


        // Outside city and main scenes, ad visibility is not changed.
        if (AbsScene.IsCityScene() || AbsScene.IsMainScene())
        {
            if (bVisibleMain && bHideADMob)
            {
                Globals.Instance.MNativeProxy.SetAdViewVisible(true);
            }
            else
            {
                Globals.Instance.MNativeProxy.SetAdViewVisible(false);
            }
        }
    }
    #endregion

	/// <summary>
	/// 创建特定GUI组件
	/// </summary>
	public bool CreateWindow<T>(GUICallback<T> callback = null) where T : GUIWindow
	{
        // 正在创建中
		if (m_tempWindowList.IndexOf(typeof(T)) != -1)
            return false;
		
		// 已存在
		T gui = GetGUIWindow<T>();
		// A type that is still loading makes the method return false above without running the
		// callback. An existing window gets the callback at once, and false is still returned
		// because no load began.
		if (null != gui)
		{
            if (callback != null)
            {
                callback(gui);
            }

            return false;
        }
        
        // The mark is set before enqueuing, so repeat calls during the load are rejected; the
        // wrapped callback clears it before the caller's callback runs.
        m_tempWindowList.Add(typeof(T));
		// create the window
        CreateGUIWindow<T>(typeof(T).Name, delegate(T _gui)
        {
            m_tempWindowList.Remove(typeof(T));

            if (callback != null)
            {
                callback(_gui);
            }
        });
		// True only when a new load was queued; the window exists only on a later frame.
		return true;
	}

	/// <summary>
	/// 关闭指定GUI
	/// </summary>
	public void CloseWindow<T>() where T : GUIWindow
	{
		// Does nothing when no window of type T is loaded, including while one is still loading.
		T gui = GetGUIWindow<T>();
        if (null != gui) gui.Close();
	}
	
	/// <summary>
	/// 隐藏特定GUI
	/// </summary>
	public void HideWindow<T>() where T : GUIWindow
	{
		T gui = GetGUIWindow<T>();
        if (null != gui) gui.HideWindow();
	}

	/// <summary>
	/// 显示特定GUI
	/// </summary>
	public void ShowWindow<T>(bool _create = false) where T : GUIWindow
	{
		// With _create set, a missing window is queued with no callback, so nothing here calls
		// ShowWindow on it after it loads.
		T gui = GetGUIWindow<T>();
		if (null != gui){
			gui.ShowWindow();
		} else {
			if (_create)
				CreateWindow<T>();
		}
	}
	/// <summary>
    /// 是否存在
    /// </summary>
    public bool IsCreatedWindow<T>() where T : GUIWindow
    {
        // A type counts as created while its load is pending as well as once it has loaded.
        if (m_tempWindowList.IndexOf(typeof(T)) != -1)
            return true;
		return null != GetGUIWindow<T>();
	}
    /// <summary>
    /// Clearing the mark lets CreateWindow request that type again.
    /// </summary>
    public void RemoveGUIWindowLoadingState(System.Type _type)
    {
        m_tempWindowList.Remove(_type);
    }

	/// <summary>
	/// 屏幕中央提示
	/// </summary>
    public void PopupTextPrompt(string _text, UILabel.UIColorType _colorType = UILabel.UIColorType.NothingColor, float _delayTime = 3)
    {
        // Each call creates a new prompt at the center of MaxTopPanel with unit scale and passes
        // _delayTime on to SetText.
        CenterTextPrompt centerText = (CenterTextPrompt)Instantiate(CenterTextPromptPrefab);
        centerText.transform.parent = MaxTopPanel.transform;
        centerText.transform.localScale = Vector3.one;
        centerText.transform.localPosition = Vector3.zero;
        centerText.SetText(_text, _colorType, _delayTime);
    }

    /// <summary>
    /// Looks up the localized string for the code and forwards it to the string overload.
    /// </summary>
    public void PopupTextPrompt<T>(T _local, UILabel.UIColorType _colorType = UILabel.UIColorType.NothingColor, float _delayTime = 3) where T : struct, System.IConvertible
    {
        PopupTextPrompt(LocalText.GetString(_local), _colorType, _delayTime);
    }

    /// <summary>
    /// 闪烁城堡被攻击的画面
    /// </summary>
    public void FlashBeenAttackedMask()
    {
        // UpdateBeenAttackedMask lowers the alpha by one per second, so the mask disappears about
        // 0.7 s after the last flash, and only in fight scenes.
        m_castleBeenAttackedMaskAlpha = 0.70f;
        if (!CastleBeenAttackedWarnMask.gameObject.activeSelf)
        {
            CastleBeenAttackedWarnMask.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 伤害值特效
    /// </summary>
    public void HitNumberEffect(float _number, GameEntity _attacker, GameEntity _target, bool _crit = false, bool _forceDisplay = false)
    {
        // Truncation toward zero turns 0.9 damage into 0, which is dropped unless _forceDisplay is
        // set.
        int _intNum = (int)_number;
        if (!_forceDisplay)
        {
            if (_intNum == 0) return;
        }

        // A header on the target from the same attacker that has not started yet is reused and its
        // pending value is added. Hits of 30 and 45 in a row therefore show 75; otherwise a new
        // header component is added.
        HitNumberHeader[] _headers = _target.gameObject.GetComponentsInChildren<HitNumberHeader>();
        HitNumberHeader _header = null;
        if (_headers != null)
        {
            foreach (HitNumberHeader h in _headers)
            {
                if (h.Attacker == _attacker && !h.Started)
                {
                    _header = h;
                    _intNum += h.NumberValue;
                    break;
                }
            }
        }
        if (_header == null)
        {
            _header = _target.gameObject.AddComponent<HitNumberHeader>();
        }
        _header.SetNumber(_intNum, _attacker, _crit);
    }

    #endregion

    /// <summary>
    /// Outside fight scenes, an active mask is hidden at once.
    /// </summary>
    private void UpdateBeenAttackedMask()
    {
	if(AbsScene.IsInFightScene()) {
        if (CastleBeenAttackedWarnMask.gameObject.activeSelf)
        {
            // The alpha is decremented before the test; at zero or below, the mask is hidden
            // instead of recolored.
            if ((m_castleBeenAttackedMaskAlpha -= Time.deltaTime) > 0)
            {
                Color clr = CastleBeenAttackedWarnMask.color;
                clr.a = m_castleBeenAttackedMaskAlpha;
                CastleBeenAttackedWarnMask.color = clr;
            }
            else
            {
                CastleBeenAttackedWarnMask.gameObject.SetActive(false);
            }
        }
	}  else
	{
		if (CastleBeenAttackedWarnMask.gameObject.activeSelf)
		{
			CastleBeenAttackedWarnMask.gameObject.SetActive(false);
		}
	}
    }

    /// <summary>
    /// True when the point lies in the half-space behind Camera.main, meaning more than 90 degrees
    /// from forward. A point exactly at the camera gives a dot product of 0 and returns false.
    /// </summary>
    public static bool IsBehindCamera(Vector3 worldPos)
    {
        Vector3 diff = worldPos - Camera.main.transform.position;
        diff.Normalize();
        if (Vector3.Dot(diff, Camera.main.transform.forward) < 0)
            return true;
        return false;
    }

    /// <summary>
    /// In screen means in front of the camera and projecting to a pixel inside [0, width) by [0,
    /// height).
    /// </summary>
    public static bool IsInScreen(Vector3 worldPos)
    {
        if (IsBehindCamera(worldPos))
            return false;
        worldPos = Camera.main.WorldToScreenPoint(worldPos);
        return (worldPos.x >= 0 && worldPos.x < Screen.width && worldPos.y >= 0 && worldPos.y < Screen.height);
    }

    public static Vector3 WorldToGUIPoint(Vector3 worldPos, Camera _uiCamera = null)
    {
        // Points behind the camera get a fixed position instead of a projection, since projecting
        // them gives mirrored coordinates.
        if (IsBehindCamera(worldPos))
            return new Vector3(0, 3000, 0);

        // Defaults to the header panel's camera.
        if (_uiCamera == null)
        {
            _uiCamera = Globals.Instance.MGUIManager.MUIHeaderPanelCamera;
        }
        
        worldPos = Camera.main.WorldToScreenPoint(worldPos);

        return ScreenPosToGUIWorldPos(worldPos, _uiCamera);
    }

    public static void SetText(Component _uiObj, string _text)
    {
        // Writes only the first UILabel found, inactive ones included. Null clears the label,
        // unchanged text is not reassigned, and an object with no label is ignored.
        UILabel[] _lbs = _uiObj.GetComponentsInChildren<UILabel>(true);
        if (_lbs != null && _lbs.Length > 0)
        {
            if (_text == null)
            {
                _lbs[0].text = string.Empty;
                return;
            }

            if (_text.Equals(_lbs[0].text)) return;
            _lbs[0].text = _text;
        }
    }

    public static void SetText<T>(MonoBehaviour _uiObj, T _localCode) where T : struct, System.IConvertible
    {
        SetText(_uiObj, LocalText.GetString(_localCode));
    }

    /// <summary>
    /// _args are inserted into the localized template by string.Format, which throws if a
    /// placeholder has no matching argument.
    /// </summary>
    public static void SetText<T>(MonoBehaviour _uiObj, T _localCode, params object[] _args) where T : struct, System.IConvertible
    {
        SetText(_uiObj, string.Format(LocalText.GetString(_localCode), _args));
    }

    public static string GetText(MonoBehaviour _uiObj)
    {
        // Reads the first label found, or returns null when there is none.
        UILabel[] _lbs = _uiObj.GetComponentsInChildren<UILabel>(true);
        if (_lbs != null && _lbs.Length > 0)
        {
            return _lbs[0].text;
        }

        return null;
    }

    public static Vector3 GetSize(Component _uiObj)
    {
        // Size comes from the first of these that applies: the sprite's own local scale, the first
        // BoxCollider's size, or the first child UISprite's scale. If none applies, the size is
        // zero.
        Vector3 _size = Vector3.zero;
        if (_uiObj is UISprite)
        {
            _size = _uiObj.transform.localScale;
        }
        else
        {
            BoxCollider[] _boxes = _uiObj.GetComponentsInChildren<BoxCollider>(true);
            if (_boxes != null && _boxes.Length > 0)
            {
                _size = _boxes[0].size;
            }
            else
            {
                UISprite[] _sprites = _uiObj.GetComponentsInChildren<UISprite>(true);
                if (_sprites != null && _sprites.Length > 0)
                {
                    _size = _sprites[0].transform.localScale;
                }
            }
        }

        // The parent's x scale multiplies every axis, and only when it differs from 1.
        if (_uiObj.transform.parent != null)
        {
            float _scale = _uiObj.transform.parent.localScale.x;
            if (!Utils.FloatEquals(_scale, 1))
            {
                _size *= _scale;
            }
        }
        return _size;
    }

    public static Vector3 GetUIScreenPos(Component _uiObj)
    {
        // Projects through the camera above the object; returns zero when no camera is found.
        Transform _trans = (_uiObj is Transform) ? (Transform)_uiObj : _uiObj.transform;
        Camera _uiCamera = Utils.FindParentCamera(_trans);
        if (_uiCamera != null)
        {
            Vector3 _screenPos = _uiCamera.WorldToScreenPoint(_trans.position);
            return _screenPos;
        }

        return Vector3.zero;
    }


    /// <summary>
    /// Cached ratio of root active height to screen height, plus the screen width the cache was
    /// computed for.
    /// </summary>
    private static float sm_convertRatio = 0;
    private static int sm_screenWidth = 0;
    /// <summary>
    /// Converts screen pixels into coordinates centered on the UI root: it scales by activeHeight /
    /// Screen.height and subtracts half the screen and root sizes. On a 1136x640 screen with
    /// activeHeight 640, pixel (568, 320) maps to (0, 0).
    /// </summary>
    public static Vector3 ScreenPosToGUIWorldPos(Vector3 _screenPos, Camera _uiCamera)
    {
        UIRoot _root = Utils.GetComponentInParent<UIRoot>(_uiCamera.transform);
        // The cache refreshes only when the width changes; a height-only change, or another camera
        // with the same width, reuses the old values.
        if (sm_screenWidth != Screen.width)
        {
            sm_screenWidth = Screen.width;
            sm_convertScale = 1;
            // pixelWidth and pixelHeight are ints, so the quotient is truncated: 1136/640 gives 1,
            // which is below 1.5. The scale then becomes 640 / (1136*2/3 = 757), about 0.845.
            if (_uiCamera.pixelWidth / _uiCamera.pixelHeight < 1.5)
            {
                float _initWidth = _uiCamera.pixelWidth * 2 / 3;
                sm_convertScale = _uiCamera.pixelHeight / _initWidth;
            }
            sm_convertRatio = (float)_root.activeHeight / (float)Screen.height;
        }
        _screenPos.x *= sm_convertRatio;
        _screenPos.y *= sm_convertRatio;
        _screenPos.x -= Screen.width * sm_convertRatio * 0.5f;
        _screenPos.y -= _root.activeHeight * 0.5f;

        // Scaling happens after centering, so it contracts or expands positions about the root
        // center.
        if (sm_convertScale != 1)
        {
            _screenPos *= sm_convertScale;
        }
        return _screenPos;
    }

    /// <summary>
    /// 界面显示对象大小动态变化动画
    /// </summary>
    public static void ScaleSpriteAnimation(UISprite _sprite, float _scale, float _aniTime, iTween.EventDelegate _doneDele = null)
    {
        // If an iTween already exists on the sprite or a child, no animation starts and the done
        // callback fires at once. Otherwise the sprite jumps to its scale times _scale and bounces
        // back to its current scale over _aniTime.
        if (_sprite.GetComponentInChildren<iTween>() == null)
        {
            Vector3 _destSpriteScale = _sprite.transform.localScale;
            _sprite.transform.localScale = _destSpriteScale * _scale;
            Hashtable _ht = iTween.Hash("scale", _destSpriteScale, "time", _aniTime, "easetype", iTween.EaseType.easeInOutBounce);
            iTween.ScaleTo(_sprite.gameObject, _ht, null, _doneDele);
        }
        else
        {
            if (_doneDele != null)
            {
                _doneDele();
            }
        }
    }

    /// <summary>
    /// Joins one entry per item with ", ", using SkillID as the item config id and passing Level to
    /// GetItemQuantityStr; an empty list gives an empty string.
    /// </summary>
    public static string ComposeItemsString(List<pdata.SkillLevel> _items)
    {
        StringBuilder _composedString = new StringBuilder();
        foreach (pdata.SkillLevel _itemInfo in _items)
        {
            if (_composedString.Length > 0)
            {
                _composedString.Append(", ");
            }
            ItemConfig _conf = ConfigBase.GetConfig<ItemConfig>(_itemInfo.SkillID);
            _composedString.Append(_conf.GetItemQuantityStr(_itemInfo.Level));
        }

        return _composedString.ToString();
    }

    /// <summary>
    /// Same joining as the pdata overload, for the proto message type.
    /// </summary>
    public static string ComposeItemsString(List<proto.SkillLevel> _items)
    {
        StringBuilder _composedString = new StringBuilder();
        foreach (proto.SkillLevel _itemInfo in _items)
        {
            if (_composedString.Length > 0)
            {
                _composedString.Append(", ");
            }
            ItemConfig _conf = ConfigBase.GetConfig<ItemConfig>(_itemInfo.SkillID);
            _composedString.Append(_conf.GetItemQuantityStr(_itemInfo.Level));
        }

        return _composedString.ToString();
    }

    /// <summary>
    /// Any copy type not listed falls back to "ShortCopyBtn".
    /// </summary>
    public static string GetModeIconSpriteName(int _copyId)
    {
        CopyType _mode = Singleton<GameDataManager>.Instance.GetCopyType(_copyId);
        switch (_mode)
        {
            case CopyType.copy_plot:
                return "Map_Battle1";
            case CopyType.copy_daily:
                return "Map_Battle2";
            case CopyType.copy_verify:
                return "Map_Battle3";
            case CopyType.copy_union:
                return "Map_Battle4";
        }

        return "ShortCopyBtn";
    }
}
