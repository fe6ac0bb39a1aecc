/*
 * Drives the recharge window, which has three stacked panels: the main list of recharge offers, a
 * repeat panel of daily share-and-receive entries, and a VIP panel that browses the perks of each
 * VIP level. Awake gathers the child items, wires every click to one dispatcher, fills the panels
 * from the client PlayerEntry, hides the two secondary panels and plays the main panel's open
 * animation. Clicking a background closes its own panel. The VIP arrow buttons step m_currVIP
 * through RefreshVIPNote. EndRechargeConfirm animates a purchased coin icon toward the main
 * window's gold icon, and only then shows the reward prompts.
 */
using UnityEngine;

public class GUIDaily : GUIWindow
{
	public UIPanel MainPanel;
	public GameObject MainInfoPanel;
	public GameObject Background;

	public UIPanel RepeatMainPanel;
	public GameObject RepeatMainInfoPanel;
	public GameObject RepeatBackground;

	public UIButton CheckVIPBtn;
	public UIPanel VIPMainPanel;
	public GameObject VIPMainInfoPanel;
	public GameObject VIPBackground;
	public UILabel VIPProgressText;
	public UILabel VIPNoteTitle;
	public ScrollTextArea VIPNote;
	public UIButton VIPLeftBtn;
	public UIButton VIPRightBtn;
	private int m_currVIP;

#region Init UI
	/// <summary>
	/// Found through GetComponentsInChildren including inactive children, so their order follows
	/// the hierarchy; RefreshDaily and the animations address specific positions, such as slot 5.
	/// </summary>
	private RechargeItem[] RechargeItems;
	private DailyRecvItem[] RepeatDailyRecvItems;
	/// <summary>
	/// Matched by position: the i-th DailyRecvItem opens a share URL with the i-th entry as its s
	/// parameter.
	/// </summary>
	private static readonly string[] RepeatDailyType = { "fb", "tw", "gp", "sina", "qq" };
	/**
	 * 初始化充值相关信息的布局
	 */
	public override void Awake()
	{
		// The handlers must be wired before RefreshDaily assigns RechargeIdx, because the main
		// panel is the only one left visible and it starts its open animation at the end.
		base.Awake();

		RechargeItems = MainInfoPanel.GetComponentsInChildren<RechargeItem>(true);
		RepeatDailyRecvItems = RepeatMainInfoPanel.GetComponentsInChildren<DailyRecvItem>(true);

		UIEventListener.Get(Background.gameObject).onClick = ClickEvt;
		UIEventListener.Get(RepeatBackground.gameObject).onClick = ClickEvt;
		UIEventListener.Get(VIPBackground.gameObject).onClick = ClickEvt;
		UIEventListener.Get(CheckVIPBtn.gameObject).onClick = ClickEvt;
		UIEventListener.Get(VIPLeftBtn.gameObject).onClick = ClickEvt;
		UIEventListener.Get(VIPRightBtn.gameObject).onClick = ClickEvt;
		foreach (RechargeItem item in RechargeItems)
		{
			item.ItemClickEvent = RechargeItemsEvent;
		}
		foreach (DailyRecvItem item in RepeatDailyRecvItems)
		{
			item.ItemClickEvent = RepeatDailyRecvItemsEvent;
		}
		RefreshDaily();
		RefreshVIP();
		RepeatMainPanel.gameObject.SetActive(false);
		VIPMainPanel.gameObject.SetActive(false);
		MainInfoScaleAnimation(true);
	}
#endregion

#region ButtonEvent
	/**
	 * 界面的点击事件 - 点了就关闭窗体(按钮事件处理)
	 */
	private void ClickEvt(GameObject _bg)
	{
		// Every button and background shares this handler, which tells the sender apart by
		// comparing GameObjects.
		if (Background.gameObject == _bg)
		{
			MainInfoScaleAnimation(false);
		}
		else if (RepeatBackground.gameObject == _bg)
		{
			RepeatInfoScaleAnimation(false);
		}
		else if (VIPBackground.gameObject == _bg)
		{
			VIPInfoScaleAnimation(false);
		}
		else if (CheckVIPBtn.gameObject == _bg)
		{
			VIPInfoScaleAnimation(true);
		}
		else if (_bg == VIPLeftBtn.gameObject)
		{
			// RefreshVIPNote hides this button at VIP 0, so the step down does not go below zero.
			RefreshVIPNote(Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>(), m_currVIP - 1);
		}
		else if (_bg == VIPRightBtn.gameObject)
		{
			RefreshVIPNote(Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>(), m_currVIP + 1);
		}
	}
	/**
	 * 点击充值按钮
	 */
	private void RechargeItemsEvent(GameObject _go)
	{
		RechargeItem ri = _go.GetComponent<RechargeItem>();
		// The "more" slot carries a negative index and opens the repeat panel instead of starting
		// a purchase.
		if (ri.RechargeIdx >= 0)
		{
			Singleton<Globals>.Instance.MNativeProxy.RechargeGold(ri.RechargeIdx);
		}
		else
		{
			RepeatInfoScaleAnimation(true);
		}
	}
	/**
	 * 点击每日领取列表
	 * 拉起对应的网站
	 */
	private void RepeatDailyRecvItemsEvent(GameObject _go)
	{
		// The position of the clicked item in the array decides which share type is opened.
		for (int i = 0; i < RepeatDailyRecvItems.Length; i++)
		{
			if (_go == RepeatDailyRecvItems[i].gameObject)
			{
				if (RepeatDailyRecvItems[i].CanRecv() == false)
				{
					Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(3207, UILabel.UIColorType.NothingColor);
					return;
				}
				string url = GameConst.AnswerWebURL + "&t=share&s=" + RepeatDailyType[i]
					+ "&plat=" + Singleton<Globals>.Instance.MNativeProxy.GetPlatformString();
				Singleton<Globals>.Instance.MNativeProxy.OpenNativeUrl(url);
				break;
			}
		}
	}
#endregion

#region Animation
	/// <summary>
	/// 重复充值界面弹出动画
	/// </summary>
	/// <param name="_start"></param>
	private void RepeatInfoScaleAnimation(bool _start)
	{
		// The repeat panel pops out from recharge slot 5, the "more" entry, whose screen position
		// becomes the animation anchor.
		Vector3 anchorPos = ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(RechargeItems[5]));
		ScaleAnimation(_start, RepeatMainInfoPanel.gameObject, RepeatMainPanel, anchorPos, false);
	}
	/// <summary>
	/// 这个才是真正的充值界面弹出动画
	/// </summary>
	/// <param name="_start"></param>
	private void MainInfoScaleAnimation(bool _start)
	{
		GUIMain _guiMain = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
		// The main panel is anchored on the gold text of GUIMain, so that window must already
		// exist when this one opens or closes.
		Vector3 anchorPos = ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(_guiMain.GoldText));
		ScaleAnimation(_start, MainInfoPanel.gameObject, MainPanel, anchorPos, true);
	}
	private void VIPInfoScaleAnimation(bool _start)
	{
		ScaleAnimation(_start, VIPMainInfoPanel.gameObject, VIPMainPanel, Vector3.zero, false);
	}
#endregion

#region UI Data
	/// <summary>
	/// 刷新每日领取表
	/// </summary>
	public void RefreshDaily()
	{
		// Slot i is given recharge index i, one per configured dollar value; slot 5 is then set to
		// -1, so the panel needs at least six items.
		for (int i = 0; i < NativeProxy.RechargeDollarValues.Length; i++)
		{
			RechargeItems[i].RechargeIdx = i;
		}
		RechargeItems[5].RechargeIdx = -1;
		
		// 每日领取配置表
		pdata.PlayerEntry entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
		foreach (var info in entry.DailyList)
		{
			// Any entry whose Idx has no matching item is skipped.
			if (info.Idx < RepeatDailyRecvItems.Length)
			{
				RepeatDailyRecvItems[info.Idx].DailyData = info;
			}
		}
	}
	/// 初始化VIP界面
	private string GetVIPDesc(pdata.PlayerEntry _entry, int _vip)
	{
		// Gathers the perks for one VIP level from the TiLiConfig row at that index and fills
		// localized template 3230 with them.
		string _vipColorName = Utils.GetVipColorName(_vip, "VIP" + _vip);
		string vipValue = Singleton<Globals>.Instance.MNativeProxy.GetRechargeVIPValue(_vip);
		string title = _vip == 0 ?
			LocalText.GetString(3231, _vipColorName) :	// Lv.0 没有充值金额描述
			LocalText.GetString(3232, vipValue, _vipColorName);
		pdata.TiLiData vipTiLi = _entry.TiLiConfig[_vip];

		int freeHonorLottery = vipTiLi.MaxFreeChest.Honor;// 免费抽奖(荣誉)
		int freeGoldLottery = vipTiLi.MaxFreeChest.Gold;// 免费抽奖(金币)
		int tiliTime = vipTiLi.RegenTime;// 刷体力时间
		int tiliCostGold = vipTiLi.Price.Count;// 回体力剩余金币
		int tiliMax = vipTiLi.Max; // 体力上限
		int freeCopyCount = vipTiLi.CopyLimit[0]; // VIP`n` 免费副本数
		int maxGrabTimes = vipTiLi.MaxGrab; // 最大紧急征召次数
		int freshVIPSkillNum = vipTiLi.RefreshNum;// 侍卫商店刷新次数
		int countersignNum = vipTiLi.MaxRaids;// 兵符扫荡次数
		int battleReset = vipTiLi.maxFreeDuelResetCD;// 战场战斗场次
		// A negative refresh count is shown as text 178 instead of a number.
		string vipShopTimes = freshVIPSkillNum < 0 ? LocalText.GetString(178) : freshVIPSkillNum.ToString();
		int copyResetCount; // 副本重置次数
		// Levels past the end of CopyRestLimit reuse its last entry; with Count 3 and VIP 5, index
		// 2 is read.
		if (_vip >= _entry.CopyRestLimit.Count)
		{
			copyResetCount = _entry.CopyRestLimit[_entry.CopyRestLimit.Count - 1];
		}
		else
		{
			copyResetCount = _entry.CopyRestLimit[_vip];
		}
		string maxCopyResetCount = copyResetCount < 0 ? LocalText.GetString(178) : copyResetCount.ToString();
	
		int fightRadio = 1;
		// The thresholds are scanned from the highest down, and the first one the level reaches
		// sets the ratio to its position plus 2. With thresholds {1, 4}: VIP 5 gives 3, VIP 2
		// gives 2, and VIP 0 keeps the default of 1.
		for (int i = GUIFightHero.FightRatioVIPLimit.Length - 1; i >= 0; i--)
		{
			if (_vip >= GUIFightHero.FightRatioVIPLimit[i])
			{
				fightRadio = i + 2; // 比率增加是从VIP1开始，那么2倍的情况是从i = 0 开始算起的
				break;
			}
		}
	
		return LocalText.GetString(3230, _vipColorName, title,
			freeHonorLottery, freeGoldLottery, tiliTime, tiliCostGold, tiliMax, freeCopyCount, maxGrabTimes,
			vipShopTimes, maxCopyResetCount, fightRadio, vipTiLi.UnionHeroHelp, countersignNum, battleReset,
			vipTiLi.ExHonorFeat[0], vipTiLi.ExHonorFeat[1]);
	}
	public void RefreshVIP()
	{
		pdata.PlayerEntry entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
		m_currVIP = entry.Vip;
		int nextVIP = m_currVIP + 1;
		// Recharge is held in hundredths and divided by 100 for display, so 12345 becomes 123.45.
		string rechargeStr = Singleton<Globals>.Instance.MNativeProxy.GetLocalRechargeText(entry.Recharge / 100.0f);
		// With no next level in RechargeVipValue, the player has reached the top, and only the
		// total recharged is shown.
		if (nextVIP >= NativeProxy.RechargeVipValue.Length)
		{
			VIPProgressText.text = LocalText.GetString(3227, rechargeStr);
		}
		else
		{
			// Both values share the same hundredths unit. With a threshold of 30000 and a recharge
			// of 12345, the remaining 16555 shows as 165.55.
			int remainRecharge = NativeProxy.RechargeVipValue[nextVIP] - entry.Recharge; // 剩余充值额度
			string remainRchStr = Singleton<Globals>.Instance.MNativeProxy.GetLocalRechargeText(remainRecharge / 100.0f);
			VIPProgressText.text = LocalText.GetString(3226, remainRchStr, nextVIP, rechargeStr);
		}

		RefreshVIPNote(entry, m_currVIP);
	}

	private void RefreshVIPNote(pdata.PlayerEntry _entry, int _currVIP)
	{
		// Storing the level here is what lets the arrow buttons in ClickEvt step on from the level
		// currently shown.
		m_currVIP = _currVIP;
		VIPNoteTitle.text = LocalText.GetString(3241, UILabel.GetVipColorTagStr(_currVIP) + "VIP" + _currVIP + "[-]");
		VIPNote.SetText(GetVIPDesc(_entry, m_currVIP), false);
		// The arrows show only while a neighbour level exists, which keeps the browsed level
		// between 0 and RechargeVipValue.Length - 1.
		VIPLeftBtn.gameObject.SetActive(m_currVIP > 0);
		VIPRightBtn.gameObject.SetActive(m_currVIP + 1< NativeProxy.RechargeVipValue.Length);
	}
#endregion

#region Window Trigger
	/// <summary>
	/// 充值确认
	/// </summary>
	/// <param name="_proto"></param>
	public void EndRechargeConfirm(proto.GS2C_RechargeConfirm _proto)
	{
		RechargeItem item = RechargeItems[_proto.RechargeIdx];
		// Clones the slot's coin sprite so the flying copy can fade and be destroyed without
		// touching the list item.
		UISprite icon = (UISprite)Instantiate(item.TypeIcon);

		Vector3 scale = icon.transform.localScale;
		Camera cam = Singleton<Globals>.Instance.MGUIManager.MOverlayPanelCamera;
		// The local scale is saved before the clone is moved under the overlay panel and written
		// back afterwards, so the copy keeps the sprite's original local scale inside its new
		// parent.
		icon.transform.parent = Singleton<Globals>.Instance.MGUIManager.MOverlayPanel.transform;
		icon.transform.localScale = scale;
		icon.transform.localPosition = GUIManager.ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(item), cam);

		// 获取主界面的图标位置，飞过去
		GUIMain mainWindow = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
		Vector3 worldPos = GUIManager.ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(mainWindow.GoldIcon), cam);
		float aniTime = 1.0f;
		float timer = 0;

		// Runs on each tween update. The captured timer builds a 0-to-1 ratio over aniTime, which
		// fades alpha from 1 to 0 and shrinks the scale to 0.2 of its start.
		iTween.EventDelegate aniBegin = ()=>{
			timer += Time.deltaTime;
			float ratio = timer / aniTime;

			icon.alpha = iTween.easeOutCirc(1, 0, ratio);
			float scaleValue = iTween.easeOutCirc(1f, 0.2f, ratio);
			icon.transform.localScale = scale * scaleValue;
		};

		// Text prompts and the gold icon pulse appear only after the flight ends, when the clone
		// is destroyed.
		iTween.EventDelegate aniEnd = ()=>{
			Destroy(icon.gameObject);
			PromoteRechargeText(_proto);
			GUIManager.ScaleSpriteAnimation(mainWindow.GoldIcon, 1.2f, 0.7f);
		};

		iTween.MoveTo(icon.gameObject, worldPos, aniTime, aniBegin, aniEnd);
	}
	
	/// <summary>
	/// 冲钻动画结束
	/// </summary>
	/// <param name="_proto"></param>
	public static void PromoteRechargeText(proto.GS2C_RechargeConfirm _proto)
	{
		string rc_text;
		// A gold amount sent by the server takes precedence; without one, the static table is read
		// at the recharge index.
		if (_proto.RechargeGoldSpecified)
		{
			rc_text = LocalText.GetString(3228, _proto.RechargeGold); // 3228 =》充值成功，获得%@元宝
		}
		else
		{
			rc_text = LocalText.GetString(3228, NativeProxy.RechargeGoldValues[_proto.RechargeIdx]);
		}
		Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(rc_text, UILabel.UIColorType.NothingColor);
		if (_proto.VipSpecified)
		{
			rc_text = LocalText.GetString(3229, _proto.Vip); // 3229 =》恭喜！成功提升到VIP%@
			Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(rc_text, UILabel.UIColorType.NothingColor);
		}
		// 输出所有的Item列表
		foreach (proto.SkillLevel sl in _proto.Items)
		{
			// Each SkillLevel entry is read as an item ID, its SkillID, with a count, its Level,
			// and gets its own prompt.
			ItemConfig itemConfig = ConfigBase.GetConfig<ItemConfig>(sl.SkillID);
			Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(3236, itemConfig.GetItemNameWithColor(), sl.Level), UILabel.UIColorType.NothingColor);
		}
		Singleton<Globals>.Instance.MAudioManager.PlayUISound(AudioManager.UISoundEnum.GoldRecharge);
	}
#endregion
}/** RechargeItem */

public class RechargeItem : UIListItem
{
	public UILabel Title;
	public UISprite TypeIcon;
	public UILabel GoldPrice;// 需要花RMB购买的Gold数量

	public GameObject DoubleFirst;
	public UILabel DoubleFirstText;

	/// <summary>
	/// The index is stored boxed in the list item's Data. Setting it rebuilds the icon, title, gold
	/// amount and bonus badge.
	/// </summary>
	public int RechargeIdx
	{
		get { return (int)Data; }
		set { // 保存数据的时候保存序号即可
			Data = value;
			// Negative values mark the "more" slot: a fixed icon, a fixed title and the "9,999+"
			// text, and no bonus badge.
			if (value < 0)
			{
				TypeIcon.spriteName = "Coins6";
				Title.text = LocalText.GetString(3201);
				GoldPrice.text = "9,999+";
				DoubleFirst.gameObject.SetActive(false);
				return;
			}

			pdata.PlayerEntry _playerEntry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
			bool bFirstDouble = true;
			// Bit n of FirstRecharge records a first purchase at index n; for index 2 the mask is
			// 4. While the bit is clear, the first-recharge text is shown.
			if ((_playerEntry.FirstRecharge & (1 << value)) == 0)
			{
				DoubleFirstText.text = LocalText.GetString(3234);
			}
			else if ((_playerEntry.DailyRecharge & (1 << value)) == 0)
			{
				if (_playerEntry.DailyRechargeGiveNum.Count > 0)
				{
					// Indexes past the end of the ratio list reuse its last entry. A ratio of zero
					// or less hides the badge.
					int giveRatio = _playerEntry.DailyRechargeGiveNum[Mathf.Min(value, _playerEntry.DailyRechargeGiveNum.Count - 1)];
					if (giveRatio > 0)
					{
						if (value == 0) // 1元的时候特别写
						{
							DoubleFirstText.text = LocalText.GetString(3238, giveRatio);
						}
						else
						{
							DoubleFirstText.text = LocalText.GetString(3239, giveRatio);
						}
					}
					else
					{
						bFirstDouble = false;
					}
				}
				else
				{
					bFirstDouble = false;
				}
			}
			else
			{
				bFirstDouble = false;
			}

			// 看看是否需要设置gameObject为Active
			if (bFirstDouble != DoubleFirst.gameObject.activeSelf)
			{
				DoubleFirst.gameObject.SetActive(bFirstDouble);
			}

			// Sprite names are numbered from 1, so index 0 uses "Coins1", and "Coins6" belongs to
			// the "more" slot.
			TypeIcon.spriteName = "Coins" + (value + 1);
			Title.text = Singleton<Globals>.Instance.MNativeProxy.GetLocalRechargePrefix() +
				Singleton<Globals>.Instance.MNativeProxy.GetRechargeValue(value);
			GoldPrice.text = NativeProxy.RechargeGoldValues[value].ToString();
		}
	}
}
