// Stand-in for the game's servers (not part of the client): shop refreshes and the city's exchanges
// (items, medals, mobility, campaign), each taking what the player's table or the NPC asks and giving
// what it offers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    using proto;

    public partial class Server
    {
        // Medals handed in for one medal at the medal exchange (GS2C_NPCClick.MedalExNum).
        const int MedalExNum = 3;

        // The price of the next refresh (GUIMerchant.GetRefreshPrice: the VIP level's RefreshNum a
        // day, past the list's end the last price), paid when the player has it; false otherwise.
        static bool PayRefresh(PlayerEntry p, int _idx, List<PriceData> _prices)
        {
            int t_max = p.TiLiConfig[p.Vip].RefreshNum;
            if ((t_max >= 0 && _idx >= t_max) || _prices.Count == 0) return false;
            PriceData t_price = _prices[Math.Min(_idx, _prices.Count - 1)];
            if (p.Honor < t_price.Honor || p.Gold < t_price.Gold) return false;
            p.Honor -= t_price.Honor;
            p.Gold -= t_price.Gold;
            return true;
        }

        GS2C_RefreshBuyNum RefreshBuyNum(Conn _conn, PlayerEntry p, C2GS_RefreshBuyNum _req)
        {
            GS2C_RefreshBuyNum t_reply = new GS2C_RefreshBuyNum { CommonOrTreasure = _req.CommonOrTreasure, NPCId = _req.NPCId };
            NPCType t_type = (NPCType)((int?)Cfg("NPC", _req.NPCId)?["Type"] ?? -1);
            if (_req.CommonOrTreasure)
            {
                BuyItemsData t_data = p.BuyItems.Find(b => b.NPCId == _req.NPCId);
                if (t_type != NPCType.Merchant || t_data == null || t_data.BuyItems.Count == 0 || !PayRefresh(p, t_data.RefreshIdx, p.RefreshPrice))
                {
                    t_reply.ErrorCode = 1;
                    return t_reply;
                }
                t_reply.RefreshIdx = ++t_data.RefreshIdx;
                t_data.BuyItems.Clear();
            }
            else
            {
                // Each rotating shop: its stock, refresh count and prices in the player.
                Func<int, int> t_idx = null;
                List<TreasureItem> t_items = null;
                List<PriceData> t_prices = null;
                switch (t_type)
                {
                    case NPCType.Treasure: t_items = p.TrItems; t_prices = p.TrRefreshPrice; t_idx = d => p.TrRefreshIdx += d; break;
                    case NPCType.EliteMerchant: t_items = p.EliteItems; t_prices = p.EliteRefreshPrice; t_idx = d => p.EliteRefreshIdx += d; break;
                    case NPCType.ProfiteerMerchant: t_items = p.ProfiteerItems; t_prices = p.ProfiteerRefreshPrice; t_idx = d => p.ProRefreshIdx += d; break;
                    case NPCType.UnionMerchant: t_items = p.UnionItems; t_prices = p.UnionRefreshPrice; t_idx = d => p.UnionRefreshIdx += d; break;
                    case NPCType.DuelMerchant: t_items = p.dItems; t_prices = p.dRefreshPrice; t_idx = d => p.dRefreshIdx += d; break;
                }
                if (t_items == null || !PayRefresh(p, t_idx(0), t_prices))
                {
                    t_reply.ErrorCode = 1;
                    return t_reply;
                }
                t_reply.RefreshIdx = t_idx(1);
                // New stock: every good back to its full count (the bought count is Num's high half).
                foreach (TreasureItem t_item in t_items) t_item.Num &= 0xFFFF;
                t_reply.TrItems.AddRange(t_items);
            }
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold, Honor = p.Honor });
            return t_reply;
        }

        // Takes each (package item id, count) of _items, when they hold _need (item logic id, count) in
        // all; the updates go to _updates. False, with nothing taken, otherwise.
        static bool TakeItems(PlayerEntry p, IEnumerable<ExItem> _items, IEnumerable<SkillLevel> _need, List<GS2C_UpdateItemAttr> _updates)
        {
            List<KeyValuePair<ItemAttr, int>> t_take = new List<KeyValuePair<ItemAttr, int>>();
            foreach (ExItem t_ex in _items)
            {
                for (int i = 0; i < t_ex.ItemId.Count && i < t_ex.ExchnageNum.Count; i++)
                {
                    ItemAttr t_item = p.PackageList.Find(x => x.Id == t_ex.ItemId[i]);
                    if (t_item == null) return false;
                    t_take.Add(new KeyValuePair<ItemAttr, int>(t_item, t_ex.ExchnageNum[i]));
                }
            }
            foreach (SkillLevel t_need in _need)
            {
                if (t_take.Where(t => t.Key.LogicID == t_need.SkillID).Sum(t => t.Value) < t_need.Level) return false;
            }
            if (t_take.GroupBy(t => t.Key).Any(g => g.Sum(t => t.Value) > g.Key.OverlayNum)) return false;
            foreach (KeyValuePair<ItemAttr, int> t_one in t_take) _updates.Add(RemoveItem(p, t_one.Key, t_one.Value));
            return true;
        }

        // Hands in the items of the player's current ExItems step for its gold (GUIExMerchant).
        GS2C_ExItems ExItems(Conn _conn, PlayerEntry p, C2GS_ExItems _req)
        {
            GS2C_ExItems t_reply = new GS2C_ExItems();
            ExItemsData t_step = p.ExItems.ElementAtOrDefault(p.ExItemIdx);
            if (t_step == null || !TakeItems(p, _req.Items, t_step.ExItemList, t_reply.Items))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            p.Gold += t_step.Gold;
            ++p.ExItemIdx;
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold, ExItemIdx = p.ExItemIdx });
            return t_reply;
        }

        // MedalExNum medals of other kinds for one medal that the NPC offers (GUIMedalEx).
        GS2C_ExchangeMedal ExchangeMedal(Conn _conn, PlayerEntry p, C2GS_ExchangeMedal _req)
        {
            GS2C_ExchangeMedal t_reply = new GS2C_ExchangeMedal();
            List<ItemAttr> t_given = _req.ExchangeId.Select(id => p.PackageList.Find(i => i.Id == id)).ToList();
            int t_num = t_given.Count / MedalExNum;
            if (!MedalOffer().Contains(_req.MainMedalLogicId) || t_num == 0 || t_given.Count % MedalExNum != 0
                || t_given.Any(i => i == null || i.LogicID == _req.MainMedalLogicId)
                || t_given.GroupBy(i => i).Any(g => g.Count() > g.Key.OverlayNum))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            foreach (IGrouping<ItemAttr, ItemAttr> t_stack in t_given.GroupBy(i => i)) t_reply.Items.Add(RemoveItem(p, t_stack.Key, t_stack.Count()));
            AddItem(p, _req.MainMedalLogicId, t_num, t_reply.Items);
            return t_reply;
        }

        static IEnumerable<int> MedalOffer()
        {
            return Table("Item").Values.Where(i => (int)i["Type"] == (int)ItemTypeEnum.Medal).Select(i => (int)i["_id"]);
        }

        // Heroes rested past GrabHeroRecoverTime give their mobility: 10 honor and 1 feat each, with
        // the VIP level's ExHonorFeat bonus (GUIMobilityEx shows it as base + %).
        static int[] MobilityOffer(PlayerEntry p, List<Hero> _rested)
        {
            _rested.AddRange(p.Heroes.Where(h => Now() - h.GrabTime >= p.GrabHeroRecoverTime));
            List<int> t_bonus = p.TiLiConfig[p.Vip].ExHonorFeat;
            return new[] { 10 * _rested.Count * (100 + t_bonus[0]) / 100, _rested.Count * (100 + t_bonus[1]) / 100 };
        }

        GS2C_MobilityEx MobilityEx(Conn _conn, PlayerEntry p)
        {
            GS2C_MobilityEx t_reply = new GS2C_MobilityEx();
            List<Hero> t_rested = new List<Hero>();
            int[] t_offer = MobilityOffer(p, t_rested);
            if (t_rested.Count == 0 || p.TotalCombat < p.MobilityExMinTotalCombat)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            p.Honor += t_offer[0];
            p.Feat += t_offer[1];
            t_reply.GrabTime = Now();
            foreach (Hero t_hero in t_rested)
            {
                t_hero.GrabTime = t_reply.GrabTime;
                t_reply.HeroesGrabTime.Add(new SkillLevel { SkillID = t_hero.Attrs.BaseAttr.LogicID, Level = t_hero.GrabTime });
            }
            Send(_conn, new GS2C_UpdatePlayer { Honor = p.Honor, Feat = p.Feat });
            return t_reply;
        }

        // The player's current campaign step: its values (ids below 1050) and items for its prize.
        GS2C_CampaignEx CampaignEx(Conn _conn, PlayerEntry p, C2GS_CampaignEx _req)
        {
            GS2C_CampaignEx t_reply = new GS2C_CampaignEx();
            CampaignExData t_step = p.CampaignExItems.ElementAtOrDefault(p.cExIdx);
            List<SkillLevel> t_values = t_step == null ? null : t_step.NeedItems.Where(i => i.SkillID < 1050).ToList();
            if (t_step == null || _req.cExIdx != p.cExIdx || t_values.Any(v => Value(p, v.SkillID) < v.Level)
                || !TakeItems(p, _req.Items.Where(e => !e.ItemId.Any(id => t_values.Exists(v => v.SkillID.ToString() == id))),
                    t_step.NeedItems.Where(i => i.SkillID >= 1050), t_reply.Items))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            foreach (SkillLevel t_value in t_values) Value(p, t_value.SkillID, -t_value.Level);
            foreach (SkillLevel t_prize in t_step.ToItems)
            {
                if (t_prize.SkillID < 1050) Value(p, t_prize.SkillID, t_prize.Level);
                else AddItem(p, t_prize.SkillID, t_prize.Level, t_reply.Items);
            }
            ++p.cExIdx;
            SendValues(_conn, p);
            Send(_conn, new GS2C_UpdatePlayer { cExIdx = p.cExIdx });
            return t_reply;
        }
    }
}
