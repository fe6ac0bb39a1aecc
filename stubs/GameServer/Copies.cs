// Stand-in for the game's servers (not part of the client): the copy requests beside entering and
// ending one (tries, reset, sweep, revive, the map's chest), by the player's own tables.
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
        // Gold for the first, second, ... revive in a copy.
        const string RevivePrice = "10;20;30";

        // The player's tries and resets of the copy today.
        static CopyFightData FightNum(PlayerEntry p, int _copyId)
        {
            CopyFightData t_data = p.CopyFightNum.Find(c => c.CopyId == _copyId);
            if (t_data == null)
            {
                t_data = new CopyFightData { CopyId = _copyId };
                p.CopyFightNum.Add(t_data);
            }
            return t_data;
        }

        // A revive in the copy being fought costs the revive's price in gold.
        GS2C_CopyRevive CopyRevive(Conn _conn, Account _account, C2GS_CopyRevive _req)
        {
            PlayerEntry p = _account.Player;
            int[] t_prices = Ints(RevivePrice);
            GS2C_CopyRevive t_reply = new GS2C_CopyRevive { CopyId = _req.CopyId, ReviveIdx = _req.ReviveIdx + 1 };
            if (!_account.Fights.Values.Any(f => f[0] == _req.CopyId) || _req.ReviveIdx >= RevivePrice.Split(';').Length || p.Gold < t_prices[_req.ReviveIdx])
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            p.Gold -= t_prices[_req.ReviveIdx];
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold });
            return t_reply;
        }

        // The tries start again for the reset's price, up to the VIP level's number of resets.
        GS2C_ResetCopyFightNum ResetCopyFightNum(Conn _conn, PlayerEntry p, C2GS_ResetCopyFightNum _req)
        {
            GS2C_ResetCopyFightNum t_reply = new GS2C_ResetCopyFightNum { RaidReset = _req.RaidReset };
            CopyFightData t_data = FightNum(p, _req.CopyId);
            PriceData t_price = p.CopyResetPrice[Math.Min(t_data.ResetNum, p.CopyResetPrice.Count - 1)];
            int t_limit = p.CopyRestLimit[Math.Min(p.Vip, p.CopyRestLimit.Count - 1)];
            if ((t_limit > 0 && t_data.ResetNum >= t_limit) || p.Gold < t_price.Gold || p.Honor < t_price.Honor)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            p.Gold -= t_price.Gold;
            p.Honor -= t_price.Honor;
            t_data.FightNum = 0;
            ++t_data.ResetNum;
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold, Honor = p.Honor, CopyFightNum = t_data });
            return t_reply;
        }

        // A sweep of a copy cleared with a high score wins it once per try left (at most the sweeps
        // left, or every try at BuyRaidsNumGold each when none are), for its stamina, without a fight.
        GS2C_RaidCopy RaidCopy(Conn _conn, PlayerEntry p, C2GS_RaidCopy _req)
        {
            GS2C_RaidCopy t_reply = new GS2C_RaidCopy();
            JsonNode t_copy = Cfg("Copy", _req.CopyId);
            CopyCompleteAttr t_done = p.CopyList.Find(c => c.Id == _req.CopyId);
            TiLiData t_tili = p.TiLiConfig[p.Vip];
            CopyFightData t_data = FightNum(p, _req.CopyId);
            int t_tries = t_tili.CopyLimit[0] - t_data.FightNum, t_raids = t_tili.MaxRaids - p.RaidsNum;
            int t_num = t_raids > 0 ? Math.Min(t_tries, t_raids) : t_tries;
            int t_gold = t_raids > 0 ? 0 : p.BuyRaidsNumGold * t_num;
            int t_cost = ((int?)t_copy?["TiLi"] ?? 0) * t_num;
            if (t_copy == null || t_done == null || t_done.Score < 17800 || t_num <= 0 || p.Gold < t_gold || p.TiLi < t_cost)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            p.Gold -= t_gold;
            p.TiLi -= t_cost;
            t_data.FightNum += t_num;
            p.RaidsNum += Math.Min(t_num, Math.Max(t_raids, 0));
            string t_record = NewId("f");
            _conn.Account.Fights[t_record] = new[] { _req.CopyId, t_num };
            // each swept try is won as with the castle whole, its rewards times the tries, each counted for the tasks
            C2GS_EndCopy t_won = new C2GS_EndCopy { FightCopyRecord = t_record, Result = EndCopyResult.ECOPY_RESULT_VICTORY, CastleHPPercent = 1 };
            t_won.FightHeroes.AddRange(_req.FightHeroes);
            t_reply.EndCopy = EndCopy(_conn, _conn.Account, t_won);
            for (int i = 1; i < t_num; i++) CopyTasks(_conn, p, _req.CopyId);
            t_reply.FightHeroes.AddRange(_req.FightHeroes.Select(h => h.Id));
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold, TiLi = p.TiLi, CopyFightNum = t_data, RaidsNum = p.RaidsNum });
            return t_reply;
        }

        // The map's chest: free openings first (the VIP level's), then each costs honor or gold;
        // it gives the chest's items.
        GS2C_OpenChest OpenChest(Conn _conn, PlayerEntry p, C2GS_OpenChest _req)
        {
            bool t_honor = _req.ChestType == 0;
            GS2C_OpenChest t_reply = new GS2C_OpenChest { ChestType = _req.ChestType, FreeOrCost = _req.FreeOrPay };
            PriceData t_free = p.TiLiConfig[p.Vip].MaxFreeChest;
            bool t_isFree = (t_honor ? p.ChestOpenNum.Honor < t_free.Honor : p.ChestOpenNum.Gold < t_free.Gold);
            int t_cost = t_isFree ? 0 : t_honor ? p.ChestHonorCost : p.ChestGoldCost;
            if (t_isFree != _req.FreeOrPay || (t_honor ? p.Honor : p.Gold) < t_cost)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            if (t_honor)
            {
                p.Honor -= t_cost;
                ++p.ChestOpenNum.Honor;
            }
            else
            {
                p.Gold -= t_cost;
                ++p.ChestOpenNum.Gold;
            }
            List<GS2C_UpdateItemAttr> t_updates = new List<GS2C_UpdateItemAttr>();
            foreach (SkillLevel t_give in t_honor ? p.HonorChestGive : p.GoldChestGive)
            {
                t_reply.RewardItem.Add(t_give);
                AddItem(p, t_give.SkillID, t_give.Level, t_updates);
            }
            foreach (GS2C_UpdateItemAttr t_update in t_updates) Send(_conn, t_update);
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold, Honor = p.Honor, ChestOpenNum = p.ChestOpenNum });
            return t_reply;
        }

        // The honor that a castle's guards earned since the last collect, as GuardNPCParam gives it
        // (honor a minute for each guard, at most the maximum); the clock starts again. Nothing is
        // answered.
        void GuardCollect(Conn _conn, PlayerEntry p, C2GS_GuardCollect _req)
        {
            CopyCompleteAttr t_copy = p.CopyList.Find(c => c.Id == _req.CopyId);
            if (t_copy == null || t_copy.GuardHeroes.Count == 0) return;
            string[] t_param = p.GuardNPCParam[_req.CopyId].Split(',');
            float t_rate = float.Parse(t_param[0], CultureInfo.InvariantCulture) * t_copy.GuardHeroes.Count;
            p.Honor += (int)Math.Min(float.Parse(t_param[1], CultureInfo.InvariantCulture), t_rate * ((Now() - t_copy.GuardTime) / 60));
            t_copy.GuardTime = Now();
            Send(_conn, new GS2C_UpdatePlayer { Honor = p.Honor, CopyComplete = t_copy });
        }
    }
}
