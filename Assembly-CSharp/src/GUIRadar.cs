/*
 * Shows a loading indicator whose inner ring spins steadily while the outer ring swaps between two
 * sprites about every 0.2 seconds, both driven from Update by Time.deltaTime. The static Show,
 * Hide and IsShow go through the global GUI manager, so callers never hold the instance. Show does
 * nothing inside a FightScene until that scene's copy condition has triggered.
 */
using UnityEngine;

public class GUIRadar : GUIWindow {

	public UISprite LoadingInnerPic;
	public UISprite LoadingOuterPic;

	public float PicRotationSpeed = 20.0f;

	/// <summary>
	/// Accumulated rotation in degrees, kept within 0–360.
	/// </summary>
	float m_rotTimer = 0;
	//------------------------------------------------------------------------
	float m_picChangeTimer = 0;
	int m_picChangeIdx = 0;
	//------------------------------------------------------------------------
	// Use this for initialization
	public override void Awake()
	{
		base.Awake();

	}
	//Update is called once per frame
	public override void Update()
	{
		base.Update();
		//---------------------------------------------------------------
		m_rotTimer += Time.deltaTime * PicRotationSpeed;
		// Resets to exactly 0 and drops the overshoot, so a frame that passes 360 loses that
		// fraction of a degree.
		if (m_rotTimer > 360.0f)
		{
			m_rotTimer = 0;
		}
		// Subtracting from 360 turns the angle down as the timer grows. At the default speed of 20
		// and a deltaTime of 0.05, each frame moves the ring by one degree.
		LoadingInnerPic.transform.localEulerAngles = new Vector3(0, 0, 360.0f-m_rotTimer);
		//---------------------------------------------------------------
		if ((m_picChangeTimer += Time.deltaTime) > 0.2f)
		{
			m_picChangeTimer = 0;

			// The index toggles between 0 and 1, so the two sprite names take turns on each 0.2
			// second tick.
			if (m_picChangeIdx == 0)
			{
				m_picChangeIdx = 1;
			}
			else
			{
				m_picChangeIdx = 0;
			}

			LoadingOuterPic.spriteName = m_picChangeIdx==0 ? "Loading_Ring_Out" : "Loading_Ring_Out2";
		}

	}

	//==============================================================================

	public static void Show()
	{
		FightScene fs = AbsScene.GetInstance<FightScene>();
		// A null FightScene means the player is outside a fight, and the radar opens.
		if (fs != null && !fs.CopyConditionTriggered)
		{
			return;
		}

		Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIRadar>(delegate(GUIRadar gui)
		{
			gui.ShowWindow();
		});
	}

	public static void Hide()
	{
		GUIRadar gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIRadar>();
		if (gui != null)
		{
			gui.HideWindow();
		}
	}

	/// <returns><c>true</c>, if the window is shown, <c>false</c> otherwise.</returns>
	public static bool IsShow()
	{
		GUIRadar gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIRadar>();
		return gui != null && gui.IsVisible;
	}
}
