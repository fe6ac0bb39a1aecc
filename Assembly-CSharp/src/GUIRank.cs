/*
 * Drives a rank window with tab pages: 0 Arena, 1 Elite, 2 Combat and 3 Union. PageBtnsEvent
 * either redraws a page from the cached server response or requests it. The public RefreshRank
 * overload that takes a response builds the list, caches the response in m_requestedPage and
 * selects the matching tab. Tapping an Arena, Elite or Union row opens ArenaContextMenu. Its
 * button then either opens the union detail or sends an arena check for the stored row.
 */
using UnityEngine;
using System.Text;

public class ArenaContextMenu : PopupMenu
{
	public UILabel Name;
	public UILabel UnionName;
	public UIButton ChallengeBtn;
	public UISprite BGSprite;
	public UILabel UnionNote;

	/// <summary>
	/// The row the menu was last opened for. GUIRank's button handler reads it through RankData
	/// after the menu closes.
	/// </summary>
	proto.GS2C_Rank.RankValue m_data;
	public proto.GS2C_Rank.RankValue RankData { get { return m_data; } }

	string m_ownPid = null;
	string OwnPid
	{
		get
		{
			// The local player's pid is looked up once, on the first read, and then reused.
			if (m_ownPid == null)
			{
				pdata.PlayerEntry ownEntry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
				m_ownPid = ownEntry.Pid;
			}
			return m_ownPid;
		}
	}
	//------------------------------------------------------------------------
	public void ShowMenu(proto.GS2C_Rank.RankValue _data, proto.RankType _type)
	{
		m_data = _data;

		Name.color = UILabel.GetVipColor(_data.Vip);
		Name.text = _data.Name;
		// Only Arena and Elite rows show a union line and a challenge label, and the button is
		// disabled on the player's own row. Any other type, such as Union, blanks the union name
		// and keeps the button enabled.
		if (_type == proto.RankType.Arena||_type == proto.RankType.Elite)
		{
			UnionName.text = LocalText.GetString(2064, string.IsNullOrEmpty(_data.UnionId) ? "--" : _data.UnionName);
			pdata.PlayerEntry entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
			// The union note is shown only when the local player is in a union.
			if (string.IsNullOrEmpty(entry.UnionId))
			{
				UnionNote.gameObject.SetActive(false);
			}
			else
			{
				UnionNote.gameObject.SetActive(true);
			}
			if (_type == proto.RankType.Arena)
			{
				GUIManager.SetText(ChallengeBtn, 2024);
			}
			else if (_type == proto.RankType.Elite)
			{
				GUIManager.SetText(ChallengeBtn, 2026);
			}
			if (m_data.Pid.Equals(OwnPid))
			{
				ChallengeBtn.isEnabled = false;
			}
			else
			{
				ChallengeBtn.isEnabled = true;
			}
		}
		else
		{
			UnionName.text = string.Empty;
			UnionNote.gameObject.SetActive(false);
			GUIManager.SetText(ChallengeBtn, 6006);
			ChallengeBtn.isEnabled = true;
		}

		Popup(-10000, -10000);

	}
}
public class ArenaListItem : RankListItem
{
	public UILabel Value2;
	public UILabel Value4;

	public override void SetRankValue(int _index, proto.GS2C_Rank.RankValue _value, proto.RankType _type, pdata.PlayerEntry _entry)
	{
		// The base fills the shared labels first; the code below then overwrites Name, Value and
		// Value1 for arena and elite rows.
		base.SetRankValue(_index, _value, _type, _entry);

		if (_type == proto.RankType.Arena)
		{
			// A leading "*" marks players the local player has already attacked.
			if (_entry.ArenaData.Attacked.Contains(_value.Pid))
			{
				Name.text = "*" + Name.text;
			}

			int nowAttackNum = _value.Value2;
			// On the player's own row, the local AttackedNum replaces the server's Value2.
			if (_entry.Pid.Equals(_value.Pid))
			{
				nowAttackNum = _entry.ArenaData.AttackedNum;
			}

			// Shows the attacks left, clamped at zero. With a daily maximum of 5, 3 used gives
			// "2/5" and 7 used gives "0/5".
			int canFightNum = _entry.ArenaMaxAttackNumADay - nowAttackNum;
			if (canFightNum < 0) canFightNum = 0;

			Value2.text = canFightNum.ToString() + "/" + _entry.ArenaMaxAttackNumADay;
			// Value1 shows Value3 only when it is positive and the player has not been attacked
			// yet; otherwise it shows "--".
			if (_value.Value3 > 0)
			{
				if (_entry.ArenaData.Attacked.Contains(_value.Pid))
				{
					Value1.text = "--";
				}
				else
				{
					Value1.text = _value.Value3.ToString();
				}
			}
			else
			{
				Value1.text = "--";
			}
			Value4.text = _value.Value4.ToString();
		}
		else if (_type == proto.RankType.Elite)
		{
			// A Value of 1 shows "A" and any other value shows "B".
			Value.text = _value.Value == 1 ? "A" : "B";
			Value2.text = _value.Value2.ToString();
			Value4.text = string.Empty;
		}
		
	}
}
//////////////////////////////////////////////////////////////
public class GUIRank : GUIWindowForm
{
	public UIRadioButton[] PageBtns;
	/// <summary>
	/// Cache of the last response per page, indexed like PageBtns. RefreshRank writes slot 3 and
	/// BtnsEvent reads PageBtns[3], so at least four page buttons are required.
	/// </summary>
	proto.GS2C_Rank[] m_requestedPage;

	public RankListItem RankListItemPrefab;
	public ArenaListItem ArenaListItemPrefab;
	public UnionRankItem UnionRankItemPrefab;

	public UIScrollList MainList;
	public GameObject[] Tiles;

	//战力总排行榜
	public UILabel MyInfoText;
	public GameObject CombatInfoPanel;

	//阵型
	public UIButton ArenaLineupBtn;

	public UILabel NoArenaText;

	public ArenaContextMenu PopupMenu;

	public UnionListDetail UnionDetail;

	//==============================================================================
	//	普通排行	
	//==============================================================================
	public override void Awake()
	{
		base.Awake();

		
		// The cache is allocated before the first PageBtnsEvent call below, which reads it.
		m_requestedPage = new proto.GS2C_Rank[PageBtns.Length];
		for (int i = 0; i < PageBtns.Length; i++)
		{
			PageBtns[i].Selected = i == 0;
			PageBtns[i].SetClickSelectedChangeEvent(PageBtnsEvent);
		}

		// Loads page 0 at startup, because only the first button was marked selected.
		PageBtnsEvent(PageBtns[0]);
		CombatInfoPanel.SetActive(false);

		UIEventListener.Get(ArenaLineupBtn.gameObject).onClick = BtnsEvent;
		UIEventListener.Get(PopupMenu.ChallengeBtn.gameObject).onClick = BtnsEvent;

		MainList.SetSelectChangeEvent(RankListItemTappedEvent, false);


		pdata.PlayerEntry entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
		// The combat summary text is built from local data here in Awake.
		StringBuilder sb = new StringBuilder(LocalText.GetString(2010) + "\n");
		sb.Append(LocalText.GetString(2012)).Append(":").Append(entry.Combat4H).Append("/").Append(entry.TotalCombat)
			.Append("\n").Append(LocalText.GetString(2002)).Append(":").Append(entry.Heroes.Count);
		MyInfoText.text = sb.ToString();

		PopupMenu.gameObject.SetActive(false);
	}

	void PageBtnsEvent(UIRadioButton _btn)
	{
		for (int i = 0; i < PageBtns.Length; i++)
		{
			if (_btn == PageBtns[i])
			{
				// A cached response is redrawn at once; otherwise a request is sent, and the list
				// fills only when the response is passed to RefreshRank.
				switch (i)
				{
				case 0:
					pdata.PlayerEntry entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
					// The arena page needs the player to be in an arena group; without one, the
					// list is cleared and the notice is shown.
					if (entry.ArenaData.Groups > 0)
					{
						NoArenaText.gameObject.SetActive(false);
						if (m_requestedPage[i] != null)
							RefreshRank(m_requestedPage[i]);
						else
							Singleton<NetSender>.Instance.Request_C2GS_Rank(proto.RankType.Arena);
					}
					else
					{
						MainList.ClearList(true);
						NoArenaText.gameObject.SetActive(true);
					}
					break;
				case 1:
					NoArenaText.gameObject.SetActive(false);
					if (m_requestedPage[i] != null)
						RefreshRank(m_requestedPage[i]);
					else
						Singleton<NetSender>.Instance.Request_C2GS_Rank(proto.RankType.Elite);
					break;
				// Index 2 requests Combat, and any higher index requests Union.
				default:
					NoArenaText.gameObject.SetActive(false);
					if (m_requestedPage[i] != null)
						RefreshRank(m_requestedPage[i]);
					else
						Singleton<NetSender>.Instance.Request_C2GS_Rank(i==2?proto.RankType.Combat:proto.RankType.Union);
					break;
				}
			}
		
		}
	}
	void BtnsEvent(GameObject _btn)
	{
		if (_btn == ArenaLineupBtn.gameObject)
		{
			pdata.PlayerEntry entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
			// A player with no arena group gets prompt 2017 and no lineup window.
			if (entry.ArenaData.Groups == 0)
			{
				Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(2017, UILabel.UIColorType.NothingColor, 3.0f);
				return;
			}
			Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIArena>(delegate(GUIArena _arena)
			{
				_arena.SetLineupOrChallenge(true);
			});
		}
		else if(_btn==PopupMenu.ChallengeBtn.gameObject)
		{
			PopupMenu.gameObject.SetActive(false);
			// On the Union page, row fields are repacked as union data: Pid becomes the union id,
			// UnionName the note and Value3 the member count.
			if (PageBtns[3].Selected)
			{
				proto.UnionListData data = new proto.UnionListData();
				data.Name = PopupMenu.RankData.Name;
				data.UnionId = PopupMenu.RankData.Pid;
				data.PubNote = PopupMenu.RankData.UnionName;
				data.MemberNum = PopupMenu.RankData.Value3;
				UnionDetail.Show(data);
				return;
			}

            // The flag is true when the Arena page is selected and false for Elite.
            Singleton<NetSender>.Instance.Request_C2GS_ArenaCheck(PopupMenu.RankData.Pid,PageBtns[0].Selected? true:false);
		}
	}

	/////////////////////////////////////////////////////////////////////////////////////
	public void RefreshRank(proto.RankType _pageType)
	{
		// Redraws from the cache, so that page's response must already be stored.
		for (int i = 0; i < m_requestedPage.Length; i++)
		{
			if (
				(_pageType == proto.RankType.Arena && i == 0)
			|| (_pageType == proto.RankType.Elite && i == 1)
			|| (_pageType == proto.RankType.Combat && i == 2)
			|| (_pageType == proto.RankType.Union && i == 3)
			)
			{
				RefreshRank(m_requestedPage[i]);
				break;
			}
		}
	}

	public void RefreshRank(proto.GS2C_Rank _rank)
	{
		// Only the header tile matching the response type stays active.
		MainList.ClearList(true);
		for (int i = 0; i < Tiles.Length; i++)
		{
			if (
				(_rank.Type == proto.RankType.Arena && i == 0)
			|| (_rank.Type == proto.RankType.Elite && i == 1)
			|| (_rank.Type == proto.RankType.Combat && i == 2)
			|| (_rank.Type == proto.RankType.Union && i == 3)
			)
			{
				Tiles[i].SetActive(true);
			}
			else
			{
				Tiles[i].SetActive(false);
			}
		}

		pdata.PlayerEntry entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();

		int scrollPos = -1;
		for (int i = 0; i < _rank.Values.Count; i++)
		{
			proto.GS2C_Rank.RankValue data = _rank.Values[i];

			RankListItem item = null;
			// Combat uses the plain item, Union uses UnionRankItem, and Arena and Elite use
			// ArenaListItem.
			if (_rank.Type == proto.RankType.Combat)
				item = (RankListItem)Instantiate(RankListItemPrefab);
			else if(_rank.Type == proto.RankType.Union)
				item = (RankListItem)Instantiate(UnionRankItemPrefab);
			else
				item = (ArenaListItem)Instantiate(ArenaListItemPrefab);

			item.SetRankValue(i, data, _rank.Type, entry);
			// Union rows carry the union id in Pid, so they are matched against the player's
			// union; other rows are matched against the player's pid. The last match wins.
			if (_rank.Type == proto.RankType.Union
				? (!string.IsNullOrEmpty(entry.UnionId) && entry.UnionId.Equals(data.Pid))
				: entry.Pid.Equals(data.Pid))
			{
				scrollPos = i;
			}
			MainList.AddItem(item, -1);
		}
		MainList.ArrageItems(false, true);
		// The scroll position stays -1 when no row belongs to the player.
		MainList.FlashListItem(scrollPos);
		// Shows prompt 2011 when the player is missing from a non-empty list, except on the Arena
		// page.
		if (scrollPos == -1 && _rank.Type != proto.RankType.Arena && MainList.Count > 0)
		{
			Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(2011, UILabel.UIColorType.NothingColor, 3.0f);
		}
		// Any type other than Arena, Elite or Combat maps to page 3.
		int page = 0;
		if (_rank.Type == proto.RankType.Arena)
		{
			page = 0;
		}
		else if (_rank.Type == proto.RankType.Elite)
		{
			page = 1;
		}
		else if (_rank.Type == proto.RankType.Combat)
		{
			page = 2;
		}
		else
		{
			page = 3;
		}

		m_requestedPage[page] = _rank;
		// Selecting the tab here keeps the tabs in step with a response that arrives without a
		// click.
		PageBtns[page].Selected = true;

		// The combat summary replaces the lineup button only on the Combat page.
		if (_rank.Type == proto.RankType.Combat)
		{
			CombatInfoPanel.SetActive(true);
			ArenaLineupBtn.gameObject.SetActive(false);
		}
		else
		{
			CombatInfoPanel.SetActive(false);
			ArenaLineupBtn.gameObject.SetActive(true);
		}
	}

	void RankListItemTappedEvent(UIListItem _item)
	{
		if (_item != null)
		{
			RankListItem item = (RankListItem)_item;
			// Combat rows open no menu.
			if (item.Type == proto.RankType.Arena || item.Type == proto.RankType.Elite || item.Type == proto.RankType.Union)
			{
				PopupMenu.ShowMenu(item.RankValue, item.Type);
			}
		}
	}

}
public class RankListItem : UIListItem
{
	public UILabel Rank;
	public UILabel Name;
	public UILabel Value;
	public UILabel Value1;

	proto.RankType m_type;
	public proto.RankType Type { get { return m_type; } }
	/// <summary>
	/// Casts Data back, so it is valid only after SetRankValue has stored the row.
	/// </summary>
	public proto.GS2C_Rank.RankValue RankValue { get { return (proto.GS2C_Rank.RankValue)Data; } }

	public virtual void SetRankValue(int _index, proto.GS2C_Rank.RankValue _value, proto.RankType _type, pdata.PlayerEntry _entry)
	{
		m_type = _type;
		Data = _value;

		// Rows from the player's own union get a colored "@" tag before the rank.
		if (!string.IsNullOrEmpty(_entry.UnionId) && _entry.UnionId.Equals(_value.UnionId))
		{
			Rank.text = UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor9H) + "@[-]" + _value.Rank.ToString();
		}
		else
		{
			Rank.text = _value.Rank.ToString();
		}
		Name.color = UILabel.GetVipColor(_value.Vip);
		Name.text = _value.Name.ToString();
		Value.text = _value.Value.ToString();
		Value1.text = _value.Value1.ToString();
	}
}
//=========================
