// Stand-in for the game's servers (not part of the client): the hero and item requests (reinforce,
// compose and break through, skills, skill reset, rename, embed), applied by the client's own
// config tables and rules; changes are pushed as GS2C_Update* before the reply.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
    using proto;

    public partial class Server
    {
        // The levels of a BuffValue text "base,step" (ItemAttr.ProvidedExp / NeedExp): base + (level - 1) * step.
        static int LevelValue(string _value, int _level)
        {
            float[] t_parts = (_value ?? "").Split(';')[0].Split(',').Where(s => s.Length > 0)
                .Select(s => float.Parse(s, System.Globalization.CultureInfo.InvariantCulture)).Concat(new[] { 0f, 0f }).ToArray();
            return (int)Math.Floor(t_parts[0] + (_level - 1) * t_parts[1]);
        }

        static ItemTypeEnum ItemType(int _logicId)
        {
            return (ItemTypeEnum)((int?)Cfg("Item", _logicId)?["Type"] ?? 0);
        }

        // ItemConfig.GetMaxReinforceLevel.
        static int MaxReinforceLevel(int _logicId)
        {
            ItemTypeEnum t_type = ItemType(_logicId);
            return t_type == ItemTypeEnum.Weapon ? 10 : t_type == ItemTypeEnum.Embed ? 5 : 1;
        }

        // An item in the package, or worn by the hero _heroId names.
        static ItemAttr OwnItem(PlayerEntry p, string _heroId, string _itemId, out Hero _hero)
        {
            _hero = string.IsNullOrEmpty(_heroId) ? null : p.Heroes.Find(h => h.Id == _heroId);
            return (_hero != null ? _hero.ItemList : p.PackageList).Find(i => i.Id == _itemId);
        }

        // A changed item: worn ones go with their hero's update, package ones as a full item.
        void SendItem(Conn _conn, Hero _hero, ItemAttr _item, List<GS2C_UpdateItemAttr> _updates)
        {
            if (_hero != null) Send(_conn, new GS2C_UpdateHeroAttr { Id = _hero.Id, EquipItem = _item });
            else _updates.Add(new GS2C_UpdateItemAttr { Id = _item.Id, FullAttr = _item });
        }

        // Materials give their exp (a soul of the main item's kind twice); a level needs NeedExp
        // times (1 + Stage) and comes only past it, up to the max, as the client's panel counts.
        GS2C_ReinforceItem Reinforce(Conn _conn, PlayerEntry p, C2GS_ReinforceItem _req)
        {
            GS2C_ReinforceItem t_reply = new GS2C_ReinforceItem();
            Hero t_hero;
            ItemAttr t_main = OwnItem(p, _req.HeroId, _req.ItemId, out t_hero);
            List<ItemAttr> t_mats = _req.SubItem.Select(id => p.PackageList.Find(i => i.Id == id)).ToList();
            if (t_main == null || t_mats.Count == 0 || t_mats.Any(m => m == null || m == t_main || ItemType(m.LogicID) != ItemType(t_main.LogicID))
                || t_main.Level >= MaxReinforceLevel(t_main.LogicID))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            t_reply.FormerLevel = t_main.Level;
            foreach (ItemAttr t_mat in t_mats)
            {
                int t_exp = LevelValue(t_mat.ProvidedExp, t_mat.Level);
                t_main.HaveExp += ItemType(t_main.LogicID) == ItemTypeEnum.Embed && t_mat.LogicID == t_main.LogicID ? 2 * t_exp : t_exp;
                t_reply.Items.Add(RemoveItem(p, t_mat, 1));
            }
            int t_need;
            while (t_main.Level < MaxReinforceLevel(t_main.LogicID) && t_main.HaveExp > (t_need = LevelValue(t_main.NeedExp, t_main.Level) * (1 + t_main.Stage)))
            {
                t_main.HaveExp -= t_need;
                ++t_main.Level;
            }
            t_reply.CurrLevel = t_main.Level;
            SendItem(_conn, t_hero, t_main, t_reply.Items);
            TaskDone(_conn, p, TaskType.ReinforceTask);
            return t_reply;
        }

        // A blueprint (ItemConfig TypeParam "own|id,num;product;gold,honor") becomes its product; an
        // equipment item at its max level goes up a stage for the 1821 items its colour and stage
        // need (1821's Exp rows), and starts again at level 1.
        GS2C_ComposeItem Compose(Conn _conn, PlayerEntry p, C2GS_ComposeItem _req)
        {
            GS2C_ComposeItem t_reply = new GS2C_ComposeItem();
            Hero t_hero;
            ItemAttr t_main = OwnItem(p, _req.HeroId, _req.MainItem, out t_hero);
            List<ItemAttr> t_mats = _req.SubItemID.Select(id => p.PackageList.Find(i => i.Id == id)).Where(i => i != null).ToList();
            List<GS2C_UpdateItemAttr> t_updates = new List<GS2C_UpdateItemAttr>();
            t_reply.ErrorCode = 1;
            if (t_main == null) return t_reply;
            JsonNode t_config = Cfg("Item", t_main.LogicID);
            if (ItemType(t_main.LogicID) == ItemTypeEnum.Blueprint)
            {
                string[] t_param = ((string)t_config["TypeParam"]).Split(';');
                string[] t_own = t_param[0].Split('|');
                int[] t_cost = Ints(t_param[2]);
                if (t_main.OverlayNum < int.Parse(t_own[0]) || p.Gold < t_cost[0] || p.Honor < t_cost[1]) return t_reply;
                List<Tuple<ItemAttr, int>> t_use = new List<Tuple<ItemAttr, int>>();
                foreach (string t_pair in t_own.Skip(1))
                {
                    int[] t_mat = Ints(t_pair);
                    int t_left = t_mat[1];
                    foreach (ItemAttr t_item in t_mats.Where(i => i.LogicID == t_mat[0] && t_left > 0))
                    {
                        t_use.Add(Tuple.Create(t_item, Math.Min(t_left, t_item.OverlayNum)));
                        t_left -= t_use[^1].Item2;
                    }
                    if (t_left > 0) return t_reply;
                }
                foreach (Tuple<ItemAttr, int> t_item in t_use) t_updates.Add(RemoveItem(p, t_item.Item1, t_item.Item2));
                t_updates.Add(RemoveItem(p, t_main, int.Parse(t_own[0])));
                p.Gold -= t_cost[0];
                p.Honor -= t_cost[1];
                AddItem(p, int.Parse(t_param[1]), 1, t_updates);
            }
            else
            {
                int t_color = (int?)t_config["Color"] ?? 0;
                ItemAttr t_qingYing = t_mats.Find(i => i.LogicID == 1821);
                string[] t_rows = ((string)Cfg("Item", 1821)["Exp"]).Split(';');
                if (ItemType(t_main.LogicID) != ItemTypeEnum.Weapon || t_main.Level < MaxReinforceLevel(t_main.LogicID) || t_color < 2
                    || t_main.Stage >= 5 || t_color - 2 >= t_rows.Length || t_qingYing == null) return t_reply;
                int t_num = Ints(t_rows[t_color - 2])[t_main.Stage];
                if (t_qingYing.OverlayNum < t_num) return t_reply;
                t_updates.Add(RemoveItem(p, t_qingYing, t_num));
                ++t_main.Stage;
                t_main.Level = 1;
                t_main.HaveExp = 0;
                SendItem(_conn, t_hero, t_main, t_updates);
                t_reply.UpgradeStageItemId = t_main.Id;
                if (t_hero != null) t_reply.UpgradeStageHeroId = t_hero.Id;
            }
            t_reply.ErrorCode = 0;
            t_reply.ComposeItemLogicId = t_main.LogicID;
            foreach (GS2C_UpdateItemAttr t_update in t_updates) Send(_conn, t_update);
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold, Honor = p.Honor });
            return t_reply;
        }

        // SkillConfig.StartPoint[level] points raise a skill from that level (1 past the list); an
        // awake skill takes AwakeSkillGold and AwakeSkillMedal of the hero's medal per level instead.
        GS2C_UpgradeHeroSkill UpgradeSkill(Conn _conn, PlayerEntry p, C2GS_UpgradeHeroSkill _req)
        {
            GS2C_UpgradeHeroSkill t_reply = new GS2C_UpgradeHeroSkill { ErrorCode = 1 };
            Hero t_hero = p.Heroes.Find(h => h.Id == _req.HeroId);
            if (t_hero == null) return t_reply;
            int t_points = 0, t_gold = 0, t_medals = 0;
            foreach (SkillLevel t_target in _req.UpgradeSkill)
            {
                JsonNode t_skill = Cfg("Skill", t_target.SkillID);
                int t_from = t_hero.Skill.Find(s => s.SkillID == t_target.SkillID)?.Level ?? 0;
                if (t_skill == null || t_target.Level < t_from || t_target.Level > (int)t_skill["MaxLevel"]) return t_reply;
                int[] t_cost = ((string)t_skill["StartPoint"] ?? "").Split(',').Where(s => s.Length > 0).Select(int.Parse).ToArray();
                for (int l = t_from; l < t_target.Level; ++l)
                {
                    if ((int)t_skill["SkillType"] == (int)SkillTypeEnum.AwakeSkill)
                    {
                        t_gold += p.AwakeSkillGold.ElementAtOrDefault(l);
                        t_medals += p.AwakeSkillMedal.ElementAtOrDefault(l);
                    }
                    else t_points += l < t_cost.Length ? t_cost[l] : 1;
                }
            }
            ItemAttr t_medal = t_medals > 0 ? p.PackageList.Find(i => i.Id == _req.MedalItemID) : null;
            if (t_hero.SkillPoint - t_points != _req.RemainSkillPoint || t_hero.SkillPoint < t_points || p.Gold < t_gold
                || (t_medals > 0 && (t_medal == null || t_medal.OverlayNum < t_medals))) return t_reply;
            t_hero.SkillPoint -= t_points;
            foreach (SkillLevel t_target in _req.UpgradeSkill)
            {
                SkillLevel t_own = t_hero.Skill.Find(s => s.SkillID == t_target.SkillID);
                if (t_own == null) t_hero.Skill.Add(new SkillLevel { SkillID = t_target.SkillID, Level = t_target.Level });
                else t_own.Level = t_target.Level;
            }
            if (t_medal != null) Send(_conn, RemoveItem(p, t_medal, t_medals));
            p.Gold -= t_gold;
            Send(_conn, new GS2C_UpdateHeroAttr { Id = t_hero.Id, FullAttr = t_hero });
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold });
            t_reply.ErrorCode = 0;
            return t_reply;
        }

        // The points spent (one a level, less the awake skill's) come back at the NPC's price a
        // point; the common skill goes back to level 1 and the others are unlearned.
        GS2C_ResetSkillPoint ResetSkills(Conn _conn, PlayerEntry p, C2GS_ResetSkillPoint _req)
        {
            GS2C_ResetSkillPoint t_reply = new GS2C_ResetSkillPoint { ErrorCode = 1 };
            Hero t_hero = p.Heroes.Find(h => h.Id == _req.HeroId);
            if (t_hero == null) return t_reply;
            List<SkillLevel> t_awake = t_hero.Skill.Where(s => (int?)Cfg("Skill", s.SkillID)?["SkillType"] == (int)SkillTypeEnum.AwakeSkill).ToList();
            int t_spent = t_hero.Attrs.Level - t_hero.SkillPoint - t_awake.Sum(s => s.Level);
            int[] t_price = Ints(NPCClick(p, new C2GS_NPCClick { NPCId = _req.ResetNPCId }).Price);
            if (t_spent <= 0 || p.Gold < t_price[0] * t_spent || p.Honor < t_price[1] * t_spent) return t_reply;
            p.Gold -= t_price[0] * t_spent;
            p.Honor -= t_price[1] * t_spent;
            t_hero.SkillPoint += t_spent;
            int[] t_common = Ints(t_hero.Attrs.CommSkill);
            t_hero.Skill.RemoveAll(s => !t_awake.Contains(s) && s.SkillID != t_common[0]);
            foreach (SkillLevel t_skill in t_hero.Skill.Where(s => s.SkillID == t_common[0])) t_skill.Level = 1;
            Send(_conn, new GS2C_UpdateHeroAttr { Id = t_hero.Id, FullAttr = t_hero });
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold, Honor = p.Honor });
            t_reply.ErrorCode = 0;
            t_reply.ResetHeroId = t_hero.Id;
            return t_reply;
        }

        // A name of 1 to 15 characters (the client's input limit) for ChangeHeroNameGold.
        GS2C_ChangeHeroName Rename(Conn _conn, PlayerEntry p, C2GS_ChangeHeroName _req)
        {
            Hero t_hero = p.Heroes.Find(h => h.Id == _req.HeroId);
            string t_name = (_req.HeroChangeName ?? "").Trim();
            if (t_hero == null || t_name.Length == 0 || t_name.Length > 15 || p.Gold < p.ChangeHeroNameGold) return new GS2C_ChangeHeroName { ErrorCode = 1 };
            p.Gold -= p.ChangeHeroNameGold;
            t_hero.Name = t_name;
            Send(_conn, new GS2C_UpdateHeroAttr { Id = t_hero.Id, Name = t_name });
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold });
            return new GS2C_ChangeHeroName();
        }

        // Each skill slot of the equipment: a new skill item's id (it goes into the slot), "" to
        // keep the slot's skill, "-" for none; priced by the smith's "gold,honor|gold,honor" for 1 or 2 new.
        GS2C_EmbedItem Embed(Conn _conn, PlayerEntry p, C2GS_EmbedItem _req)
        {
            GS2C_EmbedItem t_reply = new GS2C_EmbedItem { ErrorCode = 1 };
            Hero t_hero;
            ItemAttr t_main = OwnItem(p, _req.HeroId, _req.MainItemId, out t_hero);
            List<ItemAttr> t_new = _req.NewEmbedItemId.Where(id => id.Length > 0 && id != "-").Select(id => p.PackageList.Find(i => i.Id == id)).ToList();
            string[] t_prices = NPCClick(p, new C2GS_NPCClick { NPCId = 300 }).Price.Split('|');
            int[] t_price = t_new.Count > 0 && t_new.Count <= t_prices.Length ? Ints(t_prices[t_new.Count - 1]) : new[] { 0, 0 };
            if (t_main == null || ItemType(t_main.LogicID) != ItemTypeEnum.Weapon || t_new.Count == 0 || t_new.Any(i => i == null || ItemType(i.LogicID) != ItemTypeEnum.Embed)
                || p.Gold < t_price[0] || p.Honor < t_price[1]) return t_reply;
            List<SkillLevel> t_skills = new List<SkillLevel>();
            List<GS2C_UpdateItemAttr> t_updates = new List<GS2C_UpdateItemAttr>();
            for (int i = 0; i < _req.NewEmbedItemId.Count; ++i)
            {
                string t_id = _req.NewEmbedItemId[i];
                ItemAttr t_item = t_id.Length > 0 && t_id != "-" ? p.PackageList.Find(x => x.Id == t_id) : null;
                if (t_item != null)
                {
                    t_skills.Add(new SkillLevel { SkillID = t_item.LogicID, Level = t_item.Level });
                    t_updates.Add(RemoveItem(p, t_item, 1));
                }
                else if (t_id.Length == 0 && i < t_main.SkillList.Count) t_skills.Add(t_main.SkillList[i]);
            }
            t_main.SkillList.Clear();
            t_main.SkillList.AddRange(t_skills);
            p.Gold -= t_price[0];
            p.Honor -= t_price[1];
            SendItem(_conn, t_hero, t_main, t_updates);
            foreach (GS2C_UpdateItemAttr t_update in t_updates) Send(_conn, t_update);
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold, Honor = p.Honor });
            t_reply.ErrorCode = 0;
            t_reply.EmbedItemId = t_main.Id;
            t_reply.EmbedCount = t_new.Count;
            if (t_hero != null) t_reply.HeroId = t_hero.Id;
            return t_reply;
        }
    }
}
