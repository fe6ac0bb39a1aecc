/*
 * Runs the city scene: it shows the player's guard heroes for the current city castle, handles NPC
 * taps, and drives grab fights in which a challenger's heroes attack those guards. Outside a city,
 * or when a copy is entered from the city, Awake removes the NPCs and this component.
 * EnterGrabFightState builds both sides and pauses until the GUI countdown ends. A result is
 * reported once per fight. EndGrabFightState then rebuilds the guards, closes the windows and
 * resumes the scene.
 */
using UnityEngine;
using System.Collections.Generic;
using pdata;
using proto;
using CopyCompleteAttr = pdata.CopyCompleteAttr;
using PlayerEntry = pdata.PlayerEntry;

public class CityScene : CopyScene
{
	//NPC列表
	[HideInInspector]
	public GameNPC[] NPCList;
	/// <summary>
	/// Reset when a fight starts and set by the first win or loss, so a later trigger in the same
	/// fight (for example a timeout after all heroes died) sends nothing.
	/// </summary>
	private bool m_copyConditionTriggered; 

	/// <summary>
	/// m_guiFight is assigned when the fight window is created and cleared in EndGrabFightState, so
	/// this is true only during a grab fight.
	/// </summary>
	public bool IsGrabState {get{return m_guiFight != null;}}

	public override void Awake()
	{
		// Gathered before the early exit so ClearScene can destroy them; true includes inactive
		// NPCs.
		NPCList = gameObject.GetComponentsInChildren<GameNPC>(true);

		if(!IsCityScene() || Singleton<Globals>.Instance.EnterCopyInCity)
		{
			ClearScene();
			return;
		}
        
        base.Awake();

		GUIFightHero.CurrCopyConfig = ConfigBase.GetConfig<CopyConfig>(Singleton<Globals>.Instance.CurrCityCastleId);

		RefreshGuardHeroes();

		ExItemsMerchant();

		DisableAllCollision();

		Singleton<Globals>.Instance.MAudioManager.PlayCitySceneMusic();
	}

	private void DisableAllCollision()
	{
		BoxCollider[] t_list = GetComponentsInChildren<BoxCollider>();

		if(t_list != null)
		{
            foreach(Collider t_col in t_list)
            {
                // Only colliders on layer 16 are turned off; colliders on other layers stay
                // active.
                if(t_col.gameObject.layer == 16)
                {
                    t_col.enabled = false;
                }
            }
		}
	}

	private void ClearScene()
	{
		// If NPCList is null nothing is removed. Destroy(this) removes only this component, not
		// its GameObject.
		if(NPCList != null)
		{
			for(int i = 0; i < NPCList.Length; ++i)
			{
				Destroy(NPCList[i].gameObject);
			}

			NPCList = null;

			Destroy(this);
		}
	}

	public void RefreshGuardHeroes()
	{
		ClearHeroes();

		List<Vector3> t_posList = new List<Vector3>();

		//创建本角色
		PlayerEntry t_entry = GameDataManager.Instance.GetClientData<PlayerEntry>();
		// Only the first entry matching the current city castle is used. With no match, no guards
		// are created and the position list stays empty.
		foreach(CopyCompleteAttr t_attr in t_entry.CopyList)
		{
			//找到所属城池
			if(t_attr.Id == Singleton<Globals>.Instance.CurrCityCastleId)
			{
				foreach(string t_str in t_attr.GuardHeroes)
				{
					GameHero t_hero = CreateHero<GameGuardHero>(GameDataManager.Instance.GetHero(t_str));
					t_hero.SetIgnoreCollision(true);
					t_hero.PrepareSkill(t_hero.HeroAttr);

					t_posList.Add(t_hero.transform.localPosition);
				}
				break;
			}
		}

		SortListPosition<GameHero>(t_posList, GetHeroList(), HeroesStartRegion, false);
	}

	void ExItemsMerchant()
	{
		PlayerEntry entry = GameDataManager.Instance.GetClientData<PlayerEntry>();

		// If this city is the player's exchange copy, the merchant stays. Otherwise the first NPC
		// with an ID from 600 to 699 is hidden and its headers are removed.
		if (entry.ExCopyId == Singleton<Globals>.Instance.CurrCityCastleId)
			return;

		for (int i = 0; i < NPCList.Length; i++ )
		{
			if (NPCList[i].NPCId >= 600 && NPCList[i].NPCId < 700)
			{
				NPCList[i].gameObject.SetActive(false);
				NPCList[i].DestroyHeaders();
				break;
			}
		}
	}

	override protected void OnTapImpl(TapGesture gesture)
	{
		// Taps are ignored while any GUI window form is open.
		if(Singleton<Globals>.Instance.MGUIManager.HasGUIWindowForm())
		{
			return;
		}

		RaycastHit t_hit;
		if(RayTestScene(gesture.Position, out t_hit, 16384))
		{
			//检测是否点击了NPC
			for(int i = 0; i < NPCList.Length; ++i)
			{
				// Only a hit on the NPC's own GameObject matches; a collider on a child object
				// does not.
				if(NPCList[i].gameObject == t_hit.collider.gameObject)
				{
					NPCList[i].PlayWelcomeAct();

					NPCConfig t_config = ConfigBase.GetConfig<NPCConfig>(NPCList[i].NPCId);
					if(t_config.Type == NPCType.Gather)
					{
						// Gather NPCs build a GS2C_NPCClick locally, store it as server data and
						// open the gather window without sending a click request. Every other type
						// sends Request_C2GS_NPCClick after passing its checks.
						GS2C_NPCClick _clickMsg = new GS2C_NPCClick();
						_clickMsg.NPCClickType = NPCType.Gather;
						_clickMsg.NPCId = t_config._id;
						GameDataManager.Instance.SetServerData(_clickMsg);

						Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIGather>();
						return;
					}
					else if (t_config.Type == NPCType.ProfiteerMerchant)
					{
						PlayerEntry entry = GameDataManager.Instance.GetClientData<PlayerEntry>();
						if (entry.Vip < 7)
						{
							Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(2270, UILabel.UIColorType.NothingColor, 3.0f);
							return;
						}
					}
                    else if (t_config.Type == NPCType.MobExchange)
                    {
                        PlayerEntry entry = GameDataManager.Instance.GetClientData<PlayerEntry>();
						// For example, a minimum of 5000 against a total of 4800 shows prompt 2295
						// with both numbers and sends nothing.
						if (entry.TotalCombat < entry.MobilityExMinTotalCombat)
						{
							string _str = LocalText.GetString(2295, entry.MobilityExMinTotalCombat, entry.TotalCombat);
							Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(_str, UILabel.UIColorType.NothingColor, 3.0f);
							return;
						}
                    }
					else if(t_config.Type == NPCType.CampaignMerchant)
					{
						PlayerEntry entry = GameDataManager.Instance.GetClientData<PlayerEntry>();
						if (entry.cExIdx < 0 || entry.CampaignExItems.Count <= 0)
						{
							Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(10000109, UILabel.UIColorType.NothingColor, 3.0f);
							return;
						}
					}
					Singleton<NetSender>.Instance.Request_C2GS_NPCClick(NPCList[i].NPCId, Singleton<Globals>.Instance.CurrCityCastleId);
					break;
				}
			}
		}
	}

	override protected void OnDragImpl(DragGesture gesture)
	{
	}

	public override void GameHeroOnDead(GameHero _hero)
	{
		// Any living hero ends the check. If every hero is dead, or the list is empty, the fight
		// is lost.
		foreach(GameHero t_hero in GetHeroList())
		{
			if(t_hero.State != GameEntity.ChaState.Die)
			{
				return;
			}
		}

		TriggerFailedCondition();
	}

	private void TriggerFailedCondition()
	{
		if(m_copyConditionTriggered == true)
		{
			return;
		}
		m_copyConditionTriggered = true;

		GS2C_GuardGrab t_attr = GameDataManager.Instance.GetServerData<GS2C_GuardGrab>();
		// The loss is reported against the challenger's PlayerId from the stored grab message, and
		// the scene stays paused until EndGrabFightState resumes it.
		Singleton<NetSender>.Instance.Request_C2GS_GuardGrabEnd(t_attr.PlayerId, Singleton<Globals>.Instance.CurrCityCastleId, EndCopyResult.EndCopyResultLose, GetHeroList());

		PauseCopyScene();
	}

	public override void TriggerWinCondition()
	{
		if(m_copyConditionTriggered == true)
		{
			return;
		}
		m_copyConditionTriggered = true;

		GS2C_GuardGrab t_attr = GameDataManager.Instance.GetServerData<GS2C_GuardGrab>();
		Singleton<NetSender>.Instance.Request_C2GS_GuardGrabEnd(t_attr.PlayerId, Singleton<Globals>.Instance.CurrCityCastleId, EndCopyResult.ECOPY_RESULT_VICTORY, GetHeroList());

		PauseCopyScene();
	}

	private void PrepareOtherPlayerHeroes()
	{	
		List<Vector3> t_posList = new List<Vector3>();

		//创建挑战者角色
		GS2C_GuardGrab t_attr = GameDataManager.Instance.GetServerData<GS2C_GuardGrab>();
		foreach(proto.Hero t_hero in t_attr.FightHeroes)
		{
			GameCha t_cha = CreateChallengePlayerHeroes(GameDataManager.ConvertServerToClient<pdata.Hero>(t_hero), t_attr.PlayerName); 
			t_posList.Add(t_cha.transform.localPosition);

			t_cha.SetIgnoreCollision(true);
		}

		//由于守城敌人是反向创建，创建后按照正向的方式计算属性
		foreach(GameGuardEnemy t_enemy in GetEnemyList())
		{
			t_enemy.PrepareSkill(t_enemy.HeroData);
		}

		//计算普通属性300秒后计算属性buff的属性
		foreach(GameGuardEnemy t_enemy in GetEnemyList())
		{
			t_enemy.PrepareHPAP();
		}

		// true here versus false for the guards; challengers are laid out in EnemyStartRegions[0].
		SortListPosition<GameEnemy>(t_posList, GetEnemyList(), EnemyStartRegions[0], true);
	}

	private void StartGrabMove()
	{
        Vector3 t_pos = EnemyStartRegions[0].transform.position;
		foreach(GameHero t_hero in GetHeroList())
		{
			t_hero.StartFindWayPoint(t_pos, true, true);
		}
	}

	private void RestoreGameCha()
	{
		// Guards are rebuilt from stored data, while challengers and summoned characters are
		// destroyed and their lists emptied.
		RefreshGuardHeroes();

		foreach(GameEnemy t_enemy in GetEnemyList())
		{
			GameObject.Destroy(t_enemy.gameObject);
		}
		GetEnemyList().Clear();

		foreach(GameCha t_call in GetCallingList())
		{
			GameObject.Destroy(t_call.gameObject);
		}
		GetCallingList().Clear();
	}

	public void EnterGrabFightState()
	{
		m_copyConditionTriggered = false;

		//从守城进入战斗状态
		GUICityGuard t_guard = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUICityGuard>();
		if(t_guard != null)
		{
			t_guard.HideWindow();
			//强制复原相机的状态
			Camera.main.transform.localPosition = t_guard.NPCCameraMove.FormerCameraPos;
			Camera.main.transform.eulerAngles = t_guard.NPCCameraMove.FormerCameraEuler;
		}

		GUIMain t_gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
		t_gui.HideWindow();

		Singleton<Globals>.Instance.MFindWayPoint.CalcMovePoint(null);

		GUILoading.Show();

		// Everything that needs the fight window runs in this callback, after the window exists.
		// The loading screen is hidden only at its end.
		Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIGrabFight>(delegate(GUIGrabFight gui)
		{
			m_guiFight = gui;

			GS2C_GuardGrab t_grab = GameDataManager.Instance.GetServerData<GS2C_GuardGrab>();
			gui.GrabPlayerName.text = LocalText.GetString(3434, t_grab.PlayerName);

			PrepareOtherPlayerHeroes();

			List<pdata.Hero> t_fightList = new List<pdata.Hero>();
			// The defenders come from the guard window captured above, so this path expects
			// GUICityGuard to be open.
			foreach(HeroListItem t_item in t_guard.FightHeroes)
			{
				t_fightList.Add(t_item.HeroData);
			}
			PrepareOwnGuardHeroes(t_fightList);

			// The scene stays paused through the countdown; its done delegate resumes the scene
			// and sends the heroes toward the enemy start region.
			PauseCopyScene();
			gui.SetDownCountDoneDele(delegate()
			{
				ResumeCopyScene();
				StartGrabMove();
			});
			gui.SetTimeupDele(delegate()
			{
				// Any timeout result other than victory counts as a loss.
				if(GetChallengeTimeupResult() == EndCopyResult.ECOPY_RESULT_VICTORY)
				{
					TriggerWinCondition();
				}
				else
				{
					TriggerFailedCondition();
				}
			});

			GUILoading.Hide();
		});

		Singleton<Globals>.Instance.MAudioManager.PlayGrabFightMusic();
	}

	//自动关闭抢城池战斗UI，由战斗场景直接调用
	public void EndGrabFightState()
	{
		// Cleared first, so IsGrabState already reads false during the teardown below.
		m_guiFight = null;

		RestoreGameCha();

		//从战斗状态回退到守城
		GUICityGuard t_guard = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUICityGuard>();
		if(t_guard != null)
		{
			t_guard.Close();
		}

		//关闭争夺界面
		GUIGrabFight t_grabFight = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIGrabFight>();
		if(t_grabFight != null)
		{
			t_grabFight.Close();
		}

		GUIMain t_gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
		t_gui.ShowWindow();

		SetSelectCha(null);

		Singleton<Globals>.Instance.MStart.CheckAppPauseState();

		Singleton<Globals>.Instance.MAudioManager.PlayCitySceneMusic();

		// Undoes the pause set when the win or loss was reported.
		ResumeCopyScene();
	}
}
