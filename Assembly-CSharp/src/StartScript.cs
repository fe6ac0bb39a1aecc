/*
 * Bootstraps the game and stays alive across scene loads: Awake reads settings, initialises
 * Globals, and starts a coroutine that fades and slides the cover images in, then removes them
 * once the main window exists. Each frame it handles the Escape quit dialog, the FPS and network
 * delay readout, logo flashing, a task reset countdown and the MainGUI regen update. When the app
 * resumes or the countdown ends, ProcessAppPause disconnects both network managers after more than
 * 15 minutes away. It then either prompts a reset or defers the prompt to CheckAppPauseState.
 * Server time is local elapsed time added to the PlayerEntry server time, counted from
 * SetEnterGameTime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using pdata;

public class StartScript : MonoBehaviour
{
	public static bool DebugLabelShow = false;
	private const float FPSUpdateInterval = 0.5f;

	public UILabel DebugLabel;
	public UISprite LoadingLogo;
	public UILabel VersionLabel;
	public GameObject CoverBG;
	public GameObject CoverLeft;
	public GameObject CoverRight;
	public GameObject CoverLogo;
	public Texture2D CoverLogoENTexture;

	private int m_FPSFrames;
	private float m_FPSLastTime;
	/// <summary>
	/// Seconds left, counted down as a float; GetTaskResetTimer floors it for display.
	/// </summary>
	private float m_taskResetTimer = 0.0f;
	/// <summary>
	/// Local timestamp taken when the game was entered; the base for GetServerGMTTime.
	/// </summary>
	private int m_enterGameTime = 0;

	private FlashLogic m_flashLogo = new FlashLogic(1.0f, 0.2f, 0.8f);
	
	public GUIMain MainGUI { get; set; }
	public bool CoverAnimationDone { get; set; }
	public int AppPauseTime { get; set; }
	public bool AppPauseNeedResetGame { get; set; }

	public int GetTaskResetTimer()
	{
		return Mathf.FloorToInt(m_taskResetTimer);
	}
	
	private void InitTaskResetTimer()
	{
		var t_playerEntry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
		if (t_playerEntry != null)
		{
			// Seconds until RTime plus a 180-second margin. For example, RTime 1000 and server
			// time 800 give 380. If RTime is more than 180 seconds past, the value is negative and
			// the countdown stays idle.
			m_taskResetTimer = t_playerEntry.RTime - GetServerGMTTime() + 180;
		}
		else
		{
			m_taskResetTimer = 0;
		}
	}
	
	public void SetEnterGameTime(int _enterGameTime)
	{
		m_enterGameTime = _enterGameTime;
		
		InitTaskResetTimer();
	}

	public int GetServerGMTTime()
	{
		int t_currTime = Utils.CurrTimeStamp();
		var t_playerEntry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
		// Needs PlayerEntry to be loaded. For example, ServerGMTTime 5000, entered at local 100,
		// now 160, gives 5060.
		return t_playerEntry.ServerGMTTime + (t_currTime - m_enterGameTime);
	}

	void Awake()
	{
		GameConst.ReadSettingFile();
		Singleton<Globals>.Instance.Init();
	
		DontDestroyOnLoad(this);

		if (!DebugLabelShow)
		{
			DebugLabel.gameObject.SetActive(false);
			// The frame cap and the no-sleep setting apply only when the debug label is hidden.
			Application.targetFrameRate = 30;
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}

        Screen.autorotateToLandscapeLeft = true;
        Screen.autorotateToLandscapeRight = true;

		m_flashLogo.AddFlashWidget(LoadingLogo);
		m_flashLogo.EnableFlash = true;
		VersionLabel.text = "Ver 0.15.8";
		UIEventListener.Get(LoadingLogo.gameObject).onClick = LogoClickEvent;
		
		CoverBG.SetActive(false);
		CoverLeft.SetActive(false);
		CoverRight.SetActive(false);
		CoverLogo.SetActive(false);
		LoadingLogo.gameObject.SetActive(false);

		// Started by name, so the string must match the method's spelling.
		StartCoroutine("CoverAniamtion");
	}
	
	void Start()
	{
		NGUITools.SetLocalTextDelegate((_code) => { return LocalText.GetString(_code); });
	}

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			GUIDialog.PopupYesNoDialog(
				LocalText.GetString(104),
				delegate
				{
					Singleton<Globals>.Instance.QuitGame();
				},
				null);
		}
		
		UpdateFPS();

		UpdateFlashLogo();
		
		UpdateResetTaskTimer();

		if (MainGUI != null) MainGUI.UpdateRegenTiLi();
	}

	void UpdateResetTaskTimer()
	{
		// Zero or below means idle; only a positive value counts down.
		if (m_taskResetTimer > 0)
		{
			m_taskResetTimer -= Time.deltaTime;
			if (m_taskResetTimer < 0)
			{
				m_taskResetTimer = 0;
				// A timestamp of 1 makes the elapsed time far above 900 seconds, so
				// ProcessAppPause always forces the disconnect and reset path.
				AppPauseTime = 1;
				ProcessAppPause();
			}
		}
	}

	void OnApplicationPause(bool _pause)
	{
		int t_currTime = Utils.CurrTimeStamp();
		if (_pause)
		{
			AppPauseTime = t_currTime;
		}
		else
		{
			// Must run before AppPauseTime is overwritten, so it measures from the moment of
			// pausing.
			ProcessAppPause();
			
			AppPauseTime = t_currTime;

			InitTaskResetTimer();
		}
	}

	public void ProcessAppPause()
	{
		// Zero means no pause has been recorded yet.
		if (AppPauseTime == 0) return;
		int t_currTime = Utils.CurrTimeStamp();
		if (t_currTime - AppPauseTime > 15 * 60)
		{
			Singleton<Globals>.Instance.MLSNetManager.Disconnect();
			Singleton<Globals>.Instance.MGSNetManager.Disconnect();

			if (AbsScene.IsMainScene())
			{
				GUIDialog.PopupConfirmDialog(
					176,
					delegate
					{
						Singleton<Globals>.Instance.ResetGame();
					});
			}
			else
			{
				// Outside the main scene the prompt waits until CheckAppPauseState is called.
				AppPauseNeedResetGame = true;
			}
		}
	}

	public void CheckAppPauseState()
	{
		if (AppPauseNeedResetGame)
		{
			GUIDialog.PopupConfirmDialog(
				176,
				delegate
				{
					Singleton<Globals>.Instance.ResetGame();
				});
			// Cleared so the prompt appears only once per deferred reset.
			AppPauseNeedResetGame = false;
		}
	}

	public void SetEnableFlashLogo(bool _enable)
	{
		m_flashLogo.EnableFlash = _enable;

		// The login window is hidden while the logo flashes and shown again when flashing stops.
		GUILogin guiLogin = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUILogin>();
		if (guiLogin != null)
		{
			if (_enable)
			{
				guiLogin.HideWindow();
			}
			else
			{
				guiLogin.ShowWindow();
			}
		}
	}

	void LogoClickEvent(GameObject _obj)
	{
		// Clicking only acts while the logo is not flashing: it restarts the flash and starts the
		// native proxy.
		if(!m_flashLogo.EnableFlash)
		{
			m_flashLogo.EnableFlash = true;
			Singleton<Globals>.Instance.MNativeProxy.Start();
		}
	}
	
	void UpdateFlashLogo()
	{
		m_flashLogo.Update();
	}

	void UpdateFPS()
	{
		 if (DebugLabel.gameObject.activeSelf)
		 {
			 ++m_FPSFrames;
			 float t_currTime = Time.realtimeSinceStartup;
			 float t_deltaTime = t_currTime - m_FPSLastTime;
			 // For example, 16 frames over 0.53 seconds shows 30.19fps. The counter then restarts.
			 if (t_deltaTime > FPSUpdateInterval)
			 {
				 int t_delay = Singleton<Globals>.Instance.MGSNetManager.NetDelayTime;
				 float t_fps = m_FPSFrames/t_deltaTime;
				 DebugLabel.text = t_fps.ToString("F2") + "fps" + "\n" + t_delay + "ms";
				 
				 m_FPSFrames = 0;
				 m_FPSLastTime = t_currTime; 
			 }
		 }
	}

	IEnumerator CoverAniamtion()
	{
		CoverAnimationDone = false;
		CoverBG.SetActive(true);

		CoverLeft.SetActive(true);
		CoverRight.SetActive(true);
		CoverLogo.SetActive(true);
		Material t_bgMat = CoverBG.GetComponent<MeshRenderer>().material;
		Material t_leftMat = CoverLeft.GetComponent<MeshRenderer>().material;
		Material t_rightMat = CoverRight.GetComponent<MeshRenderer>().material;
		Material t_logoMat = CoverLogo.GetComponent<MeshRenderer>().material;
		// Relies on enum order: en_us and every later locale use the English logo texture.
		if (LocalText.CurrLocale >= LocalText.Local.en_us)
		{
			t_logoMat.mainTexture = CoverLogoENTexture;
		}

		Color t_tmpColor;
		t_tmpColor = new Color(1f, 1f, 1f, 0);
		t_bgMat.SetColor("_Color", t_tmpColor);
		t_leftMat.SetColor("_Color", t_tmpColor);
		t_rightMat.SetColor("_Color", t_tmpColor);
		t_logoMat.SetColor("_Color", t_tmpColor);
		// Each yield waits for its 0.5-second stage, so the background fades in first, then the
		// side panels, then the logo.
		yield return StartCoroutine(GUIWindow.UpdateTimer(0.5f,
			delegate(float t)
			{
				float t_alpha = iTween.easeOutCirc(0, 1, t);
				t_tmpColor.a = t_alpha;
				t_bgMat.SetColor("_Color", t_tmpColor);
			}));
		Vector3 t_pos = new Vector3(0, 0, -1);
		yield return StartCoroutine(GUIWindow.UpdateTimer(0.5f,
			delegate (float t)
			{
				// The left panel eases from x -213 to 216 and the right panel from 212 to -208,
				// fading in as they move.
				t_pos.x = iTween.easeOutCirc(-213, 216, t);
				CoverLeft.transform.localPosition = t_pos;
				t_pos.x = iTween.easeOutCirc(212, -208, t);
				CoverRight.transform.localPosition = t_pos;

				float t_alpha = iTween.easeOutCirc(0, 1, t);
				t_tmpColor.a = t_alpha;
				t_leftMat.SetColor("_Color", t_tmpColor);
				t_rightMat.SetColor("_Color", t_tmpColor);
			}));

		Vector3 t_scale = CoverLogo.transform.localScale;
		// t_pos is reused as a scale vector. z stays 1 while x and y grow from 0 to the logo's
		// original scale.
		t_pos.z = 1;
		yield return StartCoroutine(GUIWindow.UpdateTimer(0.5f,
			delegate (float t)
			{
				t_pos.x = iTween.easeOutCirc(0, t_scale.x, t);
				t_pos.y = iTween.easeOutCirc(0, t_scale.y, t);
				CoverLogo.transform.localScale = t_pos;
				
				float t_alpha = iTween.easeOutCirc(0, 1, t);
				t_tmpColor.a = t_alpha;
				t_logoMat.SetColor("_Color", t_tmpColor);
			}));
		
		LoadingLogo.gameObject.SetActive(true);

		CoverAnimationDone = true;

		// Polls once per frame until the GUIMain window has been created.
		while (!Singleton<Globals>.Instance.MGUIManager.IsCreatedWindow<GUIMain>())
		{
			yield return null;
		}

		DestroyCover();
	}

	void DestroyCover()
	{
		// CoverBG is set to null below, so a second call does nothing and IsInCover turns false.
		if (CoverAnimationDone && CoverBG != null)
		{
			CoverLogoENTexture = null;

			Destroy(CoverBG);
			Destroy(CoverLeft);
			Destroy(CoverRight);
			Destroy(CoverLogo);

			CoverBG = null;
			
			LoadingLogo.gameObject.SetActive(false);
			m_flashLogo.EnableFlash = false;

			// Removes the whole UIAnchor object that holds the version label.
			Destroy(VersionLabel.GetComponentInParent<UIAnchor>().gameObject);
		}
	}

	public bool IsInCover()
	{
		return CoverBG != null;
	}
	
}
