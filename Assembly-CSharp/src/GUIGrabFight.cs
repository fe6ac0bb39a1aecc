/*
 * Fight HUD for grab and arena battles. After skipping its first frame it runs a three-second
 * countdown, then calls the countdown delegate and starts a two-minute fight clock. Under 15
 * seconds the clock switches to a highlight color and flashes, and the time-up delegate fires when
 * it runs out. The pause menu adds continue and quit, and heroes never revive.
 */
using UnityEngine;
using proto;

public class GUIGrabFight : GUIFight
{
	private const float DownCounterTime = 3;
	
	public UIButton ContinueFightBtn;
	public UIButton QuitChallengeBtn;
	
	public GameObject DownCounter;
	public UILabel DownCounterText;
	
	//抢夺对手名
	public UILabel GrabPlayerName;
	
	private float m_downCounter = 0;
	private int m_downCounterTextInt = 0;
	
	//战斗剩余时间
	public UILabel FightRemainTime;

	//精英赛战斗处理
	public bool ArenaState { get; set; }

	//默认两分钟
	private float m_fightRemainTimer = 2*60f;
	private int m_fightRemainTextInt = 0;
	private FlashLogic m_fightRemainFlash = new FlashLogic(0.2f, 0.5f, 1f);

	private bool m_updated = false;
	private bool m_initFakePK = false;

	private iTween.EventDelegate m_downCountDoneDele;
	
	//战斗时间到后的处理
	//可为胜利也可为失败
	private iTween.EventDelegate m_timeupDele;

	public void SetDownCountDoneDele(iTween.EventDelegate _dele)
	{
		m_downCountDoneDele = _dele;
	}

	public void SetTimeupDele(iTween.EventDelegate _dele)
	{
		m_timeupDele = _dele;
	}

	//-------------------------------------------------------------------------------------------
	
	public override void Awake()
	{
		base.Awake();
		
		UIEventListener.Get(ContinueFightBtn.gameObject).onClick		= BtnEvent;
		UIEventListener.Get(QuitChallengeBtn.gameObject).onClick		= BtnEvent;
		
		DownCounter.transform.localPosition = Vector3.zero;

		m_fightRemainFlash.AddFlashWidget(FightRemainTime);
		m_fightRemainFlash.SetEnableScale(FightRemainTime.transform, 1f, 1.2f, true);
		// Shows 02:00 before the clock starts.
		m_fightRemainTextInt = Mathf.FloorToInt(m_fightRemainTimer);
		RefreshFightRemainTime();
	}
	
	protected override void BtnEvent(GameObject _btn)
	{
		base.BtnEvent(_btn);
		
		if (_btn == ContinueFightBtn.gameObject)
		{
			PauseMenuObj.SetActive(false);
			AbsScene.GetInstance<CopyScene>().ResumeCopyScene();
		}
		else if (_btn == QuitChallengeBtn.gameObject)
		{
			PauseMenuObj.SetActive(false);
			// The pause menu is hidden while the dialog is open and the scene stays paused until a
			// choice is made: yes ends the arena or grab state, chosen by ArenaState, and closes;
			// no resumes.
			GUIDialog.PopupYesNoDialog(eLanguageID.LID_quit_challenge_confirm,
				() => 
				{
					if (ArenaState)
					{
						ArenaScene arenaScene = AbsScene.GetInstance<ArenaScene>();
						arenaScene.EndArenaState();
					}
					else
					{
						CityScene cityScene = AbsScene.GetInstance<CityScene>();
						cityScene.ResumeCopyScene();
						cityScene.EndGrabFightState();
					}
					Close();
				},
				() =>
				{
					AbsScene.GetInstance<CopyScene>().ResumeCopyScene();
				});
		}
	}
	
	protected override bool DontReviveHeroes()
	{
		return true;
	}

	//战斗剩余时间显示
	void RefreshFightRemainTime()
	{
		string colorStr = string.Empty;
		// Once below 15 the flash is switched on and is not switched off here; the text gets the
		// color tag as a prefix.
		if (m_fightRemainTextInt < 15)
		{
			m_fightRemainFlash.EnableFlash = true;
			colorStr = UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor8H);
		}
		FightRemainTime.text = LocalText.GetString(eLanguageID.LID_grab_fighting_remain_time, colorStr + Utils.TimeStampFormat(m_fightRemainTextInt, "mm:ss"));
	}

	private void UpdateDownCounter()
	{
		if (m_downCounter < DownCounterTime)
		{
			// In a fake PK scene the first countdown frame halves the countdown to 1.5 seconds and
			// toggles auto-fight through the button handler.
			if (!m_initFakePK && AbsScene.IsFakePKScene())
			{
				m_initFakePK = true;
				m_downCounter = DownCounterTime * 0.5f;
				BtnEvent(AutoFightBtn.gameObject);
			}
			
			m_downCounter += Time.deltaTime;
			if (m_downCounter >= DownCounterTime)
			{
				DownCounter.gameObject.SetActive(false);
				
				if (m_downCountDoneDele != null)
				{
					m_fightRemainFlash.EnableFlash = false;
					m_downCountDoneDele.Invoke();
				}
			}
			else 
			{
				// Rounding up shows 3, 2 and 1: after 0.4 seconds, ceil(2.6) gives 3.
				int newValue = Mathf.CeilToInt(DownCounterTime - m_downCounter);
				if (newValue != m_downCounterTextInt)
				{
					m_downCounterTextInt	= newValue;
					DownCounterText.text	= m_downCounterTextInt.ToString();
				}
			}
		}
	}
	
	private void UpdateFightRemainTime()
	{
		// The clock waits until the countdown has finished.
		if (m_downCounter < DownCounterTime)
			return;

		if (m_fightRemainTimer > 0f && !CopyScene.IsPauseState())
		{
			m_fightRemainTimer -= Time.deltaTime;
			// The delegate fires once, since the timer is no longer above zero on later frames.
			if (m_fightRemainTimer < 0f)
			{
				if (m_timeupDele != null)
					m_timeupDele.Invoke();
			}
			else
			{
				int newValue = Mathf.FloorToInt(m_fightRemainTimer);
				if (newValue != m_fightRemainTextInt)
				{
					m_fightRemainTextInt = newValue;
					RefreshFightRemainTime();
				}
			}
		}
	}
	
	public override void Update()
	{
		base.Update();
		
		m_fightRemainFlash.Update();

		//首次进入战斗时会闪烁下，特此延迟下
		if (!m_updated)
		{
			m_updated = true;
			return;
		}

		UpdateDownCounter();
		UpdateFightRemainTime();
	}
}
