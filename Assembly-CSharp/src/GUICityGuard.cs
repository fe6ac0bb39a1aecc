/*
 * A window opened from a city castle NPC that lets the player post heroes as guards on the current
 * castle and, from the same window, search for other players' guards and start a grab fight
 * against them. Awake wires the buttons, picks this castle's guard settings from the NPC id and
 * fills the guard list from the client PlayerEntry. BtnEvent checks local limits and then sends
 * guard, grab-search and grab-fight requests through NetSender. RefreshGuardHeroesList and
 * RefreshGrabList are public so the views can be rebuilt from the latest stored data. The flag
 * m_guardParentShow records which panel is shown and drives the title, the hero header timers and
 * whether AddFightHeroItem accepts heroes.
 */
using UnityEngine;
using System.Collections.Generic;
using proto;
using pdata;
using PlayerEntry = pdata.PlayerEntry;

public class GUICityGuard : GUIHero
{
	public UIScrollList GuardHeroList;
	public GameObject GuardBtnParent;
	public UIButton GuardBtn;
	public UIButton GuardGrabPlayersBtn;
	public GameObject GrabBtnParent;
	public UIButton GrabFightBtn;
	public UIButton GrabNextBtn;
	public UIButton GrabReturnBtn;
	public GameObject GuardInfoParent;
	public GameObject GrabInfoParent;

	public ScrollTextArea GuardInfoText;
	public ScrollTextArea GrabInfoText;
	public UIScrollList GrabOwnHeroesList;
	public UIScrollList GrabOtherHeroesList;
	public UILabel Title;

	/// <summary>
	/// Guard limits and reward rates for this castle, picked once in Awake.
	/// </summary>
	private GuardCastleHeader.GuardInfo m_guardInfo;
	/// <summary>
	/// Number of heroes guarding the current castle, set by RefreshGuardHeroesList and checked
	/// against MaxGuardHero before a new guard request is sent.
	/// </summary>
	private int m_currGuardHeroNum;
	/// <summary>
	/// Total Combat of the opponent's heroes from the latest grab search, shown in the grab info
	/// text.
	/// </summary>
	private int m_currGrabHeroesCombat;
	/// <summary>
	/// True while the guard panel is shown and false while the grab panel is shown; only
	/// SwitchPanel changes it.
	/// </summary>
	private bool m_guardParentShow = true;

	private NPCWindowCameraMove m_npcCameraMove = new NPCWindowCameraMove();

	/// <summary>
	/// Player ids returned by earlier grab searches, sent with every search request;
	/// RefreshGrabList empties it when the server data sets ClearExceptPid and then appends the
	/// latest PlayerId.
	/// </summary>
	private List<string> m_grabExceptPid = new List<string>();

	/// <summary>
	/// -1 means not read yet; the first GuardHeroCDTime access caches
	/// PlayerEntry.GuardChangeInterval, and later changes to that entry are not picked up.
	/// </summary>
	private static int sm_guardChangeInterval = -1;
	public static int GuardHeroCDTime
	{
		get
		{
			if(sm_guardChangeInterval == -1)
			{
				PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
				sm_guardChangeInterval = t_entry.GuardChangeInterval;
			}
			return sm_guardChangeInterval;
		}
	}

	public NPCWindowCameraMove NPCCameraMove { get { return m_npcCameraMove;} }

	public bool GuardOrGrabPanelShow{ get{ return m_guardParentShow;} }

	public override void Awake()
	{
		base.Awake();

		m_npcCameraMove.CameraMove();

		UIEventListener.Get(GuardBtn.gameObject).onClick = BtnEvent;
		UIEventListener.Get(GuardGrabPlayersBtn.gameObject).onClick = BtnEvent;
		UIEventListener.Get(GrabFightBtn.gameObject).onClick = BtnEvent;
		UIEventListener.Get(GrabNextBtn.gameObject).onClick = BtnEvent;
		UIEventListener.Get(GrabReturnBtn.gameObject).onClick = BtnEvent;

		GuardHeroList.SetSelectChangeEvent(GuardListItemSelectedChanged);
		GrabOwnHeroesList.SetSelectChangeEvent(GrabOwnHeroesListSelectedEvent);

		GrabBtnParent.SetActive(false);

		// NPC ids are offset by 500 into the guard table, so an NPC with id 502 uses entry 2.
		m_guardInfo = GuardCastleHeader.GuardInfoList[m_npcCameraMove.NPC.NPCId - 500];

		// Passing false refreshes the existing hero items in place instead of rebuilding the hero
		// list.
		RefreshGuardHeroesList(false);

		HeroList.SelectDefaultOne();

		RefreshHeroHeaderText();
	}

	protected override UIScrollList GetFightHeroesScrollList()
	{
		return GrabOwnHeroesList;
	}

	/// <summary>
	/// Only the PlayerEntry copy whose Id matches CurrCityCastleId is listed; if none matches, the
	/// guard list stays empty and the count stays 0.
	/// </summary>
	public void RefreshGuardHeroesList(bool _refreshAllHeroList = true)
	{
		GuardHeroList.ClearList();

		m_currGuardHeroNum = 0;
		PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
		foreach (pdata.CopyCompleteAttr t_attr in t_entry.CopyList )
		{
			if ( t_attr.Id == Singleton<Globals>.Instance.CurrCityCastleId )
			{
				foreach (string t_id in t_attr.GuardHeroes)
				{
					FightHeroItem t_newItem = (FightHeroItem)GameObject.Instantiate(Singleton<Globals>.Instance.MEffectManager.FightHeroItemPrefab);
					t_newItem.EnableGuardTimeShow = true;
					t_newItem.HeroData = Singleton<GameDataManager>.Instance.GetHero(t_id);
					GuardHeroList.AddItem(t_newItem);
				}
				GuardHeroList.ArrageItems();

				m_currGuardHeroNum = t_attr.GuardHeroes.Count;
				break;
			}
		}

		RefreshTitle();

		if (_refreshAllHeroList)
		{
			RefreshHeroesList();
		}
		else
		{
			for (int t_i = 0; t_i < HeroList.Count; t_i++)
			{
				HeroListItem t_item = (HeroListItem)HeroList.GetItem(t_i);
				// Refreshes each existing hero item in place, without rebuilding the hero list.
				t_item.RefreshData(null, -1);
			}
		}

		RefreshGuardInfoText();

		// The guard button stays hidden until a hero is selected again and SetGuardBtnText shows
		// it.
		GuardBtn.gameObject.SetActive(false);
	}

	/// <summary>
	/// Both panels measure against MaxGuardHero: the guard panel counts this castle's guards, and
	/// the grab panel counts the heroes picked for the grab fight.
	/// </summary>
	private void RefreshTitle()
	{
		if (m_guardParentShow)
		{
			Title.text = LocalText.GetString(3400, new object[] { m_currGuardHeroNum, m_guardInfo.MaxGuardHero });
		}
		else
		{
			int t_has = GrabOwnHeroesList.Count;
			Title.text = LocalText.GetString(3415, new object[] { t_has, m_guardInfo.MaxGuardHero });
		}
	}

	/// <summary>
	/// Returns true at the first hero that can grab fight. An empty hero list, or one where no hero
	/// can fight, shows prompt 3441 and returns false.
	/// </summary>
	private bool HeroesHasGrabPoint()
	{
		for (int t_i = 0; t_i < HeroList.Count; t_i++)
		{
			HeroListItem t_item = (HeroListItem)HeroList.GetItem(t_i);
			if (t_item.CanGrabFight())
			{
				return true;
			}
		}

		Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(3441, UILabel.UIColorType.NothingColor);
		return false;
	}

	public void RefreshGrabList()
	{
		if (m_guardParentShow)
		{
			SwitchPanel(false);
		}

		GrabOwnHeroesList.ClearList();
		GrabOtherHeroesList.ClearList();

		// The sum is reset before the new opponent heroes are added up.
		m_currGrabHeroesCombat = 0;

		GS2C_GuardGrab t_entry = Singleton<GameDataManager>.Instance.GetServerData<GS2C_GuardGrab>();
		foreach (proto.Hero t_hero in t_entry.FightHeroes)
		{
			FightHeroItem t_newItem = (FightHeroItem)GameObject.Instantiate(Singleton<Globals>.Instance.MEffectManager.FightHeroItemPrefab);
			t_newItem.HeroData = GameDataManager.ConvertServerToClient<pdata.Hero>(t_hero);
			// HP and AP text is hidden on opponent heroes.
			t_newItem.HeaderSlot.HPText.gameObject.SetActive(false);
			t_newItem.HeaderSlot.APText.gameObject.SetActive(false);
			m_currGrabHeroesCombat += t_newItem.HeroData.Combat;
			GrabOtherHeroesList.AddItem(t_newItem);
		}
		GrabOtherHeroesList.ArrageItems();

		RefreshGrabInfoText();
		if (t_entry.ClearExceptPid)
		{
			m_grabExceptPid.Clear();
		}
		// The current opponent is recorded so the next search request can skip it.
		m_grabExceptPid.Add(t_entry.PlayerId);

		ClearFightHeroes();
	}

	/// <summary>
	/// A total Combat of 0 (no fight heroes picked) is shown as "--", and so is an empty union
	/// name. The title is refreshed because the picked-hero count may have changed.
	/// </summary>
	private void RefreshGrabInfoText()
	{
		int t_combat = 0;
		foreach (HeroListItem t_item in FightHeroes)
		{
			t_combat += t_item.HeroData.Combat;
		}
		GS2C_GuardGrab t_entry = Singleton<GameDataManager>.Instance.GetServerData<GS2C_GuardGrab>();
		CopyConfig t_grabCopyConfig = ConfigBase.GetConfig<CopyConfig>(Singleton<Globals>.Instance.CurrCityCastleId);

		string t_combatText = (t_combat == 0 ? "--" : t_combat.ToString());
		string t_unionName = (string.IsNullOrEmpty(t_entry.PlayerUnionName) ? "--" : t_entry.PlayerUnionName);
		GrabInfoText.SetText(LocalText.GetString(3416, new object[] { t_entry.PlayerName, t_unionName, m_currGrabHeroesCombat, t_combatText, FightHeroes.Count, m_guardInfo.MaxGuardHero, t_entry.GrabHonor, t_entry.GrabFeat, t_grabCopyConfig.GrabSearch }), true);

		RefreshTitle();
	}

	/// <summary>
	/// Counts the castles with at least one guard, and the guards on the current castle, for the
	/// info text.
	/// </summary>
	private void RefreshGuardInfoText()
	{
		int t_guardNum = 0;
		int t_currCopyGuardNum = 0;
		PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
		foreach (pdata.CopyCompleteAttr t_attr in t_entry.CopyList )
		{
			if (t_attr.GuardHeroes.Count > 0)
			{
				t_guardNum++;
			}

			if (t_attr.Id == Singleton<Globals>.Instance.CurrCityCastleId)
			{
				t_currCopyGuardNum = t_attr.GuardHeroes.Count;
			}
		}

		// The allowed number of guarded castles is looked up by the number of copies in CopyList
		// and clamped to the array's last entry. For example, 5 copies and an array of length 3
		// use index 2.
		int t_index = t_entry.CopyList.Count;
		if (t_index >= t_entry.GuardCityNumberArray.Count) t_index = t_entry.GuardCityNumberArray.Count - 1;

		int t_maxGuardCopyNum = t_entry.GuardCityNumberArray[t_index];
		CopyConfig t_grabCopyConfig = ConfigBase.GetConfig<CopyConfig>(Singleton<Globals>.Instance.CurrCityCastleId);

		GS2C_NPCClick t_enterNet = Singleton<GameDataManager>.Instance.GetServerData<GS2C_NPCClick>();
		string t_info = LocalText.GetString(3411, new object[] {
			t_guardNum,
			t_maxGuardCopyNum,
			t_currCopyGuardNum,
			m_guardInfo.MaxGuardHero,
			t_enterNet.OtherPlayers,
			m_guardInfo.HonorPerMinute.ToString("F1"),
			m_guardInfo.HonorMax.ToString("F0"),
			m_guardInfo.FeatMinTotalLevel,
			m_guardInfo.FeatPerMinute.ToString("F1"),
			m_guardInfo.FeatMax.ToString("F0"),
			t_grabCopyConfig.GrabSearch,
			t_enterNet.OtherGrabPlayers
			});
		GuardInfoText.SetText(t_info, true);
	}

	private void SwitchPanel(bool _guardOrGrab)
	{
		// Does nothing when the requested panel is already shown. It also does nothing while
		// GuardInfoParent still has an iTween component, meaning a previous slide is still
		// running.
		if (m_guardParentShow != _guardOrGrab)
		{
			if (GuardInfoParent.GetComponent<iTween>() == null)
			{
				m_guardParentShow = _guardOrGrab;

				// The two panels trade places over one second: the shown one moves to the origin
				// and the other moves to x = 587.
				if (m_guardParentShow)
				{
					iTween.MoveTo(GuardInfoParent, Vector3.zero, 1.0f);
					iTween.MoveTo(GrabInfoParent, new Vector3(587.0f, 0.0f, 0.0f), 1.0f);
					GrabBtnParent.SetActive(false);
					GuardBtnParent.SetActive(true);
				}
				else
				{
					iTween.MoveTo(GuardInfoParent, new Vector3(587.0f, 0.0f, 0.0f), 1.0f);
					iTween.MoveTo(GrabInfoParent, Vector3.zero, 1.0f);
					GrabBtnParent.SetActive(true);
					GuardBtnParent.SetActive(false);
				}

				RefreshTitle();

				// Going back to the guard panel drops any heroes picked for a grab fight.
				if (m_guardParentShow)
				{
					ClearFightHeroes();
				}

				RefreshHeroHeaderText();
			}
		}
	}

	private void RefreshHeroHeaderText()
	{
		for (int t_i = 0; t_i < HeroList.Count; t_i++)
		{
			HeroListItem t_item = (HeroListItem)HeroList.GetItem(t_i);
			// The grab timer is enabled on every hero item, but the guard time is shown only on
			// the guard panel.
			t_item.EnableGrabTimer = true;
			t_item.RefreshGrabTime();

			if (m_guardParentShow)
			{
				t_item.EnableGuardTimeShow = true;
				t_item.RefreshGuardTime();
			}
			else
			{
				t_item.EnableGuardTimeShow = false;
			}
		}
	}

	void GuardListItemSelectedChanged(UIListItem _item)
	{
		// Selecting a guard list entry clears the hero list selection. BtnEvent prefers
		// SelectedHeroItem over the guard list selection, so only one selection may be active at a
		// time.
		if (_item != null && _item.Selected)
		{
			SetGuardBtnText(_item);
			ClearSelectedHeroItem();
		}
	}

	void GrabOwnHeroesListSelectedEvent(UIListItem _item)
	{
		if (_item != null && _item.Selected)
		{
			// Tapping a picked hero in the grab panel removes it from the fight heroes.
			RemoveFightHeroes((pdata.Hero)_item.Data);
		}
	}

	// 守卫成功返回true，失败返回false
	private bool CanGuardThisCity(int _guardCopyId)
	{
		// Only castles other than the target are counted, so re-guarding a castle already guarded
		// does not count it twice.
		int t_currGuardNum = 0;
		PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
		foreach (pdata.CopyCompleteAttr t_attr in t_entry.CopyList )
		{
			if (t_attr.Id != _guardCopyId)
			{
				if (t_attr.GuardHeroes.Count > 0)
				{
					t_currGuardNum++;
				}
			}
		}

		int t_index = t_entry.CopyList.Count;
		if (t_index < 0) t_index = 0;
		if (t_index >= t_entry.GuardCityNumberArray.Count) t_index = t_entry.GuardCityNumberArray.Count - 1;

		int t_allowNum = t_entry.GuardCityNumberArray[t_index];
		// When the limit is reached, the code searches forward for the first larger allowance. If
		// one exists and the sorted copy list is long enough, the prompt names the copy config one
		// index before it. If none exists, prompt 3421 is shown. Both cases return false. Example:
		// array [1,1,2], 1 copy and one other castle guarded gives allowance 1; index 2 holds 2,
		// so the prompt names sorted config 1.
		if (t_currGuardNum >= t_allowNum)
		{
			int t_nextIndex = t_index;
			for (; t_nextIndex < t_entry.GuardCityNumberArray.Count; t_nextIndex++)
			{
				if (t_allowNum < t_entry.GuardCityNumberArray[t_nextIndex])
				{
					List<CopyConfig> t_list = ConfigBase.GetSortedCopyConfigList();
					if (t_nextIndex < t_list.Count)
					{
						CopyConfig t_config = t_list[t_nextIndex - 1];
						Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(3410, new object[] { t_config.GetFullName() }), UILabel.UIColorType.NothingColor);
					}
					break;
				}
			}

			if (t_nextIndex >= t_entry.GuardCityNumberArray.Count)
			{
				Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(3421, UILabel.UIColorType.NothingColor);
			}


			return false;
		}

		return true;
	}

	public void BtnEvent(GameObject _btn)
	{
		if (_btn == GuardBtn.gameObject)
		{
			// A hero picked in the hero list takes priority over one selected in the guard list.
			FightHeroItem t_selectItem = SelectedHeroItem;
			if (t_selectItem == null)
			{
				t_selectItem = (FightHeroItem)GuardHeroList.SelectedItem;
			}
			if (t_selectItem != null)
			{
				// The cooldown is checked before anything else, so both posting and withdrawing a
				// guard are blocked until GuardHeroCDTime has passed since the hero's GuardTime.
				int t_period = Singleton<Globals>.Instance.MStart.GetServerGMTTime() - t_selectItem.HeroData.GuardTime;
				if (t_period < GuardHeroCDTime)
				{
					t_selectItem.HeaderSlot.FlashIdleText();
					Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(3419, UILabel.UIColorType.NothingColor);
				}
				else if (IsGuardHero(t_selectItem.HeroData.Id, true) || IsGuardHero(t_selectItem.HeroData.Id, false))
				{
					PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
					// The interval is divided by 3600 with integer division, so 5400 is shown as
					// 1.
					string t_msgInfo = LocalText.GetString(3435, new object[] { t_entry.GuardChangeInterval / 3600 });

					GUIDialog.PopupYesNoDialog(t_msgInfo, delegate()
					                           {
						Singleton<NetSender>.Instance.Request_C2GS_GuardHero(Singleton<Globals>.Instance.CurrCityCastleId, t_selectItem.HeroData.Id, false);
					});
				}
				else
				{
					// Posting a new guard must pass the guarded-castle limit first, then this
					// castle's MaxGuardHero.
					if (!CanGuardThisCity(Singleton<Globals>.Instance.CurrCityCastleId)) return;

					if (m_currGuardHeroNum >= m_guardInfo.MaxGuardHero)
					{
						Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(3405, UILabel.UIColorType.NothingColor);
					}
					else
					{
						Singleton<NetSender>.Instance.Request_C2GS_GuardHero(Singleton<Globals>.Instance.CurrCityCastleId, t_selectItem.HeroData.Id, true);
					}
				}
			}
		}
		else if (_btn == GuardGrabPlayersBtn.gameObject)
		{
			// Searching for players requires a guard on this castle; the Next button skips that
			// check.
			if (!Singleton<GameDataManager>.Instance.HasGuardThisCopy(Singleton<Globals>.Instance.CurrCityCastleId))
			{
				Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(3422, UILabel.UIColorType.NothingColor);
				return;
			}

			if (!HeroesHasGrabPoint()) return;

			Singleton<NetSender>.Instance.Request_C2GS_GuardGrab(Singleton<Globals>.Instance.CurrCityCastleId, m_grabExceptPid);
		}
		else if (_btn == GrabNextBtn.gameObject)
		{
			if (!HeroesHasGrabPoint()) return;

			Singleton<NetSender>.Instance.Request_C2GS_GuardGrab(Singleton<Globals>.Instance.CurrCityCastleId, m_grabExceptPid);
		}
		else if (_btn == GrabReturnBtn.gameObject)
		{
			SwitchPanel(true);
		}
		else if (_btn == GrabFightBtn.gameObject)
		{
			if(FightHeroes.Count <= 0)
			{
				Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(3418, UILabel.UIColorType.NothingColor);
				return;
			}
			GS2C_GuardGrab t_grabEntry = Singleton<GameDataManager>.Instance.GetServerData<GS2C_GuardGrab>();
			// The fight targets the PlayerId from the latest grab search data, using the picked
			// FightHeroes.
			Singleton<NetSender>.Instance.Request_C2GS_GuardGrabStart(t_grabEntry.PlayerId, FightHeroes, Singleton<Globals>.Instance.CurrCityCastleId);
		}
	}

	public override void Close()
	{
		base.Close();

		// Pairs with the CameraMove call in Awake.
		m_npcCameraMove.WindowClose();
	}

	/// <summary>
	/// With _thisCopy true, only the current castle's guards are searched; with false, every other
	/// castle's guards are searched.
	/// </summary>
	private bool IsGuardHero(string _heroId, bool _thisCopy)
	{
		PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
		foreach (pdata.CopyCompleteAttr t_attr in t_entry.CopyList)
		{
			bool t_needCheck = false;
			if (_thisCopy)
			{
				if (t_attr.Id == Singleton<Globals>.Instance.CurrCityCastleId)
				{
					t_needCheck = true;
				}
			}
			else
			{
				if ( t_attr.Id != Singleton<Globals>.Instance.CurrCityCastleId)
				{
					t_needCheck = true;
				}
			}
			if (t_needCheck)
			{
				foreach (string t_id in t_attr.GuardHeroes)
				{
					if (t_id.Equals(_heroId))
					{
						return true;
					}
				}
			}
		}

		return false;
	}

	protected override void AddFightHeroItem(HeroListItem _item)
	{
		// Heroes can only be picked while the grab panel is shown. On the guard panel, taps add
		// nothing here.
		if (!m_guardParentShow)
		{
			if (FightHeroes.Contains(_item))
			{
				return;
			}

			// Picks are rejected if the hero is already picked, if the pick count has reached
			// MaxGuardHero, or if CanGrabFight is false (the idle text flashes).
			if (FightHeroes.Count >= m_guardInfo.MaxGuardHero)
			{
				Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(3417, UILabel.UIColorType.NothingColor);
				return;
			}

			if (!_item.CanGrabFight())
			{
				_item.HeaderSlot.FlashIdleText();
				Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(3423, UILabel.UIColorType.NothingColor);
				return;
			}

			base.AddFightHeroItem(_item);

			RefreshGrabInfoText();
		}
	}

	protected override void RemoveFightHeroes(pdata.Hero _h)
	{
		base.RemoveFightHeroes(_h);
		// Refreshed after removal so the picked Combat total and count stay current.
		RefreshGrabInfoText();
	}

	protected override void HeroItemTappedEvent(HeroListItem _item)
	{
		SetGuardBtnText(_item);
		// Clears the guard list selection, mirroring GuardListItemSelectedChanged.
		GuardHeroList.SelectedItem = null;
	}

	private void SetGuardBtnText(UIListItem _item)
	{
		FightHeroItem t_item = (FightHeroItem)_item;
		bool t_thisCopy = IsGuardHero(t_item.HeroData.Id, true);
		bool t_otherCopy = IsGuardHero(t_item.HeroData.Id, false);
		int t_strId;
		// Text 3402 is used when the hero guards any castle (the button then withdraws it),
		// otherwise 3401. This matches the branches in BtnEvent.
		if (t_thisCopy || t_otherCopy)
		{
			t_strId = 3402;
		}
		else
		{
			t_strId = 3401;
		}
		GUIManager.SetText(GuardBtn, t_strId);
		GuardBtn.gameObject.SetActive(true);
	}
}
