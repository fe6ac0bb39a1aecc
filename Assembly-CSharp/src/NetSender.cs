/*
 * Builds client-to-server protocol messages from game objects and hands each one to one of two
 * network managers held by Globals. RequestLogin, Request_C2LS_Register and Request_C2LS_FindPwd
 * go through the LS manager, and every other request goes through the GS manager. Most public
 * methods copy their arguments into a new message. A few derive fields: RequestEndCopy reads the
 * fight scene and earlier server data, and the sell path of Request_C2GS_BuySellItem picks stacked
 * item ids. Six result messages (EndCopy, GuardGrabEnd, RechargeConfirm, ArenaChallengeDone,
 * UnionFChallengeDone, EndDuel) are also written through GameDataManager before sending, and
 * ReadProtoDateFileToResend reads those same six types back and sends them again.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reached through Singleton&lt;NetSender&gt;.Instance. The class declares no fields, so each call
/// builds its own message and NetSender keeps no reference to it afterwards. Calls can come in any
/// order, except where a method reads server data stored earlier.
/// </summary>
public class NetSender : Singleton<NetSender>
{
	public NetSender()
	{
	}

	/// <summary>
	/// Sends over the MLSNetManager on Globals. Only the three C2LS requests use this path, and
	/// Globals.Instance.MLSNetManager must already be assigned or the member access throws.
	/// </summary>
	private void SendLS(PacketOpcode _header, object _protoObj)
	{
		Singleton<Globals>.Instance.MLSNetManager.SendPacket(_header, _protoObj);
	}

	/// <summary>
	/// Counterpart of SendLS for MGSNetManager. All C2GS requests and all resends end here, and the
	/// opcode and message object are passed through unchanged.
	/// </summary>
	private void SendGS(PacketOpcode _header, object _protoObj)
	{
		Singleton<Globals>.Instance.MGSNetManager.SendPacket(_header, _protoObj);
	}

	/// <summary>
	/// Reads a list of stored messages of type T through GameDataManager and sends each with the
	/// given opcode, in list order; an empty list sends nothing. The caller must pair T with its
	/// own opcode, because nothing here checks that they match.
	/// </summary>
	private void ReadProtoDataFileToResend_Impl<T>(PacketOpcode _header)
	{
		string fileFullName;
		// The foreach below throws if ReadProtoDataFromFile returns null rather than an empty
		// list.
		List<T> list = Singleton<GameDataManager>.Instance.ReadProtoDataFromFile<T>(out fileFullName);
		foreach (T current in list)
		{
			Singleton<NetSender>.Instance.SendGS(_header, current);
		}
	}

	/// <summary>
	/// Resends stored copies of exactly the six message types that other methods here write through
	/// WriteProtoDataToFile. Each type goes with its matching opcode, in this fixed order, and a
	/// type whose list comes back empty adds no packets.
	/// </summary>
	public void ReadProtoDateFileToResend()
	{
		this.ReadProtoDataFileToResend_Impl<proto.C2GS_EndCopy>(PacketOpcode.C2GS_EndCopy);
		this.ReadProtoDataFileToResend_Impl<proto.C2GS_GuardGrabEnd>(PacketOpcode.C2GS_GuardGrabEnd);
		this.ReadProtoDataFileToResend_Impl<proto.C2GS_RechargeConfirm>(PacketOpcode.C2GS_RechargeConfirm);
		this.ReadProtoDataFileToResend_Impl<proto.C2GS_ArenaChallengeDone>(PacketOpcode.C2GS_ArenaChallengeDone);
		this.ReadProtoDataFileToResend_Impl<proto.C2GS_UnionFChallengeDone>(PacketOpcode.C2GS_UnionFChallengeDone);
		this.ReadProtoDataFileToResend_Impl<proto.C2GS_EndDuel>(PacketOpcode.C2GS_EndDuel);
	}

	/// <summary>
	/// Builds the login message with a fixed client version string and sends it over LS. Only uid
	/// is null-guarded; username, password, email and pid are sent as given.
	/// </summary>
	public void RequestLogin(string _platform, string _uid, string _username, string _pwd, int _localization, string _email, string _pid)
	{
		proto.C2LS_Login c2LS_Login = new proto.C2LS_Login();
		c2LS_Login.clientVersion = "0.15.8";
		c2LS_Login.username = _username;
		c2LS_Login.pwd = _pwd;
		c2LS_Login.platform = _platform;
		// The same null-to-empty substitution for uid appears in Request_C2LS_Register,
		// RequestEnterGame and RequestReconnected, so all four send an empty string instead of
		// null.
		c2LS_Login.uid = ((_uid != null) ? _uid : string.Empty);
		c2LS_Login.localization = _localization;
		c2LS_Login.email = _email;
		c2LS_Login.pid = _pid;
		this.SendLS(PacketOpcode.C2LS_Login, c2LS_Login);
	}

	/// <summary>
	/// Registration goes over LS like login and carries only the four account fields; uid gets the
	/// same null guard.
	/// </summary>
	public void Request_C2LS_Register(string _username, string _pwd, string _platform, string _uid)
	{
		proto.C2LS_Register c2LS_Register = new proto.C2LS_Register();
		c2LS_Register.username = _username;
		c2LS_Register.pwd = _pwd;
		c2LS_Register.platform = _platform;
		c2LS_Register.uid = ((_uid != null) ? _uid : string.Empty);
		this.SendLS(PacketOpcode.C2LS_Register, c2LS_Register);
	}

	/// <summary>
	/// Carries only the username over LS.
	/// </summary>
	public void Request_C2LS_FindPwd(string _username)
	{
		proto.C2LS_FindPwd c2LS_FindPwd = new proto.C2LS_FindPwd();
		c2LS_FindPwd.username = _username;
		this.SendLS(PacketOpcode.C2LS_FindPwd, c2LS_FindPwd);
	}

	/// <summary>
	/// RequestReconnected takes the same five parameters and fills them into a C2GS_Reconnected
	/// message. The two methods differ only in message type and opcode.
	/// </summary>
	public void RequestEnterGame(string _platform, string _uid, string _username, string _session, string _pid)
	{
		proto.C2GS_EnterGame c2GS_EnterGame = new proto.C2GS_EnterGame();
		c2GS_EnterGame.Platform = _platform;
		c2GS_EnterGame.Uid = ((_uid != null) ? _uid : string.Empty);
		c2GS_EnterGame.Session = _session;
		c2GS_EnterGame.Username = _username;
		c2GS_EnterGame.Pid = _pid;
		this.SendGS(PacketOpcode.C2GS_EnterGame, c2GS_EnterGame);
	}

	public void RequestSelectCamp(proto.PlayerCamp _camp, string _name)
	{
		proto.C2GS_SelectCamp c2GS_SelectCamp = new proto.C2GS_SelectCamp();
		c2GS_SelectCamp.Name = _name;
		c2GS_SelectCamp.Camp = _camp;
		this.SendGS(PacketOpcode.C2GS_SelectCamp, c2GS_SelectCamp);
	}

	/// <summary>
	/// Copies hero ids into Heroes one by one. A null list is accepted and leaves Heroes empty.
	/// Most other list parameters in this class are iterated without a null check and throw on
	/// null.
	/// </summary>
	public void RequestEnterCopy(int _copyID, List<string> _fightHeroes, int _fightRatio)
	{
		proto.C2GS_EnterCopy c2GS_EnterCopy = new proto.C2GS_EnterCopy();
		c2GS_EnterCopy.CopyID = _copyID;
		c2GS_EnterCopy.Ratio = _fightRatio;
		if (_fightHeroes != null)
		{
			foreach (string current in _fightHeroes)
			{
				c2GS_EnterCopy.Heroes.Add(current);
			}
		}
		this.SendGS(PacketOpcode.C2GS_EnterCopy, c2GS_EnterCopy);
	}

	/// <summary>
	/// Builds the battle result from the live FightScene plus GS2C_EnterCopy data stored earlier.
	/// That server data must exist, because its FightCopyRecord and StartTime are read without a
	/// null check and copied back unchanged.
	/// </summary>
	public void RequestEndCopy(proto.EndCopyResult _result, FightScene _scene, float _spendTime)
	{
		proto.GS2C_EnterCopy serverData = Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_EnterCopy>();
		proto.C2GS_EndCopy c2GS_EndCopy = new proto.C2GS_EndCopy();
		c2GS_EndCopy.FightCopyRecord = serverData.FightCopyRecord;
		c2GS_EndCopy.Result = _result;
		c2GS_EndCopy.StartTime = serverData.StartTime;
		// Spent time is floored to a whole number, so 12.9 becomes 12.
		c2GS_EndCopy.SpendTime = Mathf.FloorToInt(_spendTime);
		c2GS_EndCopy.LostTowerNum = _scene.LostTowerNum;
		// Current castle HP divided by its attribute HP. The result type and any rounding follow
		// the types of CurrHP and Attr.HP.
		c2GS_EndCopy.CastleHPPercent = _scene.HeroCastleObj.CurrHP / _scene.HeroCastleObj.Attr.HP;
		c2GS_EndCopy.HeroDeadNum = _scene.HeroDeadNum;
		// If EnemiesDeadOver is set, the current wave counts as passed; otherwise the wave in
		// progress does not. A fight ended during wave 4 then reports 3, and one ended during wave
		// 1 reports 0.
		if (_scene.EnemiesDeadOver)
		{
			c2GS_EndCopy.PassedWaves = _scene.GetGUICopy().CurrEnemyWave;
		}
		else
		{
			c2GS_EndCopy.PassedWaves = _scene.GetGUICopy().CurrEnemyWave - 1;
		}
		// Adds one EndCopyHero per hero in the scene, carrying the exp and gold that hero earned
		// in this fight.
		foreach (GameHero current in _scene.GetHeroList())
		{
			proto.EndCopyHero endCopyHero = new proto.EndCopyHero();
			endCopyHero.Id = current.HeroAttr.Id;
			endCopyHero.FightExp = current.EarnExp;
			endCopyHero.FightGold = current.EarnGold;
			c2GS_EndCopy.FightHeroes.Add(endCopyHero);
		}
		// New enemy ids and picked item ids are copied as plain ints, in the order the scene
		// returns them.
		foreach (int current2 in _scene.GetNewEnemiesList())
		{
			c2GS_EndCopy.FoundNewEnemies.Add(current2);
		}
		foreach (int current3 in _scene.GetPickedItemList())
		{
			c2GS_EndCopy.PickItems.Add(current3);
		}
		proto.C2GS_EndCopy obj = c2GS_EndCopy;
		// Writes the message keyed by FightCopyRecord with the ".protod" extension before sending.
		// The write has therefore already happened even if SendGS throws.
		// ReadProtoDateFileToResend reads this type back and resends it.
		Singleton<GameDataManager>.Instance.WriteProtoDataToFile<proto.C2GS_EndCopy>(obj, PacketOpcode.C2GS_EndCopy, serverData.FightCopyRecord, ".protod");
		this.SendGS(PacketOpcode.C2GS_EndCopy, obj);
	}

	/// <summary>
	/// Sends the copy id and the revive index as given.
	/// </summary>
	public void Request_C2GS_CopyRevive(int _copyId, int _reviveIdx)
	{
		proto.C2GS_CopyRevive c2GS_CopyRevive = new proto.C2GS_CopyRevive();
		c2GS_CopyRevive.CopyId = _copyId;
		c2GS_CopyRevive.ReviveIdx = _reviveIdx;
		this.SendGS(PacketOpcode.C2GS_CopyRevive, c2GS_CopyRevive);
	}

	/// <summary>
	/// Sends the new skill levels and the remaining skill points. It also raises one UpdateSkill
	/// custom analytics event per level gained, comparing each requested level with the hero's
	/// current level. MedalItemID is passed through and is null when omitted.
	/// </summary>
	public void RequestUpgradeSkill(pdata.Hero _hero, int _skillPoint, List<pdata.SkillLevel> _levelList, string _awakeSkillMedalItemId = null)
	{
		proto.C2GS_UpgradeHeroSkill c2GS_UpgradeHeroSkill = new proto.C2GS_UpgradeHeroSkill();
		c2GS_UpgradeHeroSkill.HeroId = _hero.Id;
		c2GS_UpgradeHeroSkill.RemainSkillPoint = _skillPoint;
		c2GS_UpgradeHeroSkill.MedalItemID = _awakeSkillMedalItemId;
		foreach (pdata.SkillLevel current in _levelList)
		{
			proto.SkillLevel skillLevel = new proto.SkillLevel();
			skillLevel.Level = current.Level;
			skillLevel.SkillID = current.SkillID;
			c2GS_UpgradeHeroSkill.UpgradeSkill.Add(skillLevel);
			// A skill the hero does not have yet counts as level 0, so its whole requested level
			// counts as gained.
			int num = 0;
			foreach (pdata.SkillLevel current2 in _hero.Skill)
			{
				if (current2.SkillID == current.SkillID)
				{
					num = current2.Level;
					break;
				}
			}
			// Levels gained: current 2 and requested 5 give 3 events. A requested level at or
			// below the current one gives a zero or negative count, and the loop then raises no
			// events.
			int num2 = current.Level - num;
			for (int i = 0; i < num2; i++)
			{
				Singleton<Globals>.Instance.MNativeProxy.FlurryCustomEvent(NativeProxy.CustomEvent.UpdateSkill, new object[]
				{
					"SkillID",
					current.SkillID
				});
			}
		}
		this.SendGS(PacketOpcode.C2GS_UpgradeHeroSkill, c2GS_UpgradeHeroSkill);
	}

	public void Request_C2GS_ChangeHeroName(pdata.Hero _hero, string _heroChangeName)
	{
		proto.C2GS_ChangeHeroName c2GS_ChangeHeroName = new proto.C2GS_ChangeHeroName();
		c2GS_ChangeHeroName.HeroId = _hero.Id;
		c2GS_ChangeHeroName.HeroChangeName = _heroChangeName;
		this.SendGS(PacketOpcode.C2GS_ChangeHeroName, c2GS_ChangeHeroName);
	}

	/// <summary>
	/// Pages mail by the given time and count, both passed through unchanged.
	/// </summary>
	public void RequestMoreMail(int _beforeTime, int _limitNum)
	{
		proto.C2GS_RequestMailPage c2GS_RequestMailPage = new proto.C2GS_RequestMailPage();
		c2GS_RequestMailPage.BeforeTime = _beforeTime;
		c2GS_RequestMailPage.LimitNum = _limitNum;
		this.SendGS(PacketOpcode.C2GS_RequestMailPage, c2GS_RequestMailPage);
	}

	public void RequestMarkMailRead(string _mailId)
	{
		proto.C2GS_MarkMailRead c2GS_MarkMailRead = new proto.C2GS_MarkMailRead();
		c2GS_MarkMailRead.MailID = _mailId;
		this.SendGS(PacketOpcode.C2GS_MarkMailRead, c2GS_MarkMailRead);
	}

	/// <summary>
	/// An empty message; only the opcode carries meaning. The same holds for the other
	/// parameterless requests below.
	/// </summary>
	public void RequestPulse()
	{
		proto.C2GS_Pulse c2GS_Pulse = new proto.C2GS_Pulse();
		this.SendGS(PacketOpcode.C2GS_Pulse, c2GS_Pulse);
	}

	public void RequestReconnected(string _platform, string _uid, string _username, string _session, string _pid)
	{
		proto.C2GS_Reconnected c2GS_Reconnected = new proto.C2GS_Reconnected();
		c2GS_Reconnected.Uid = ((_uid != null) ? _uid : string.Empty);
		c2GS_Reconnected.Platform = _platform;
		c2GS_Reconnected.Session = _session;
		c2GS_Reconnected.Username = _username;
		c2GS_Reconnected.Pid = _pid;
		this.SendGS(PacketOpcode.C2GS_Reconnected, c2GS_Reconnected);
	}

	public void Request_C2GS_Chat(proto.ChatChannel _channel, string _text, proto.ChatLanguage _lang)
	{
		proto.C2GS_Chat c2GS_Chat = new proto.C2GS_Chat();
		c2GS_Chat.Channel = _channel;
		c2GS_Chat.Message = _text;
		c2GS_Chat.Lang = _lang;
		this.SendGS(PacketOpcode.C2GS_Chat, c2GS_Chat);
	}

	public void Request_C2GS_SetControlMode(int _mode)
	{
		proto.C2GS_SetControlMode c2GS_SetControlMode = new proto.C2GS_SetControlMode();
		c2GS_SetControlMode.ControlMode = _mode;
		this.SendGS(PacketOpcode.C2GS_SetControlMode, c2GS_SetControlMode);
	}

	public void Request_C2GS_DeleteAccountInfo()
	{
		proto.C2GS_DeleteAccountInfo c2GS_DeleteAccountInfo = new proto.C2GS_DeleteAccountInfo();
		this.SendGS(PacketOpcode.C2GS_DeleteAccountInfo, c2GS_DeleteAccountInfo);
	}

	public void Request_C2GS_Rank(proto.RankType _type)
	{
		proto.C2GS_Rank c2GS_Rank = new proto.C2GS_Rank();
		c2GS_Rank.Type = _type;
		this.SendGS(PacketOpcode.C2GS_Rank, c2GS_Rank);
	}

	public void Request_C2GS_Newbie(int _newbieIdx)
	{
		proto.C2GS_Newbie c2GS_Newbie = new proto.C2GS_Newbie();
		c2GS_Newbie.NewbieIdx = _newbieIdx;
		this.SendGS(PacketOpcode.C2GS_Newbie, c2GS_Newbie);
	}

	/// <summary>
	/// Passes all five values through. Num defaults to 1 and RemoveAllEqu to false when callers
	/// omit them.
	/// </summary>
	public void Request_C2GS_Equipment(bool _equipOrUnload, string _heroId, string _itemId, int _num = 1, bool _removeAllEqu = false)
	{
		proto.C2GS_Equipment c2GS_Equipment = new proto.C2GS_Equipment();
		c2GS_Equipment.EquipOrUnload = _equipOrUnload;
		c2GS_Equipment.ItemId = _itemId;
		c2GS_Equipment.HeroId = _heroId;
		c2GS_Equipment.Num = _num;
		c2GS_Equipment.RemoveAllEqu = _removeAllEqu;
		this.SendGS(PacketOpcode.C2GS_Equipment, c2GS_Equipment);
	}

	public void Request_C2GS_NPCClick(int _NPCId, int _copyId)
	{
		proto.C2GS_NPCClick c2GS_NPCClick = new proto.C2GS_NPCClick();
		c2GS_NPCClick.NPCId = _NPCId;
		c2GS_NPCClick.CopyId = _copyId;
		this.SendGS(PacketOpcode.C2GS_NPCClick, c2GS_NPCClick);
	}

	/// <summary>
	/// Buying sends the requested count as is. Selling caps the count at the item's OverlayNum and,
	/// when the item has OverlayItems, also lists extra item ids. _itemData is read only when
	/// selling, because the &amp;&amp; below short-circuits when buying, so it may be null for
	/// purchases.
	/// </summary>
	public void Request_C2GS_BuySellItem(bool _buyOrSell, string _itemId, pdata.ItemAttr _itemData, int _NPCLogicId, int _num = 1)
	{
		proto.C2GS_BuySellItem c2GS_BuySellItem = new proto.C2GS_BuySellItem();
		c2GS_BuySellItem.BuyOrSell = _buyOrSell;
		c2GS_BuySellItem.Id = _itemId;
		if (_buyOrSell)
		{
			c2GS_BuySellItem.Num = _num;
		}
		else
		{
			c2GS_BuySellItem.Num = Mathf.Min(_num, _itemData.OverlayNum);
		}
		c2GS_BuySellItem.NPCId = _NPCLogicId;
		if (!_buyOrSell && _itemData.OverlayItems != null && _itemData.OverlayItems.Count > 0)
		{
			// Once OverlayNum units are covered, the remainder picks that many ids from
			// OverlayItems in order. For example, _num 7 and OverlayNum 5 give Num 5, a remainder
			// of 2 and two ids. _num 3 gives Num 3 and a remainder of -2, so the loop stops before
			// adding any id.
			_num -= _itemData.OverlayNum;
			foreach (pdata.ItemAttr current in _itemData.OverlayItems)
			{
				// Post-decrement means the test sees the remainder before it drops, so a remainder
				// of 2 admits exactly two ids. No more ids can be added than OverlayItems holds.
				if (_num-- <= 0)
				{
					break;
				}
				c2GS_BuySellItem.SellOverlayItems.Add(current.Id);
			}
		}
		this.SendGS(PacketOpcode.C2GS_BuySellItem, c2GS_BuySellItem);
	}

	/// <summary>
	/// The NPC id defaults when callers omit it; hero id and reset level pass through.
	/// </summary>
	public void Request_C2GS_ResetSkillPoint(string _heroId, int _resetLevel, int _NPCId = 400)
	{
		proto.C2GS_ResetSkillPoint c2GS_ResetSkillPoint = new proto.C2GS_ResetSkillPoint();
		c2GS_ResetSkillPoint.HeroId = _heroId;
		c2GS_ResetSkillPoint.ResetLev = _resetLevel;
		c2GS_ResetSkillPoint.ResetNPCId = _NPCId;
		this.SendGS(PacketOpcode.C2GS_ResetSkillPoint, c2GS_ResetSkillPoint);
	}

	/// <summary>
	/// The slot's ItemData must be non-null. HeroId is set only when a hero is given and otherwise
	/// stays at the message default. Every material's id goes into SubItem in list order.
	/// </summary>
	public void Request_C2GS_ReinforceItem(PackageItemSlot _itemSlot, List<pdata.ItemAttr> _mat, pdata.Hero _hero)
	{
		proto.C2GS_ReinforceItem c2GS_ReinforceItem = new proto.C2GS_ReinforceItem();
		c2GS_ReinforceItem.ItemId = _itemSlot.ItemData.Id;
		if (_hero != null)
		{
			c2GS_ReinforceItem.HeroId = _hero.Id;
		}
		foreach (pdata.ItemAttr current in _mat)
		{
			c2GS_ReinforceItem.SubItem.Add(current.Id);
		}
		this.SendGS(PacketOpcode.C2GS_ReinforceItem, c2GS_ReinforceItem);
	}

	public void Request_C2GS_HireHero(int _logicId)
	{
		proto.C2GS_HireHero c2GS_HireHero = new proto.C2GS_HireHero();
		c2GS_HireHero.HeroLogicId = _logicId;
		this.SendGS(PacketOpcode.C2GS_HireHero, c2GS_HireHero);
	}

	/// <summary>
	/// Embed ids are copied in order. HeroId comes from the hero list item only when one is passed.
	/// </summary>
	public void Request_C2GS_EmbedItem(string _mainItemId, List<string> _newEmbedItemIds, HeroListItem _heroListItem)
	{
		proto.C2GS_EmbedItem c2GS_EmbedItem = new proto.C2GS_EmbedItem();
		c2GS_EmbedItem.MainItemId = _mainItemId;
		foreach (string current in _newEmbedItemIds)
		{
			c2GS_EmbedItem.NewEmbedItemId.Add(current);
		}
		if (_heroListItem != null)
		{
			c2GS_EmbedItem.HeroId = _heroListItem.HeroData.Id;
		}
		this.SendGS(PacketOpcode.C2GS_EmbedItem, c2GS_EmbedItem);
	}

	/// <summary>
	/// Only the Idx of the daily entry is sent.
	/// </summary>
	public void Request_C2GS_DailyRecv(pdata.DailyRecv _recvData)
	{
		proto.C2GS_DailyRecv c2GS_DailyRecv = new proto.C2GS_DailyRecv();
		c2GS_DailyRecv.DailyIdx = _recvData.Idx;
		this.SendGS(PacketOpcode.C2GS_DailyRecv, c2GS_DailyRecv);
	}

	public void Request_C2GS_GuardHero(int _copyId, string _heroId, bool _guardOrUngard)
	{
		proto.C2GS_GuardHero c2GS_GuardHero = new proto.C2GS_GuardHero();
		c2GS_GuardHero.CopyId = _copyId;
		c2GS_GuardHero.HeroId = _heroId;
		c2GS_GuardHero.GuardOrUnguard = _guardOrUngard;
		this.SendGS(PacketOpcode.C2GS_GuardHero, c2GS_GuardHero);
	}

	/// <summary>
	/// The except list is required; a null list throws in the foreach.
	/// </summary>
	public void Request_C2GS_GuardGrab(int _copyId, List<string> _exceptList)
	{
		proto.C2GS_GuardGrab c2GS_GuardGrab = new proto.C2GS_GuardGrab();
		c2GS_GuardGrab.CopyId = _copyId;
		foreach (string current in _exceptList)
		{
			c2GS_GuardGrab.ExceptPid.Add(current);
		}
		this.SendGS(PacketOpcode.C2GS_GuardGrab, c2GS_GuardGrab);
	}

	public void Request_C2GS_GuardCollect(int _copyId)
	{
		proto.C2GS_GuardCollect c2GS_GuardCollect = new proto.C2GS_GuardCollect();
		c2GS_GuardCollect.CopyId = _copyId;
		this.SendGS(PacketOpcode.C2GS_GuardCollect, c2GS_GuardCollect);
	}

	/// <summary>
	/// GrabHeroes and GrabTime are filled in the same loop, so index i of each refers to the same
	/// hero.
	/// </summary>
	public void Request_C2GS_GuardGrabStart(string _grabPid, List<HeroListItem> _fightHeroes, int _copyId)
	{
		proto.C2GS_GuardGrabStart c2GS_GuardGrabStart = new proto.C2GS_GuardGrabStart();
		c2GS_GuardGrabStart.GrabPlayerId = _grabPid;
		c2GS_GuardGrabStart.CopyId = _copyId;
		foreach (HeroListItem current in _fightHeroes)
		{
			c2GS_GuardGrabStart.GrabHeroes.Add(current.HeroData.Id);
			c2GS_GuardGrabStart.GrabTime.Add(current.HeroData.GrabTime);
		}
		this.SendGS(PacketOpcode.C2GS_GuardGrabStart, c2GS_GuardGrabStart);
	}

	/// <summary>
	/// Sends the grab result with the ids of the heroes that fought. The message is written with an
	/// empty key before sending, and ReadProtoDateFileToResend resends this type.
	/// </summary>
	public void Request_C2GS_GuardGrabEnd(string _grabPid, int _copyId, proto.EndCopyResult _result, List<GameHero> _fightHeroes)
	{
		proto.C2GS_GuardGrabEnd c2GS_GuardGrabEnd = new proto.C2GS_GuardGrabEnd();
		c2GS_GuardGrabEnd.GrabPlayerId = _grabPid;
		c2GS_GuardGrabEnd.CopyId = _copyId;
		c2GS_GuardGrabEnd.Result = _result;
		foreach (GameHero current in _fightHeroes)
		{
			c2GS_GuardGrabEnd.FightHeroId.Add(current.HeroAttr.Id);
		}
		Singleton<GameDataManager>.Instance.WriteProtoDataToFile<proto.C2GS_GuardGrabEnd>(c2GS_GuardGrabEnd, PacketOpcode.C2GS_GuardGrabEnd, string.Empty, ".protod");
		this.SendGS(PacketOpcode.C2GS_GuardGrabEnd, c2GS_GuardGrabEnd);
	}

	/// <summary>
	/// When buying, the message also sets Echo and GUIRadar.Show() is called before the send. A
	/// plain regen request sends BuyTiLi false and leaves Echo at its default.
	/// </summary>
	public void Request_C2GS_RegenTiLi(bool _buyTiLi)
	{
		proto.C2GS_RegenTiLi c2GS_RegenTiLi = new proto.C2GS_RegenTiLi();
		c2GS_RegenTiLi.BuyTiLi = _buyTiLi;
		if (_buyTiLi)
		{
			c2GS_RegenTiLi.Echo = true;
			GUIRadar.Show();
		}
		this.SendGS(PacketOpcode.C2GS_RegenTiLi, c2GS_RegenTiLi);
	}

	public void Request_C2GS_ResetCopyFightNum(int _copyId, bool _raidReset)
	{
		proto.C2GS_ResetCopyFightNum c2GS_ResetCopyFightNum = new proto.C2GS_ResetCopyFightNum();
		c2GS_ResetCopyFightNum.CopyId = _copyId;
		c2GS_ResetCopyFightNum.RaidReset = _raidReset;
		this.SendGS(PacketOpcode.C2GS_ResetCopyFightNum, c2GS_ResetCopyFightNum);
	}

	/// <summary>
	/// The ExItem entries are added as given, not rebuilt; Request_C2GS_CampaignEx does the same
	/// with its list.
	/// </summary>
	public void Request_C2GS_ExItems(List<proto.ExItem> _list)
	{
		proto.C2GS_ExItems c2GS_ExItems = new proto.C2GS_ExItems();
		foreach (proto.ExItem current in _list)
		{
			c2GS_ExItems.Items.Add(current);
		}
		this.SendGS(PacketOpcode.C2GS_ExItems, c2GS_ExItems);
	}

	public void Request_C2GS_OpenChest(bool _honorOrGold, bool _freeOrPay)
	{
		proto.C2GS_OpenChest c2GS_OpenChest = new proto.C2GS_OpenChest();
		// true maps to ChestType 0 and false to 1.
		c2GS_OpenChest.ChestType = ((!_honorOrGold) ? 1 : 0);
		c2GS_OpenChest.FreeOrPay = _freeOrPay;
		this.SendGS(PacketOpcode.C2GS_OpenChest, c2GS_OpenChest);
	}

	/// <summary>
	/// SubItemID takes the whole list through AddRange. HeroId stays null when omitted.
	/// </summary>
	public void Request_C2GS_ComposeItem(string _mainItemId, List<string> _subMatItemList, string _heroId = null)
	{
		proto.C2GS_ComposeItem c2GS_ComposeItem = new proto.C2GS_ComposeItem();
		c2GS_ComposeItem.MainItem = _mainItemId;
		c2GS_ComposeItem.SubItemID.AddRange(_subMatItemList);
		c2GS_ComposeItem.HeroId = _heroId;
		this.SendGS(PacketOpcode.C2GS_ComposeItem, c2GS_ComposeItem);
	}

	public void Request_C2GS_RefreshBuyNum(bool _commonOrTreasure, int _NPCId)
	{
		proto.C2GS_RefreshBuyNum c2GS_RefreshBuyNum = new proto.C2GS_RefreshBuyNum();
		c2GS_RefreshBuyNum.CommonOrTreasure = _commonOrTreasure;
		c2GS_RefreshBuyNum.NPCId = _NPCId;
		this.SendGS(PacketOpcode.C2GS_RefreshBuyNum, c2GS_RefreshBuyNum);
	}

	public void Request_C2GS_FinishTask(proto.TaskType _type)
	{
		proto.C2GS_FinishTask c2GS_FinishTask = new proto.C2GS_FinishTask();
		c2GS_FinishTask.Type = _type;
		this.SendGS(PacketOpcode.C2GS_FinishTask, c2GS_FinishTask);
	}

	/// <summary>
	/// NewFirstRechargeFunc is always set true. The message is written keyed by the request id
	/// before sending, and this type is among those ReadProtoDateFileToResend resends.
	/// </summary>
	public void Request_C2GS_RechargeConfirm(string _sku, string _requestId, string _receipt = null)
	{
		proto.C2GS_RechargeConfirm c2GS_RechargeConfirm = new proto.C2GS_RechargeConfirm();
		c2GS_RechargeConfirm.SKU = _sku;
		c2GS_RechargeConfirm.RequestId = _requestId;
		c2GS_RechargeConfirm.Receipt = _receipt;
		c2GS_RechargeConfirm.NewFirstRechargeFunc = true;
		Singleton<GameDataManager>.Instance.WriteProtoDataToFile<proto.C2GS_RechargeConfirm>(c2GS_RechargeConfirm, PacketOpcode.C2GS_RechargeConfirm, _requestId, ".protod");
		this.SendGS(PacketOpcode.C2GS_RechargeConfirm, c2GS_RechargeConfirm);
	}

	public void Request_C2GS_GetHistoryChat()
	{
		proto.C2GS_GetHistoryChat c2GS_GetHistoryChat = new proto.C2GS_GetHistoryChat();
		this.SendGS(PacketOpcode.C2GS_GetHistoryChat, c2GS_GetHistoryChat);
	}

	/// <summary>
	/// Hero ids come from each HeroListItem's HeroData, in list order.
	/// </summary>
	public void Request_C2GS_ArenaChangeLineup(List<HeroListItem> _lineup, bool _freeOrPaid)
	{
		proto.C2GS_ArenaChangeLineup c2GS_ArenaChangeLineup = new proto.C2GS_ArenaChangeLineup();
		c2GS_ArenaChangeLineup.FreeOrPaid = _freeOrPaid;
		foreach (HeroListItem current in _lineup)
		{
			c2GS_ArenaChangeLineup.NewHeroList.Add(current.HeroData.Id);
		}
		this.SendGS(PacketOpcode.C2GS_ArenaChangeLineup, c2GS_ArenaChangeLineup);
	}

	/// <summary>
	/// Reuses the ArenaChangeLineup message and opcode with only LockHeroes set, so NewHeroList
	/// goes out empty and FreeOrPaid stays at its default.
	/// </summary>
	public void Request_C2GS_ArenaLockLineup(bool _locked)
	{
		proto.C2GS_ArenaChangeLineup c2GS_ArenaChangeLineup = new proto.C2GS_ArenaChangeLineup();
		c2GS_ArenaChangeLineup.LockHeroes = _locked;
		this.SendGS(PacketOpcode.C2GS_ArenaChangeLineup, c2GS_ArenaChangeLineup);
	}

	public void Request_C2GS_ArenaCheck(string _pid, bool _challengeOrLearn)
	{
		proto.C2GS_ArenaCheck c2GS_ArenaCheck = new proto.C2GS_ArenaCheck();
		c2GS_ArenaCheck.Pid = _pid;
		c2GS_ArenaCheck.ChallengeOrLearn = _challengeOrLearn;
		this.SendGS(PacketOpcode.C2GS_ArenaCheck, c2GS_ArenaCheck);
	}

	/// <summary>
	/// Challenger heroes are sent by id, with the target pid, mode flag and attacked count.
	/// </summary>
	public void Request_C2GS_ArenaChallenge(string _challengePid, bool _challengeOrLearn, List<HeroListItem> _heroes, int _attackedNum)
	{
		proto.C2GS_ArenaChallenge c2GS_ArenaChallenge = new proto.C2GS_ArenaChallenge();
		c2GS_ArenaChallenge.Pid = _challengePid;
		c2GS_ArenaChallenge.ChallengeOrLearn = _challengeOrLearn;
		c2GS_ArenaChallenge.AttackedNum = _attackedNum;
		foreach (HeroListItem current in _heroes)
		{
			c2GS_ArenaChallenge.Heroes.Add(current.HeroData.Id);
		}
		this.SendGS(PacketOpcode.C2GS_ArenaChallenge, c2GS_ArenaChallenge);
	}

	/// <summary>
	/// Stores the result through WriteProtoDataToFile, then calls DeleteProtoDataFile for the
	/// stored GS2C_ArenaChallenge data, both with an empty key, and only then sends.
	/// Request_C2GS_UnionFChallengeDone and Request_C2GS_EndDuel follow the same three steps with
	/// their own types.
	/// </summary>
	public void Request_C2GS_ArenaChallengeDone(string _challengePid, proto.EndCopyResult _result, bool _challengeOrLearn, List<string> _ownHeroes)
	{
		proto.C2GS_ArenaChallengeDone c2GS_ArenaChallengeDone = new proto.C2GS_ArenaChallengeDone();
		c2GS_ArenaChallengeDone.ChallengePid = _challengePid;
		c2GS_ArenaChallengeDone.Result = _result;
		c2GS_ArenaChallengeDone.ChallengeOrLearn = _challengeOrLearn;
		foreach (string current in _ownHeroes)
		{
			c2GS_ArenaChallengeDone.OwnHeroes.Add(current);
		}
		Singleton<GameDataManager>.Instance.WriteProtoDataToFile<proto.C2GS_ArenaChallengeDone>(c2GS_ArenaChallengeDone, PacketOpcode.C2GS_ArenaChallengeDone, string.Empty, ".protod");
		Singleton<GameDataManager>.Instance.DeleteProtoDataFile<proto.GS2C_ArenaChallenge>(string.Empty);
		this.SendGS(PacketOpcode.C2GS_ArenaChallengeDone, c2GS_ArenaChallengeDone);
	}

	/// <summary>
	/// DeleteMailId is assigned only when an id is given; otherwise the field goes out at its
	/// default.
	/// </summary>
	public void Request_C2GS_MailClear(string _deleteMailId = null)
	{
		proto.C2GS_MailClear c2GS_MailClear = new proto.C2GS_MailClear();
		if (_deleteMailId != null)
		{
			c2GS_MailClear.DeleteMailId = _deleteMailId;
		}
		this.SendGS(PacketOpcode.C2GS_MailClear, c2GS_MailClear);
	}

	/// <summary>
	/// Union listing is paged by creation time and request count.
	/// </summary>
	public void Request_C2GS_UnionList(int _startTime, int _requestNum)
	{
		proto.C2GS_UnionList c2GS_UnionList = new proto.C2GS_UnionList();
		c2GS_UnionList.RequestNum = _requestNum;
		c2GS_UnionList.StartCreateTime = _startTime;
		this.SendGS(PacketOpcode.C2GS_UnionList, c2GS_UnionList);
	}

	public void Request_C2GS_UnionCreate(string _unionName, string _unionPubNote)
	{
		proto.C2GS_UnionCreate c2GS_UnionCreate = new proto.C2GS_UnionCreate();
		c2GS_UnionCreate.UnionName = _unionName;
		c2GS_UnionCreate.UnionPubNote = _unionPubNote;
		this.SendGS(PacketOpcode.C2GS_UnionCreate, c2GS_UnionCreate);
	}

	/// <summary>
	/// AllowPid and RequestMailId are set together, and only when _allowPid is non-null.
	/// RequestMailId is then copied even if it is null.
	/// </summary>
	public void Request_C2GS_UnionJoin(string _unionId, string _allowPid, string _requestMailId, bool _removeJoinData = false)
	{
		proto.C2GS_UnionJoin c2GS_UnionJoin = new proto.C2GS_UnionJoin();
		c2GS_UnionJoin.UnionId = _unionId;
		c2GS_UnionJoin.RemoveJoinData = _removeJoinData;
		if (_allowPid != null)
		{
			c2GS_UnionJoin.AllowPid = _allowPid;
			c2GS_UnionJoin.RequestMailId = _requestMailId;
		}
		this.SendGS(PacketOpcode.C2GS_UnionJoin, c2GS_UnionJoin);
	}

	public void Request_C2GS_UnionInfo(string _note = null)
	{
		proto.C2GS_UnionInfo c2GS_UnionInfo = new proto.C2GS_UnionInfo();
		c2GS_UnionInfo.UnionNote = _note;
		this.SendGS(PacketOpcode.C2GS_UnionInfo, c2GS_UnionInfo);
	}

	/// <summary>
	/// KickOutPid is passed as given, and ResignTitle defaults to false.
	/// </summary>
	public void Request_C2GS_UnionQuit(string _kickPid, bool _resignTitle = false)
	{
		proto.C2GS_UnionQuit c2GS_UnionQuit = new proto.C2GS_UnionQuit();
		c2GS_UnionQuit.KickOutPid = _kickPid;
		c2GS_UnionQuit.ResignTitle = _resignTitle;
		this.SendGS(PacketOpcode.C2GS_UnionQuit, c2GS_UnionQuit);
	}

	public void Request_C2GS_UnionHelpList()
	{
		proto.C2GS_UnionHelpList c2GS_UnionHelpList = new proto.C2GS_UnionHelpList();
		this.SendGS(PacketOpcode.C2GS_UnionHelpList, c2GS_UnionHelpList);
	}

	/// <summary>
	/// Slot 0 supplies OwnHeroId. The loop copies slots 1 through heroes.max - 2 into RemainHeroes;
	/// for example, max 5 copies slots 1, 2 and 3. The bound comes from the config, not the array,
	/// so _fightItem needs at least heroes.max - 1 entries with HeroData set.
	/// </summary>
	public void Request_C2GS_UnionPublishCopy(CopyConfig _config, FightHeroItem[] _fightItem, string _note)
	{
		proto.C2GS_UnionPublishCopy c2GS_UnionPublishCopy = new proto.C2GS_UnionPublishCopy();
		c2GS_UnionPublishCopy.CopyId = _config._id;
		c2GS_UnionPublishCopy.OwnHeroId = _fightItem[0].HeroData.Id;
		c2GS_UnionPublishCopy.Note = _note;
		for (int i = 1; i < _config.heroes.max - 1; i++)
		{
			c2GS_UnionPublishCopy.RemainHeroes.Add(_fightItem[i].HeroData.Id);
		}
		this.SendGS(PacketOpcode.C2GS_UnionPublishCopy, c2GS_UnionPublishCopy);
	}

	public void Request_C2GS_UnionHelp(string _publisherPid, int _copyId, string _helpHeroId, bool _freeHelp)
	{
		proto.C2GS_UnionHelp c2GS_UnionHelp = new proto.C2GS_UnionHelp();
		c2GS_UnionHelp.PublisherPid = _publisherPid;
		c2GS_UnionHelp.CopyId = _copyId;
		c2GS_UnionHelp.HelpHeroId = _helpHeroId;
		c2GS_UnionHelp.FreeHelp = _freeHelp;
		this.SendGS(PacketOpcode.C2GS_UnionHelp, c2GS_UnionHelp);
	}

	public void Request_C2GS_UnionCopyKickHero(int _copyId, string _heroId, bool _cancellCopy = false)
	{
		proto.C2GS_UnionCopyKickHero c2GS_UnionCopyKickHero = new proto.C2GS_UnionCopyKickHero();
		c2GS_UnionCopyKickHero.CopyId = _copyId;
		c2GS_UnionCopyKickHero.HeroId = _heroId;
		c2GS_UnionCopyKickHero.CancellCopy = _cancellCopy;
		this.SendGS(PacketOpcode.C2GS_UnionCopyKickHero, c2GS_UnionCopyKickHero);
	}

	/// <summary>
	/// ExchangeId takes the whole id list through AddRange.
	/// </summary>
	public void Request_C2GS_ExchangeMedal(int _npcId, int _mainLogicId, List<string> _exItems)
	{
		proto.C2GS_ExchangeMedal c2GS_ExchangeMedal = new proto.C2GS_ExchangeMedal();
		c2GS_ExchangeMedal.NPCId = _npcId;
		c2GS_ExchangeMedal.MainMedalLogicId = _mainLogicId;
		c2GS_ExchangeMedal.ExchangeId.AddRange(_exItems);
		this.SendGS(PacketOpcode.C2GS_ExchangeMedal, c2GS_ExchangeMedal);
	}

	public void Request_C2GS_UnionAssignTitle(string _memberPid, int _assignTitle)
	{
		proto.C2GS_UnionAssignTitle c2GS_UnionAssignTitle = new proto.C2GS_UnionAssignTitle();
		c2GS_UnionAssignTitle.MemberPid = _memberPid;
		c2GS_UnionAssignTitle.AssignTitle = _assignTitle;
		this.SendGS(PacketOpcode.C2GS_UnionAssignTitle, c2GS_UnionAssignTitle);
	}

	public void Request_C2GS_RecvPCode(string _pcode)
	{
		proto.C2GS_RecvPCode c2GS_RecvPCode = new proto.C2GS_RecvPCode();
		c2GS_RecvPCode.Pcode = _pcode;
		this.SendGS(PacketOpcode.C2GS_RecvPCode, c2GS_RecvPCode);
	}

	public void Request_C2GS_MailAtt(string _mailId)
	{
		proto.C2GS_MailAtt c2GS_MailAtt = new proto.C2GS_MailAtt();
		c2GS_MailAtt.MailId = _mailId;
		this.SendGS(PacketOpcode.C2GS_MailAtt, c2GS_MailAtt);
	}

	public void Request_C2GS_UnionFightPanel()
	{
		proto.C2GS_UnionFightPanel c2GS_UnionFightPanel = new proto.C2GS_UnionFightPanel();
		this.SendGS(PacketOpcode.C2GS_UnionFightPanel, c2GS_UnionFightPanel);
	}

	public void Request_C2GS_UnionFQueue(int _fType, bool _cancel = false)
	{
		proto.C2GS_UnionFQueue c2GS_UnionFQueue = new proto.C2GS_UnionFQueue();
		c2GS_UnionFQueue.FType = _fType;
		c2GS_UnionFQueue.Cancel = _cancel;
		this.SendGS(PacketOpcode.C2GS_UnionFQueue, c2GS_UnionFQueue);
	}

	/// <summary>
	/// Sends the current build number plus the id of each item in order.
	/// </summary>
	public void Request_C2GS_UnionFBuild(List<pdata.ItemAttr> _items, int _currBuildNum)
	{
		proto.C2GS_UnionFBuild c2GS_UnionFBuild = new proto.C2GS_UnionFBuild();
		c2GS_UnionFBuild.CurrBuildNum = _currBuildNum;
		foreach (pdata.ItemAttr current in _items)
		{
			c2GS_UnionFBuild.Items.Add(current.Id);
		}
		this.SendGS(PacketOpcode.C2GS_UnionFBuild, c2GS_UnionFBuild);
	}

	public void Request_C2GS_UnionFLineup(List<HeroListItem> _heroes)
	{
		proto.C2GS_UnionFLineup c2GS_UnionFLineup = new proto.C2GS_UnionFLineup();
		foreach (HeroListItem current in _heroes)
		{
			c2GS_UnionFLineup.Heroes.Add(current.HeroData.Id);
		}
		this.SendGS(PacketOpcode.C2GS_UnionFLineup, c2GS_UnionFLineup);
	}

	public void Request_C2GS_UnionFExchange(string _fighterPid, string _candidatePid)
	{
		proto.C2GS_UnionFExchange c2GS_UnionFExchange = new proto.C2GS_UnionFExchange();
		c2GS_UnionFExchange.FighterPid = _fighterPid;
		c2GS_UnionFExchange.CandidatePid = _candidatePid;
		this.SendGS(PacketOpcode.C2GS_UnionFExchange, c2GS_UnionFExchange);
	}

	/// <summary>
	/// Sends the target pid, tower and attack counts, and each hero's id from HeroData.
	/// </summary>
	public void Request_C2GS_UnionFChallenge(List<HeroListItem> _heroes, string _challengePid, int _towers, int _attacks)
	{
		proto.C2GS_UnionFChallenge c2GS_UnionFChallenge = new proto.C2GS_UnionFChallenge();
		c2GS_UnionFChallenge.ChallengePid = _challengePid;
		c2GS_UnionFChallenge.Towers = _towers;
		c2GS_UnionFChallenge.Attacks = _attacks;
		foreach (HeroListItem current in _heroes)
		{
			c2GS_UnionFChallenge.HeroesId.Add(current.HeroData.Id);
		}
		this.SendGS(PacketOpcode.C2GS_UnionFChallenge, c2GS_UnionFChallenge);
	}

	/// <summary>
	/// Puts the ids of the heroes that fought into FightHeroes. It then stores the message, deletes
	/// the stored GS2C_UnionFChallenge data and sends, in that order.
	/// </summary>
	public void Request_C2GS_UnionFChallengeDone(string _challengePid, List<GameHero> _fightHeroes, proto.EndCopyResult _result)
	{
		proto.C2GS_UnionFChallengeDone c2GS_UnionFChallengeDone = new proto.C2GS_UnionFChallengeDone();
		c2GS_UnionFChallengeDone.ChallengePid = _challengePid;
		c2GS_UnionFChallengeDone.Result = _result;
		foreach (GameHero current in _fightHeroes)
		{
			c2GS_UnionFChallengeDone.FightHeroes.Add(current.HeroAttr.Id);
		}
		Singleton<GameDataManager>.Instance.WriteProtoDataToFile<proto.C2GS_UnionFChallengeDone>(c2GS_UnionFChallengeDone, PacketOpcode.C2GS_UnionFChallengeDone, string.Empty, ".protod");
		Singleton<GameDataManager>.Instance.DeleteProtoDataFile<proto.GS2C_UnionFChallenge>(string.Empty);
		this.SendGS(PacketOpcode.C2GS_UnionFChallengeDone, c2GS_UnionFChallengeDone);
	}

	public void Request_C2GS_UnionOccupationInfo(int _copyId)
	{
		proto.C2GS_UnionOccupationInfo c2GS_UnionOccupationInfo = new proto.C2GS_UnionOccupationInfo();
		c2GS_UnionOccupationInfo.CopyCityId = _copyId;
		this.SendGS(PacketOpcode.C2GS_UnionOccupationInfo, c2GS_UnionOccupationInfo);
	}

	/// <summary>
	/// The city, fight type and union id currently holding the city pass through unchanged.
	/// </summary>
	public void Request_C2GS_UnionOccupyCity(int _copyId, int _fType, string _occupiedUnion)
	{
		proto.C2GS_UnionOccupyCity c2GS_UnionOccupyCity = new proto.C2GS_UnionOccupyCity();
		c2GS_UnionOccupyCity.CopyCityId = _copyId;
		c2GS_UnionOccupyCity.FType = _fType;
		c2GS_UnionOccupyCity.CurrOccupationUnionId = _occupiedUnion;
		this.SendGS(PacketOpcode.C2GS_UnionOccupyCity, c2GS_UnionOccupyCity);
	}

	public void Request_C2GS_MobilityEx()
	{
		proto.C2GS_MobilityEx c2GS_MobilityEx = new proto.C2GS_MobilityEx();
		this.SendGS(PacketOpcode.C2GS_MobilityEx, c2GS_MobilityEx);
	}

	/// <summary>
	/// Each hero goes out as an EndCopyHero with FightExp and FightGold set to zero. This reuses
	/// the record type that RequestEndCopy fills with earned values.
	/// </summary>
	public void Request_C2GS_RaidCopy(int _copyId, int _fightNumDelta, int _raidsNumDelta, List<HeroListItem> _fightHeroes)
	{
		proto.C2GS_RaidCopy c2GS_RaidCopy = new proto.C2GS_RaidCopy();
		c2GS_RaidCopy.CopyId = _copyId;
		c2GS_RaidCopy.FightNumDelta = _fightNumDelta;
		c2GS_RaidCopy.RaidsNumDelta = _raidsNumDelta;
		foreach (HeroListItem current in _fightHeroes)
		{
			proto.EndCopyHero endCopyHero = new proto.EndCopyHero();
			endCopyHero.Id = current.HeroData.Id;
			endCopyHero.FightExp = 0;
			endCopyHero.FightGold = 0;
			c2GS_RaidCopy.FightHeroes.Add(endCopyHero);
		}
		this.SendGS(PacketOpcode.C2GS_RaidCopy, c2GS_RaidCopy);
	}

	public void Request_C2GS_ChangePwd(string _currPwd, string _newPwd)
	{
		proto.C2GS_ChangePwd c2GS_ChangePwd = new proto.C2GS_ChangePwd();
		c2GS_ChangePwd.CurrPwd = _currPwd;
		c2GS_ChangePwd.NewPwd = _newPwd;
		this.SendGS(PacketOpcode.C2GS_ChangePwd, c2GS_ChangePwd);
	}

	public void Request_C2GS_ListDuel(int _pageTime, bool _autoQuit)
	{
		proto.C2GS_ListDuel c2GS_ListDuel = new proto.C2GS_ListDuel();
		c2GS_ListDuel.PageTime = _pageTime;
		c2GS_ListDuel.AutoQuit = _autoQuit;
		this.SendGS(PacketOpcode.C2GS_ListDuel, c2GS_ListDuel);
	}

	/// <summary>
	/// Ids are taken directly from pdata.Hero, not from list items.
	/// </summary>
	public void Request_C2GS_EnterDuel(List<pdata.Hero> _heroes)
	{
		proto.C2GS_EnterDuel c2GS_EnterDuel = new proto.C2GS_EnterDuel();
		foreach (pdata.Hero current in _heroes)
		{
			c2GS_EnterDuel.Heroes.Add(current.Id);
		}
		this.SendGS(PacketOpcode.C2GS_EnterDuel, c2GS_EnterDuel);
	}

	/// <summary>
	/// Only the Pid of the chosen DuelPlayer is sent, along with the challenge count and formation
	/// index.
	/// </summary>
	public void Request_C2GS_StartDuel(int _dChallengeNum, proto.GS2C_ListDuel.DuelPlayer _challengePlayer, int _formationIdx)
	{
		proto.C2GS_StartDuel c2GS_StartDuel = new proto.C2GS_StartDuel();
		c2GS_StartDuel.ChallengePid = _challengePlayer.Pid;
		c2GS_StartDuel.dChallengeNum = _dChallengeNum;
		c2GS_StartDuel.ChallengeFormationIdx = _formationIdx;
		this.SendGS(PacketOpcode.C2GS_StartDuel, c2GS_StartDuel);
	}

	/// <summary>
	/// Follows the same store, delete, send order as the arena and union fight results; here the
	/// deleted type is GS2C_StartDuel.
	/// </summary>
	public void Request_C2GS_EndDuel(string _challengePid, proto.EndCopyResult _result, int _formationIdx, int _dBeenAttNum)
	{
		proto.C2GS_EndDuel c2GS_EndDuel = new proto.C2GS_EndDuel();
		c2GS_EndDuel.ChallengePid = _challengePid;
		c2GS_EndDuel.Result = _result;
		c2GS_EndDuel.FormationIdx = _formationIdx;
		c2GS_EndDuel.dBeenAttNum = _dBeenAttNum;
		Singleton<GameDataManager>.Instance.WriteProtoDataToFile<proto.C2GS_EndDuel>(c2GS_EndDuel, PacketOpcode.C2GS_EndDuel, string.Empty, ".protod");
		Singleton<GameDataManager>.Instance.DeleteProtoDataFile<proto.GS2C_StartDuel>(string.Empty);
		this.SendGS(PacketOpcode.C2GS_EndDuel, c2GS_EndDuel);
	}

	public void Request_C2GS_MaskMail(int _mailMask)
	{
		proto.C2GS_MaskMail c2GS_MaskMail = new proto.C2GS_MaskMail();
		c2GS_MaskMail.Flag = _mailMask;
		this.SendGS(PacketOpcode.C2GS_MaskMail, c2GS_MaskMail);
	}

	public void Request_C2GS_DuelResetCD(int _dResetNum)
	{
		proto.C2GS_DuelResetCD c2GS_DuelResetCD = new proto.C2GS_DuelResetCD();
		c2GS_DuelResetCD.ResetCDNum = _dResetNum;
		this.SendGS(PacketOpcode.C2GS_DuelResetCD, c2GS_DuelResetCD);
	}

	public void Request_C2GS_UnionAutoQueue(int _autoQueue)
	{
		proto.C2GS_UnionAutoQueue c2GS_UnionAutoQueue = new proto.C2GS_UnionAutoQueue();
		c2GS_UnionAutoQueue.AutoQueue = _autoQueue;
		this.SendGS(PacketOpcode.C2GS_UnionAutoQueue, c2GS_UnionAutoQueue);
	}

	public void Request_C2GS_CampaignEx(int _cExIdx, List<proto.ExItem> _list)
	{
		proto.C2GS_CampaignEx c2GS_CampaignEx = new proto.C2GS_CampaignEx();
		c2GS_CampaignEx.cExIdx = _cExIdx;
		foreach (proto.ExItem current in _list)
		{
			c2GS_CampaignEx.Items.Add(current);
		}
		this.SendGS(PacketOpcode.C2GS_CampaignEx, c2GS_CampaignEx);
	}

	/// <summary>
	/// MailId and InviteUnionId are set together, and only when _mailId is non-null. Without a mail
	/// id, only Pid is set.
	/// </summary>
	public void Request_C2GS_UnionInviteJoin(string _pid, string _mailId = null, string _inviteUnionId = null)
	{
		proto.C2GS_UnionInviteJoin c2GS_UnionInviteJoin = new proto.C2GS_UnionInviteJoin();
		c2GS_UnionInviteJoin.Pid = _pid;
		if (_mailId != null)
		{
			c2GS_UnionInviteJoin.MailId = _mailId;
			c2GS_UnionInviteJoin.InviteUnionId = _inviteUnionId;
		}
		this.SendGS(PacketOpcode.C2GS_UnionInviteJoin, c2GS_UnionInviteJoin);
	}
}
