// Stand-in for the game's servers (not part of the client): what each request gets. Requests
// without a handler here get DefaultReply; state changes are pushed as GS2C_Update* before the reply.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
    using proto;

    public partial class Server
    {
        object Reply(Conn _conn, object _req)
        {
            switch (_req)
            {
                case C2LS_Register r: return Register(r);
                case C2LS_Login r: return Login(r);
                case C2LS_FindPwd r: return new LS2C_FindPwd { ErrorCode = m_accounts.ContainsKey(r.username) ? 0 : 1 };
                case C2GS_EnterGame r: return JoinArena(EnterGame(_conn, r.Session));
                case C2GS_Reconnected r:
                    _conn.Account = m_accounts.Values.FirstOrDefault(a => a.Session != null && a.Session == r.Session);
                    return new GS2C_Reconnected { ErrorCode = _conn.Account == null ? 1 : 0 };
            }
            Account t_account = _conn.Account;
            if (t_account == null) return null;
            PlayerEntry p = t_account.Player;
            switch (_req)
            {
                case C2GS_SelectCamp r:
                    p.Camp = r.Camp;
                    if (!string.IsNullOrEmpty(r.Name)) p.PlayerName = r.Name;
                    return EnterGame(_conn, t_account.Session);
                case C2GS_RechargeConfirm r:
                    GS2C_RechargeConfirm t_recharge = (GS2C_RechargeConfirm)DefaultReply(r);
                    t_recharge.ErrorCode = 1;
                    return t_recharge;
                case C2GS_EnterCopy r: return EnterCopy(_conn, t_account, r);
                case C2GS_EndCopy r: return EndCopy(_conn, t_account, r);
                case C2GS_CopyRevive r: return CopyRevive(_conn, t_account, r);
                case C2GS_ResetCopyFightNum r: return ResetCopyFightNum(_conn, p, r);
                case C2GS_RaidCopy r: return RaidCopy(_conn, p, r);
                case C2GS_OpenChest r: return OpenChest(_conn, p, r);
                case C2GS_GuardCollect r: GuardCollect(_conn, p, r); return null;
                case C2GS_ChangePwd r:
                    if (r.CurrPwd != t_account.Pwd) return new GS2C_ChangePwd { ErrorCode = 1, NewPwd = "" };
                    t_account.Pwd = p.Pwd = r.NewPwd;
                    break;
                case C2GS_Chat r: Chat(p, r); return null;
                case C2GS_GetHistoryChat r:
                    GS2C_GetHistoryChat t_history = new GS2C_GetHistoryChat();
                    t_history.ChatHistory.AddRange(m_chats);
                    return t_history;
                case C2GS_RequestMailPage r:
                    GS2C_RequestMailPage t_page = new GS2C_RequestMailPage();
                    t_page.Mails.AddRange(p.Mails.Where(m => r.BeforeTime == 0 || m.Date < r.BeforeTime)
                        .OrderByDescending(m => m.Date).Take(r.LimitNum > 0 ? r.LimitNum : 20));
                    return t_page;
                case C2GS_MarkMailRead r:
                    foreach (Mail m in p.Mails.Where(m => m.MailID == r.MailID)) m.Flag = MailReadFlag.Read;
                    break;
                case C2GS_MailClear r: p.Mails.RemoveAll(m => string.IsNullOrEmpty(r.DeleteMailId) || m.MailID == r.DeleteMailId); break;
                case C2GS_MailAtt r: return MailAtt(_conn, p, r);
                case C2GS_MaskMail r: p.MailMask = r.Flag; break;
                case C2GS_Newbie r: p.NewbieIndex = r.NewbieIdx; break;
                case C2GS_NPCClick r: return GuardCounts(p, NPCClick(p, r), r.CopyId);
                case C2GS_BuySellItem r: return BuySell(_conn, p, r);
                case C2GS_RefreshBuyNum r: return RefreshBuyNum(_conn, p, r);
                case C2GS_ExItems r: return ExItems(_conn, p, r);
                case C2GS_ExchangeMedal r: return ExchangeMedal(_conn, p, r);
                case C2GS_MobilityEx r: return MobilityEx(_conn, p);
                case C2GS_CampaignEx r: return CampaignEx(_conn, p, r);
                case C2GS_Equipment r: return Equip(_conn, p, r);
                case C2GS_HireHero r: return Hire(_conn, p, r);
                case C2GS_ReinforceItem r: return Reinforce(_conn, p, r);
                case C2GS_ComposeItem r: return Compose(_conn, p, r);
                case C2GS_UpgradeHeroSkill r: return UpgradeSkill(_conn, p, r);
                case C2GS_ResetSkillPoint r: return ResetSkills(_conn, p, r);
                case C2GS_ChangeHeroName r: return Rename(_conn, p, r);
                case C2GS_EmbedItem r: return Embed(_conn, p, r);
                case C2GS_RegenTiLi r: return RegenTiLi(_conn, p, r);
                case C2GS_FinishTask r: return FinishTask(_conn, p, r);
                case C2GS_DailyRecv r: return DailyRecv(_conn, p, r);
                case C2GS_RecvPCode r: return RecvPCode(_conn, p, r);
                case C2GS_Rank r: return Rank(p, r.Type);
                case C2GS_ArenaChangeLineup r: return ChangeLineup(_conn, p, r);
                case C2GS_ArenaCheck r: return ArenaCheck(p, r);
                case C2GS_ArenaChallenge r: return ArenaChallenge(_conn, p, r);
                case C2GS_ArenaChallengeDone r: return ArenaChallengeDone(_conn, p, r);
                case C2GS_GuardHero r: return GuardHero(_conn, p, r);
                case C2GS_GuardGrab r: return GuardGrab(_conn, p, r);
                case C2GS_GuardGrabStart r: return GuardGrabStart(_conn, p, r);
                case C2GS_GuardGrabEnd r: return GuardGrabEnd(_conn, p, r);
                case C2GS_ListDuel r: return ListDuel(p, r.PageTime);
                case C2GS_EnterDuel r: return EnterDuel(_conn, p, r);
                case C2GS_StartDuel r: return StartDuel(_conn, p, r);
                case C2GS_EndDuel r: return EndDuel(_conn, p, r);
                case C2GS_DuelResetCD r: return DuelResetCD(_conn, p);
                case C2GS_DeleteAccountInfo r:
                    t_account.Player = NewPlayer(p.Pid, t_account.Pwd);
                    t_account.Player.Username = p.Username;
                    t_account.Player.Pcode = p.Pcode;
                    break;
                case C2GS_UnionList r: return UnionList(r);
                case C2GS_UnionCreate r: return UnionCreate(p, r);
                case C2GS_UnionJoin r: return UnionJoin(p, r);
                case C2GS_UnionInviteJoin r: return UnionInviteJoin(p, r);
                case C2GS_UnionInfo r: return UnionInfo(p, r);
                case C2GS_UnionQuit r: return UnionQuit(p, r);
                case C2GS_UnionAssignTitle r: return UnionAssignTitle(p, r);
                case C2GS_UnionFightPanel r: return FightPanel(p);
                case C2GS_UnionFQueue r: return FQueue(p, r);
                case C2GS_UnionAutoQueue r: return AutoQueue(p, r);
                case C2GS_UnionFBuild r: return FBuild(p, r);
                case C2GS_UnionFLineup r: return FLineup(p, r);
                case C2GS_UnionFExchange r: return FExchange(p, r);
                case C2GS_UnionFChallenge r: return FChallenge(p, r);
                case C2GS_UnionFChallengeDone r: return FChallengeDone(p, r);
                case C2GS_UnionOccupationInfo r: return OccupationInfo(p, r.CopyCityId);
                case C2GS_UnionOccupyCity r: return OccupyCity(p, r);
                case C2GS_UnionPublishCopy r: return PublishCopy(p, r);
                case C2GS_UnionHelpList r: return HelpList(p, 0);
                case C2GS_UnionHelp r: return UnionHelp(p, r);
                case C2GS_UnionCopyKickHero r: return CopyKickHero(p, r);
            }
            return DefaultReply(_req);
        }

        GS2C_EnterCopy EnterCopy(Conn _conn, Account _account, C2GS_EnterCopy _req)
        {
            PlayerEntry p = _account.Player;
            GS2C_EnterCopy t_reply = new GS2C_EnterCopy { CopyID = _req.CopyID, FightCopyRecord = NewId("f"), RevivePrice = RevivePrice,
                StartTime = Now(), RewardRatio = Math.Max(_req.Ratio, 1) };
            JsonNode t_copy = Cfg("Copy", _req.CopyID);
            // An entry takes the ratio's tries of the day and the copy's stamina times the ratio.
            CopyFightData t_tries = FightNum(p, _req.CopyID);
            int t_tili = ((int?)t_copy?["TiLi"] ?? 0) * t_reply.RewardRatio;
            if (t_copy == null || p.TiLi < t_tili || t_tries.FightNum + t_reply.RewardRatio > p.TiLiConfig[p.Vip].CopyLimit[0])
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            _account.Fights[t_reply.FightCopyRecord] = new[] { _req.CopyID, t_reply.RewardRatio };
            t_reply.Heroes.AddRange(_req.Heroes);
            t_reply.FightHeroes.AddRange(_req.Heroes);
            p.FightHeroes.Clear();
            p.FightHeroes.AddRange(_req.Heroes);
            t_reply.HeroCastle = new CastleAttr { HP = 1000, Wizard = p.WizardList.ElementAtOrDefault(p.CurrFightWizardIdx) };
            foreach (JsonNode t_tower in Arr(t_copy["heroCastle"]?["towers"]))
            {
                t_reply.HeroCastle.Towers.Add(new CastleTower { TowerAttr = Monster((int)t_tower) });
            }
            foreach (JsonNode t_wave in Arr(t_copy["waves"]))
            {
                // a short copy fights each wave against its DelayTime
                EnemyWave t_enemies = new EnemyWave { HoldTime = 3, DelayTime = CopyConfig.IsShortCopy(_req.CopyID) ? 30 : 10 };
                foreach (JsonNode t_group in Arr(t_wave["enemies"]))
                {
                    EnemyData t_data = new EnemyData { ComeOutTime = 3 };
                    foreach (JsonNode t_id in Arr(t_group["list"]))
                    {
                        t_data.List.Add(new EnemyAttr { BaseAttr = Monster((int)t_id), EarnExp = 10, EarnGold = 5,
                            AIParam = (string)Cfg("Monster", (int)t_id)?["Param"] ?? "" });
                    }
                    AddDrops(t_data, t_group["items"]);
                    t_enemies.Enemies.Add(t_data);
                }
                if (t_enemies.Enemies.Count > 0) AddDrops(t_enemies.Enemies[^1], t_wave["items"]);
                t_reply.Attackers.Add(t_enemies);
            }
            AddAct(p, t_tili);
            p.TiLi -= t_tili;
            t_tries.FightNum += t_reply.RewardRatio;
            Send(_conn, new GS2C_UpdatePlayer { TiLi = p.TiLi, CopyFightNum = t_tries });
            return t_reply;
        }

        // The items of a config reward list ([{list:[{id}]}]) are dropped by the group's last enemy.
        static void AddDrops(EnemyData _data, JsonNode _items)
        {
            if (_data.List.Count == 0) return;
            foreach (JsonNode t_group in Arr(_items))
            {
                foreach (JsonNode t_item in Arr(t_group["list"])) _data.List[^1].DropItemsId.Add((int)t_item["id"]);
            }
        }

        static CharAttr Monster(int _id)
        {
            CharAttr t_attr = new CharAttr { LogicID = _id };
            JsonNode t_row = Cfg("Monster", _id);
            if (t_row == null) return t_attr;
            foreach (var t_prop in typeof(CharAttr).GetProperties())
            {
                if (t_prop.PropertyType == typeof(float) && t_row[t_prop.Name] is JsonValue t_value)
                {
                    t_prop.SetValue(t_attr, (float)t_value.GetValue<double>());
                }
            }
            string[] t_hit = ((string)t_row["Attack"] ?? "0").Split('-');
            t_attr.AttackMin = float.Parse(t_hit[0], CultureInfo.InvariantCulture);
            t_attr.AttackMax = float.Parse(t_hit[^1], CultureInfo.InvariantCulture);
            t_attr.AttackType = (AttackTypeEnum)((int?)t_row["AttackType"] ?? 0);
            return t_attr;
        }

        // "a,b;c" -> {a, b, c}, padded with 0 to at least two values.
        static int[] Ints(string _text)
        {
            return (_text ?? "").Split(',', ';').Where(s => s.Length > 0).Select(int.Parse).Concat(new[] { 0, 0 }).ToArray();
        }

        GS2C_EndCopy EndCopy(Conn _conn, Account _account, C2GS_EndCopy _req)
        {
            PlayerEntry p = _account.Player;
            // the client sends the castle's share of HP and shows the reply's as a percentage
            GS2C_EndCopy t_reply = new GS2C_EndCopy { FightCopyRecord = _req.FightCopyRecord, Result = _req.Result, SpendTime = _req.SpendTime,
                LostTowerNum = _req.LostTowerNum, HeroDeadNum = _req.HeroDeadNum, CastleHPPercent = _req.CastleHPPercent * 100 };
            int[] t_fight;
            if (!_account.Fights.Remove(_req.FightCopyRecord, out t_fight))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            JsonNode t_reward = Cfg("Copy", t_fight[0])["reward"];
            bool t_win = _req.Result == EndCopyResult.ECOPY_RESULT_VICTORY;
            CopyCompleteAttr t_done = p.CopyList.Find(c => c.Id == t_fight[0]);
            t_reply.CopyId = t_fight[0];
            t_reply.Ratio = t_fight[1];
            t_reply.FirstEndCopy = t_win && t_done == null;
            if (t_win)
            {
                t_reply.Gold = (int)t_reward["gold"] * t_fight[1];
                t_reply.Honor = (int)t_reward["honor"] * t_fight[1];
                if (t_reply.FirstEndCopy && t_reward["first"] != null)
                {
                    t_reply.Gold += (int)t_reward["first"]["gold"];
                    t_reply.Honor += (int)t_reward["first"]["honor"];
                }
                t_reply.FinalScore = Math.Max(0, 12000 + (int)(6000 * _req.CastleHPPercent) - 600 * (_req.HeroDeadNum + _req.LostTowerNum));
                if (t_done == null)
                {
                    t_done = new CopyCompleteAttr { Id = t_fight[0] };
                    p.CopyList.Add(t_done);
                }
                t_done.CompleteStyle = CopyComplete.result_success;
                CopyTasks(_conn, p, t_fight[0]);
                t_done.Score = Math.Max(t_done.Score, t_reply.FinalScore);
                foreach (IGrouping<int, int> t_picked in _req.PickItems.GroupBy(i => i))
                {
                    t_reply.ComeoutItems.Add(new SkillLevel { SkillID = t_picked.Key, Level = t_picked.Count() });
                    AddItem(p, t_picked.Key, t_picked.Count(), t_reply.Items);
                }
            }
            int t_exp = t_win ? (int)t_reward["exp"] : 0;
            foreach (EndCopyHero t_fighter in _req.FightHeroes)
            {
                Hero t_hero = p.Heroes.Find(h => h.Id == t_fighter.Id);
                if (t_hero == null) continue;
                GS2C_EndCopy.HeroUpdateInfo t_info = new GS2C_EndCopy.HeroUpdateInfo { HeroId = t_hero.Id, FormerLevel = t_hero.Attrs.Level, Exp = t_exp + t_fighter.FightExp };
                AddExp(p, t_hero, t_info.Exp);
                t_reply.HeroesInfo.Add(t_info);
                t_reply.Gold += t_fighter.FightGold;
                Send(_conn, new GS2C_UpdateHeroAttr { Id = t_hero.Id, FullAttr = t_hero });
            }
            p.Gold += t_reply.Gold;
            p.Honor += t_reply.Honor;
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold, Honor = p.Honor, CopyComplete = t_win ? t_done : null });
            return t_reply;
        }

        static void AddExp(PlayerEntry p, Hero _hero, int _exp)
        {
            _hero.Exp += _exp;
            JsonNode t_level;
            while (_hero.Attrs.Level < p.MaxHeroLevel && (t_level = Cfg("Exp", _hero.Attrs.Level)) != null && _hero.Exp >= (int)t_level["Upgrade"])
            {
                _hero.Exp -= (int)t_level["Upgrade"];
                ++_hero.Attrs.Level;
                ++_hero.SkillPoint;
            }
        }

        // Stackable items (config OverlayNum > 1) join the package's stack; others come one per item.
        // A new item carries the seed's exp values: a level needs 100 and it gives ItemConfig's Exp, else 20.
        static string SeedProvidedExp(JsonNode _config)
        {
            return (string)_config?["Exp"] is { Length: > 0 } t_exp ? t_exp : "20";
        }

        void AddItem(PlayerEntry p, int _logicId, int _num, List<GS2C_UpdateItemAttr> _updates)
        {
            JsonNode t_config = Cfg("Item", _logicId);
            bool t_stack = ((int?)t_config?["OverlayNum"] ?? 1) > 1;
            for (int i = 0; i < (t_stack ? 1 : _num); ++i)
            {
                ItemAttr t_item = t_stack ? p.PackageList.Find(x => x.LogicID == _logicId) : null;
                if (t_item == null)
                {
                    t_item = new ItemAttr { Id = NewId("i"), LogicID = _logicId, Level = 1, Price = "10,0",
                        ProvidedExp = SeedProvidedExp(t_config), NeedExp = "100" };
                    p.PackageList.Add(t_item);
                }
                t_item.OverlayNum += t_stack ? _num : 1;
                _updates.Add(new GS2C_UpdateItemAttr { Id = t_item.Id, FullAttr = t_item });
            }
        }

        static GS2C_UpdateItemAttr RemoveItem(PlayerEntry p, ItemAttr _item, int _num)
        {
            _item.OverlayNum = Math.Max(0, _item.OverlayNum - _num);
            if (_item.OverlayNum == 0) p.PackageList.Remove(_item);
            return new GS2C_UpdateItemAttr { Id = _item.Id, OverlayNum = _item.OverlayNum };
        }

        void Chat(PlayerEntry p, C2GS_Chat _req)
        {
            GS2C_Chat t_chat = new GS2C_Chat { Channel = _req.Channel, Message = _req.Message, Name = p.PlayerName, Pid = p.Pid,
                Date = Now(), Vip = p.Vip, Lang = _req.Lang, UnionName = UnionName(p) };
            if (_req.Channel == ChatChannel.World)
            {
                m_chats.Add(t_chat);
                if (m_chats.Count > 50) m_chats.RemoveAt(0);
            }
            if (_req.Channel == ChatChannel.Union) UnionOf(p)?.Chats.Add(t_chat);
            foreach (Conn t_conn in m_conns.Where(c => c.Account != null))
            {
                if (_req.Channel != ChatChannel.Union || t_conn.Account.Player.UnionId == p.UnionId) Send(t_conn, t_chat);
            }
        }

        static GS2C_NPCClick NPCClick(PlayerEntry p, C2GS_NPCClick _req)
        {
            JsonNode t_npc = Cfg("NPC", _req.NPCId);
            GS2C_NPCClick t_reply = new GS2C_NPCClick { NPCId = _req.NPCId, Price = "100,0", Param = (string)t_npc?["Param"] ?? "" };
            if (t_npc == null)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            t_reply.NPCClickType = (NPCType)(int)t_npc["Type"];
            IEnumerable<JsonNode> t_items = Table("Item").Values;
            switch (t_reply.NPCClickType)
            {
                case NPCType.Merchant:
                    foreach (JsonNode t_row in t_items.Where(i => (int)i["Type"] == (int)ItemTypeEnum.Weapon || (int)i["Type"] == (int)ItemTypeEnum.Exp))
                    {
                        t_reply.NPCSells.Add(new ItemAttr { Id = t_row["_id"].ToString(), LogicID = (int)t_row["_id"], Level = 1, OverlayNum = 1,
                            Price = "100,0", ProvidedExp = SeedProvidedExp(t_row), NeedExp = "100" });
                    }
                    break;
                case NPCType.HireHero:
                    t_reply.HireHeroes.AddRange(Load<List<Hero>>("hire.json").Select(h => h.Attrs));
                    break;
                case NPCType.MedalExMerchant:
                    t_reply.Param = string.Join(",", MedalOffer());
                    t_reply.MedalExNum = MedalExNum;
                    break;
                case NPCType.MobExchange:
                    t_reply.Param = string.Join(",", MobilityOffer(p, new List<Hero>()));
                    break;
            }
            return t_reply;
        }

        // Takes _cost from the currency the shop NPC uses (as GUIMerchant.TestBuyPrice checks it).
        static bool Pay(PlayerEntry p, NPCType _type, int _npcId, int _cost)
        {
            int t_have = _type == NPCType.EliteMerchant ? p.ArenaCoin : _type == NPCType.UnionMerchant ? p.UnionContribution
                : _type == NPCType.DuelMerchant ? p.dCoin : _npcId == 110 ? p.Feat : p.Gold;
            if (t_have < _cost) return false;
            if (_type == NPCType.EliteMerchant) p.ArenaCoin -= _cost;
            else if (_type == NPCType.UnionMerchant) p.UnionContribution -= _cost;
            else if (_type == NPCType.DuelMerchant) p.dCoin -= _cost;
            else if (_npcId == 110) p.Feat -= _cost;
            else p.Gold -= _cost;
            return true;
        }

        GS2C_BuySellItem BuySell(Conn _conn, PlayerEntry p, C2GS_BuySellItem _req)
        {
            GS2C_BuySellItem t_reply = new GS2C_BuySellItem { BuyOrSell = _req.BuyOrSell, NPCId = _req.NPCId, Num = _req.Num };
            List<GS2C_UpdateItemAttr> t_updates = new List<GS2C_UpdateItemAttr>();
            if (!_req.BuyOrSell)
            {
                ItemAttr t_item = p.PackageList.Find(i => i.Id == _req.Id);
                if (t_item == null)
                {
                    t_reply.ErrorCode = 1;
                    return t_reply;
                }
                int t_num = _req.Num + _req.SellOverlayItems.Count;
                t_reply.LogicId = t_item.LogicID;
                p.Gold += Ints(t_item.Price)[0] * t_num;
                t_updates.Add(RemoveItem(p, t_item, t_num));
            }
            else
            {
                NPCType t_type = (NPCType)(int)Cfg("NPC", _req.NPCId)["Type"];
                int t_price = 100;
                TreasureItem t_treasure = null;
                if (t_type == NPCType.Merchant)
                {
                    t_reply.LogicId = int.Parse(_req.Id);
                }
                else
                {
                    List<TreasureItem> t_list = t_type == NPCType.Treasure ? p.TrItems : t_type == NPCType.EliteMerchant ? p.EliteItems
                        : t_type == NPCType.ProfiteerMerchant ? p.ProfiteerItems : t_type == NPCType.UnionMerchant ? p.UnionItems : p.dItems;
                    t_reply.TrItemIdx = int.Parse(_req.Id);
                    t_treasure = t_list[t_reply.TrItemIdx];
                    if ((t_treasure.Num >> 16) + _req.Num > (t_treasure.Num & 0xFFFF)) t_reply.ErrorCode = 1;
                    t_reply.LogicId = t_treasure.LogicId;
                    t_price = t_treasure.Price;
                }
                if (t_reply.ErrorCode != 0 || !Pay(p, t_type, _req.NPCId, t_price * _req.Num))
                {
                    t_reply.ErrorCode = 1;
                    return t_reply;
                }
                // The bought count is kept in Num's high half, as the client's handler does.
                if (t_treasure != null) t_treasure.Num += _req.Num << 16;
                AddItem(p, t_reply.LogicId, _req.Num, t_updates);
            }
            foreach (GS2C_UpdateItemAttr t_update in t_updates) Send(_conn, t_update);
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold, Feat = p.Feat, ArenaCoin = p.ArenaCoin, UnionContribution = p.UnionContribution, dCoin = p.dCoin });
            return t_reply;
        }

        GS2C_Equipment Equip(Conn _conn, PlayerEntry p, C2GS_Equipment _req)
        {
            GS2C_Equipment t_reply = new GS2C_Equipment { HeroId = _req.HeroId, EquipOrUnload = _req.EquipOrUnload, Num = _req.Num, RemoveAllEqu = _req.RemoveAllEqu };
            Hero t_hero = p.Heroes.Find(h => h.Id == _req.HeroId);
            ItemAttr t_item = t_hero == null ? null : (_req.EquipOrUnload ? p.PackageList : t_hero.ItemList).Find(i => i.Id == _req.ItemId);
            if (t_hero == null || (t_item == null && !_req.RemoveAllEqu))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            if (_req.RemoveAllEqu)
            {
                foreach (ItemAttr t_worn in t_hero.ItemList)
                {
                    p.PackageList.Add(t_worn);
                    t_reply.RemoveAllEquItems.Add(new GS2C_UpdateItemAttr { Id = t_worn.Id, FullAttr = t_worn });
                    t_reply.ItemLogicId = t_worn.LogicID;
                }
                t_hero.ItemList.Clear();
            }
            else if (!_req.EquipOrUnload)
            {
                t_hero.ItemList.Remove(t_item);
                p.PackageList.Add(t_item);
                Send(_conn, new GS2C_UpdateItemAttr { Id = t_item.Id, FullAttr = t_item });
            }
            else
            {
                ItemTypeEnum t_type = (ItemTypeEnum)((int?)Cfg("Item", t_item.LogicID)?["Type"] ?? 0);
                if (t_type == ItemTypeEnum.Exp)
                {
                    AddExp(p, t_hero, Ints((string)Cfg("Item", t_item.LogicID)["Exp"])[0] * _req.Num);
                    Send(_conn, RemoveItem(p, t_item, _req.Num));
                }
                else if (t_type == ItemTypeEnum.Medal)
                {
                    // TypeParam "hero|n0,n1,...": the medals the hero's next step takes.
                    string[] t_medal = ((string)Cfg("Item", t_item.LogicID)["TypeParam"]).Split('|');
                    int[] t_need = t_medal[1].Split(',').Select(int.Parse).ToArray();
                    if (int.Parse(t_medal[0]) != t_hero.Attrs.BaseAttr.LogicID || t_hero.Step >= t_need.Length || t_item.OverlayNum < t_need[t_hero.Step])
                    {
                        t_reply.ErrorCode = 1;
                        return t_reply;
                    }
                    Send(_conn, RemoveItem(p, t_item, t_need[t_hero.Step++]));
                }
                else
                {
                    p.PackageList.Remove(t_item);
                    t_hero.ItemList.Add(t_item);
                    Send(_conn, new GS2C_UpdateItemAttr { Id = t_item.Id, OverlayNum = 0 });
                }
            }
            if (t_item != null) t_reply.ItemLogicId = t_item.LogicID;
            Send(_conn, new GS2C_UpdateHeroAttr { Id = t_hero.Id, FullAttr = t_hero });
            return t_reply;
        }

        // A buy adds the VIP level's next stamina pack for gold; a regen adds one point up to the max.
        // Only a request with Echo is answered.
        GS2C_RegenTiLi RegenTiLi(Conn _conn, PlayerEntry p, C2GS_RegenTiLi _req)
        {
            GS2C_RegenTiLi t_reply = new GS2C_RegenTiLi { BuyTiLi = _req.BuyTiLi };
            TiLiData t_config = p.TiLiConfig[p.Vip];
            TiLiDataPrice t_pack = t_config.Price.ElementAtOrDefault(p.BuyTiLiCount);
            if (!_req.BuyTiLi) p.TiLi = Math.Max(p.TiLi, Math.Min(t_config.Max, p.TiLi + 1));
            else if (t_pack == null || p.Gold < t_pack.Price) t_reply.ErrorCode = 1;
            else
            {
                p.Gold -= t_pack.Price;
                p.TiLi += t_pack.Value;
                ++p.BuyTiLiCount;
            }
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold, TiLi = p.TiLi, BuyTiLiCount = p.BuyTiLiCount });
            return _req.Echo ? t_reply : null;
        }

        // Heroes for hire come from hire.json beside the program.
        GS2C_HireHero Hire(Conn _conn, PlayerEntry p, C2GS_HireHero _req)
        {
            GS2C_HireHero t_reply = new GS2C_HireHero { HeroLogicId = _req.HeroLogicId };
            Hero t_hero = Load<List<Hero>>("hire.json").Find(h => h.Attrs.BaseAttr.LogicID == _req.HeroLogicId);
            int[] t_price = Ints(t_hero?.Attrs.HirePrice);
            if (t_hero == null || p.Heroes.Exists(h => h.Attrs.BaseAttr.LogicID == _req.HeroLogicId) || p.Gold < t_price[0] || p.Honor < t_price[1])
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            p.Gold -= t_price[0];
            p.Honor -= t_price[1];
            t_hero.Id = NewId("h");
            p.Heroes.Add(t_hero);
            Send(_conn, new GS2C_UpdateHeroAttr { Id = t_hero.Id, FullAttr = t_hero });
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold, Honor = p.Honor });
            return t_reply;
        }
    }
}
