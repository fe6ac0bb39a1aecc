/*
 * Serves as the abstract base for UI windows. On Awake, a window survives scene loads and
 * registers its first child camera that renders layer 8 in a static list shared by all windows;
 * OnDestroy removes that camera again. TestGUICamera raycasts through these cameras and the
 * manager's overlay and header cameras to tell whether a screen point hits UI. ShowWindow and
 * HideWindow toggle the object and ask the manager to refresh the main camera, while Close
 * destroys the object and unregisters it. ScaleAnimation runs the open and close tweens, and
 * UpdateTimer drives time-based animations in subclasses.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using proto;

/// <summary>
/// GUI Window base
/// </summary>
public abstract class GUIWindow : MonoBehaviour
{
	private Camera m_uiCamera = null;
	/// <summary>
	/// Set while ScaleAnimation runs so that a second call is ignored; the completion callback
	/// clears it.
	/// </summary>
	private bool m_isAnimationState = false;

	#region Properties
	private static List<Camera> sm_UICameraList = new List<Camera>();
	public bool IsVisible
	{
		get
		{
			return this.gameObject.activeSelf;
		}
	}

	public Camera UICamera 
	{
		get 
		{
			return this.m_uiCamera;
		}
	}
	#endregion

	#region System Functions
	public virtual void Awake()
	{
		GameObject.DontDestroyOnLoad( this );


		Camera[] t_cameras = GetComponentsInChildren<Camera>();
		foreach( Camera c in t_cameras ) {
			// 1<<8 is the bit for layer 8, and the first matching camera wins.
			if( (c.cullingMask & (1<<8 )) > 0 ) {
				m_uiCamera = c;
				break;
			}
		}

		// Windows without a layer-8 camera add nothing, so the Remove in OnDestroy then finds
		// nothing to remove.
		if( null != m_uiCamera ) {
			sm_UICameraList.Add( m_uiCamera );
		}
	}


	public virtual void Start() 
	{
		GUINewbie.GetTeachUnit().GUIWindowCreated( gameObject );
	}

	public Vector3 ScreenPosToGUIWorldPos(Vector3 _screenPos)
	{
		return GUIManager.ScreenPosToGUIWorldPos(_screenPos, this.UICamera);
	}

	public virtual void Update()
	{
	}

	public virtual void Close()
	{
		// Unity's Destroy is deferred to the end of the frame, so the object still exists when
		// RemoveWindow runs.
		GameObject.Destroy( this.gameObject );
		Singleton<Globals>.Instance.MGUIManager.RemoveWindow( this );
	}
	
	public void OnDestroy()
	{
		sm_UICameraList.Remove( m_uiCamera );
		GUINewbie.GetTeachUnit().GUIWindowDestroy( gameObject );
	}

	public virtual void HideWindow()
	{
		// The manager is notified only when visibility actually changes.
		if( this.gameObject.activeSelf )
		{
			this.gameObject.SetActive(false);
			Singleton<Globals>.Instance.MGUIManager.EnableDisableMainCamera();
		}
		
	}
	
	public virtual void ShowWindow()
	{
		if( !this.gameObject.activeSelf )
		{
			this.gameObject.SetActive(true);
			Singleton<Globals>.Instance.MGUIManager.EnableDisableMainCamera();
		}
	}

	#endregion

	#region Static Functions
	public static bool TestGUICamera(Vector2 _guiPos)
	{
		return TestGUICamera(new Vector3(_guiPos.x, _guiPos.y, 0));
	}
	
	public static bool TestGUICamera(Vector3 _pos)
	{
		foreach( Camera c in sm_UICameraList ) {
			Ray t_ray = c.ScreenPointToRay( _pos );
			// The mask 256 equals 1<<8, the same layer used to pick cameras, and the ray length is
			// 20.
			if( Physics.Raycast( t_ray, 20, 256 ) )
			{
				return true;
			}

		}

		// If the manager is null, only the registered cameras are tested.
		if( null != Singleton<Globals>.Instance.MGUIManager )
		{
			Ray t_ray = Singleton<Globals>.Instance.MGUIManager.MOverlayPanelCamera.ScreenPointToRay( _pos );
			if( Physics.Raycast( t_ray, 20, 256) )
			{
				return true;
			}

			t_ray = Singleton<Globals>.Instance.MGUIManager.MUIHeaderPanelCamera.ScreenPointToRay( _pos );
			if( Physics.Raycast( t_ray, 20, 256) )
			{
				return true;
			}
		}

		return false;
	}

	#endregion

	#region Animation Functions
	public void ScaleAnimation(bool _start, GameObject _mainPanel, UIPanel _uiPanel, Vector3 _origPos = default(Vector3), bool _close=false, ScrollTextArea _scrollText=null, iTween.EventDelegate _dele=null)
	{
		// Don't start animation if we are already running one
		if( m_isAnimationState ) {
			return;
		}

		m_isAnimationState = true;
		_uiPanel.gameObject.SetActive(true);

		// When _start is true, alpha goes 0→1 and scale 0→1 while the position stays at zero. When
		// it is false, alpha goes 1→0, scale 1→0 and the panel moves from zero to _origPos,
		// keeping its current z.
		float		t_startAlpha	= _start ? 0.0f : 1.0f;
		float		t_endAlpha		= _start ? 1.0f : 0.0f;

		Vector3		t_scaleStart	= _start ?  Vector3.zero :  Vector3.one;
		Vector3		t_scaleEnd		= _start ?  Vector3.one  :  Vector3.zero;
		Vector3		t_moveStart		= Vector3.zero;
		Vector3		t_moveEnd		= _start ?  Vector3.zero :  _origPos;
		t_moveStart.z = t_moveEnd.z = _mainPanel.transform.localPosition.z;
		_uiPanel.alpha = t_startAlpha;
		if( null != _scrollText ) {
			_scrollText.SetAlpha(t_startAlpha);
		}
		
		float		t_aniTime		= 0.4f;

		_mainPanel.transform.localPosition = t_moveStart;
		_mainPanel.transform.localScale	= t_scaleStart;
		Hashtable t_params = iTween.Hash( "time", t_aniTime, "scale", t_scaleEnd );
		// Only opening uses easeOutBack; closing uses iTween's default ease.
		if( _start ) {
			t_params.Add( "easetype", iTween.EaseType.easeOutBack );
		}
		iTween.ScaleTo( _mainPanel, t_params, null, null );

		float t_timer = 0;
		t_params = iTween.Hash( 
			"time", t_aniTime,
			"position", t_moveEnd,
			"islocal", true
			);
		// Alpha follows a separate timer in the move's per-frame callback, and Mathf.Lerp clamps t
		// to 1.
		iTween.MoveTo( _mainPanel, t_params, delegate { 
			t_timer += Time.deltaTime;
			float t = t_timer / t_aniTime;
			float tmpAlpha = Mathf.Lerp( t_startAlpha, t_endAlpha, t );
			_uiPanel.alpha = tmpAlpha;
			if( null != _scrollText ) {
				_scrollText.SetAlpha(tmpAlpha);
			}
		}, delegate {
			// Completion forces the exact end alpha and clears the guard. On close it also
			// deactivates the panel and, if _close is set, destroys the window, and _dele runs
			// last.
			_uiPanel.alpha = t_endAlpha;
			if( null != _scrollText ) {
				_scrollText.SetAlpha(t_endAlpha);
			}
			m_isAnimationState = false;
			if( !_start ) {
				_uiPanel.gameObject.SetActive(false);
				if( _close ) {
					Close();
				}
			}
			if( null != _dele ) {
				_dele();
			}
		} );
	}
	#endregion


	#region Coroutines


	public delegate void UpdateTimerDele(float _delta);
	/// <summary>
	/// Calls _dele once per frame with the elapsed fraction of _time, starting on the first frame.
	/// On the frame the timer passes _time it passes exactly 1 and stops: with _time 0.5 and
	/// 0.2-second frames, the calls are 0.4, 0.8 and then 1.
	/// </summary>
	public static IEnumerator UpdateTimer(float _time, UpdateTimerDele _dele )
	{
		float t_delta = 0;

		float t_timer = 0;
		bool t_break = false;

		while( !t_break ) {
			t_timer += Time.deltaTime;
			if( t_timer > _time ) {
				t_delta = 1;
				t_break = true;
			} else {
				t_delta = t_timer / _time;
			}
			_dele( t_delta );
			yield return null;
		} // While end
	} // Coroutine end


	#endregion
}
