// Stand-in for the game's servers (not part of the client): rank lists, the arena, city guards and
// grabs, and the duel field, between the accounts of this stand-in. The fights themselves run in
// the client; their results decide what is recorded here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    using proto;

    public partial class Server
    {
        // Top-4 power that places a player in arena group 1 (A); everyone else is in group 2 (B).
        const int ArenaCombat = 400;
        const int DuelPageSize = 10;

        // The arena ladder, best first, by Pid; a group's ranks are the order of its members here.
        private readonly List<string> m_arena = new List<string>();
        // Arena fights started and not yet done, by attacker Pid.
        private readonly Dictionary<string, GS2C_ArenaChallenge> m_arenaFights = new Dictionary<string, GS2C_ArenaChallenge>();
        // The grab target last found, and the raiders of the grab started, by raider Pid.
        private readonly Dictionary<string, GS2C_GuardGrab> m_grabs = new Dictionary<string, GS2C_GuardGrab>();
        private readonly Dictionary<string, List<Hero>> m_grabRaiders = new Dictionary<string, List<Hero>>();
        // Each duel entrant's twelve heroes (three teams of four), lives per team, coins and defeats;
        // an entrant without one (entered before this server ran) has its first twelve heroes.
        private readonly Dictionary<string, DuelEntry> m_duels = new Dictionary<string, DuelEntry>();

        // Duels started and not yet ended, by challenger Pid.
        private readonly Dictionary<string, GS2C_StartDuel> m_duelFights = new Dictionary<string, GS2C_StartDuel>();

        class DuelEntry
        {
            public List<string> Heroes = new List<string>();
            public int[] Lives = new int[3];
            public int Coins;
            public int BeenAttacked;
        }

        Account ByPid(string _pid)
        {
            return m_accounts.Values.FirstOrDefault(a => a.Player.Pid == _pid);
        }

        static int Power(IEnumerable<Hero> _heroes)
        {
            return _heroes.Sum(h => h.Combat);
        }

        static List<Hero> HeroesOf(PlayerEntry p, IEnumerable<string> _ids)
        {
            return _ids.Select(id => p.Heroes.Find(h => h.Id == id)).Where(h => h != null).ToList();
        }

        // Power totals, and the arena group by top-4 power; a newcomer joins the ladder last,
        // defending with its four strongest heroes. Done on entering the game, and for players
        // not yet placed whenever the ladder is read.
        void Place(PlayerEntry p)
        {
            List<Hero> t_best = p.Heroes.OrderByDescending(h => h.Combat).Take(4).ToList();
            p.TotalCombat = Power(p.Heroes);
            p.Combat4H = Power(t_best);
            p.ArenaData.Groups = p.Combat4H >= ArenaCombat ? 1 : 2;
            if (!m_arena.Contains(p.Pid)) m_arena.Add(p.Pid);
            if (p.ArenaData.Hero.Count == 0) p.ArenaData.Hero.AddRange(t_best.Select(h => h.Id));
        }

        GS2C_EnterGame JoinArena(GS2C_EnterGame _reply)
        {
            if (_reply.Entry == null) return _reply;
            Ladder();
            Place(_reply.Entry);
            return _reply;
        }

        List<PlayerEntry> Ladder()
        {
            foreach (Account t_account in m_accounts.Values.Where(a => !m_arena.Contains(a.Player.Pid))) Place(t_account.Player);
            return m_arena.Select(ByPid).Where(a => a != null).Select(a => a.Player).ToList();
        }

        List<PlayerEntry> ArenaGroup(int _group)
        {
            return Ladder().Where(x => x.ArenaData.Groups == _group).ToList();
        }

        // A win climbs 10 points for each place the rival stands above, at least 10.
        int GainScore(PlayerEntry p, PlayerEntry _rival)
        {
            List<PlayerEntry> t_group = ArenaGroup(p.ArenaData.Groups);
            return 10 * Math.Max(1, t_group.IndexOf(p) - t_group.IndexOf(_rival));
        }

        GS2C_Rank Rank(PlayerEntry p, RankType _type)
        {
            GS2C_Rank t_reply = new GS2C_Rank { Type = _type, ArenaCombat = ArenaCombat };
            List<PlayerEntry> t_players = Ladder();
            IEnumerable<PlayerEntry> t_rows = _type == RankType.Arena ? ArenaGroup(p.ArenaData.Groups)
                : _type == RankType.Elite ? t_players.OrderByDescending(x => x.ArenaScore)
                : t_players.OrderByDescending(x => x.TotalCombat);
            if (_type == RankType.Union)
            {
                // A union's row (GUIRank, UnionRankItem): its id in Pid, its name, its notice in UnionName, wins and
                // losses packed in Value2, its member count in Value3.
                foreach (IGrouping<string, PlayerEntry> t_union in t_players.Where(x => !string.IsNullOrEmpty(x.UnionId)).GroupBy(x => x.UnionId)
                    .OrderByDescending(g => g.Sum(x => x.TotalCombat)))
                {
                    UnionListData t_data = m_unions.Find(u => u.Data.UnionId == t_union.Key).Data;
                    t_reply.Values.Add(new GS2C_Rank.RankValue { Rank = t_reply.Values.Count + 1, Pid = t_union.Key, Name = t_data.Name,
                        Value = t_union.Sum(x => x.TotalCombat), Value2 = t_data.FWins << 16 | t_data.FFails, Value3 = t_union.Count(),
                        UnionId = t_union.Key, UnionName = t_data.PubNote });
                }
                return t_reply;
            }
            foreach (PlayerEntry t_player in t_rows)
            {
                int t_lineup = Power(HeroesOf(t_player, t_player.ArenaData.Hero));
                GS2C_Rank.RankValue t_row = new GS2C_Rank.RankValue { Rank = t_reply.Values.Count + 1, Pid = t_player.Pid, Name = t_player.PlayerName,
                    Vip = t_player.Vip, UnionId = t_player.UnionId ?? "", UnionName = "" };
                if (_type == RankType.Arena)
                {
                    t_row.Value = t_lineup;
                    t_row.Value2 = t_player.ArenaData.AttackedNum;
                    t_row.Value3 = t_player == p ? 0 : GainScore(p, t_player);
                    t_row.Value4 = t_player.ArenaScore;
                }
                else if (_type == RankType.Elite)
                {
                    t_row.Value = t_player.ArenaData.Groups;
                    t_row.Value1 = t_lineup;
                    t_row.Value2 = t_player.ArenaScore;
                }
                else
                {
                    t_row.Value = t_player.TotalCombat;
                    t_row.Value1 = t_player.Combat4H;
                }
                t_reply.Values.Add(t_row);
            }
            return t_reply;
        }

        // A lock request only sets the lock. A new lineup is free the first time, then costs
        // ArenaChangeLineupGold; sending the same lineup again costs nothing.
        GS2C_ArenaChangeLineup ChangeLineup(Conn _conn, PlayerEntry p, C2GS_ArenaChangeLineup _req)
        {
            GS2C_ArenaChangeLineup t_reply = new GS2C_ArenaChangeLineup();
            if (_req.LockHeroesSpecified)
            {
                if (p.TotalCombat < p.MinArenaLockHeroesCombat) t_reply.ErrorCode = 1;
                else p.ArenaData.LockedHeroes = t_reply.LockHeroes = _req.LockHeroes;
                return t_reply;
            }
            List<Hero> t_heroes = HeroesOf(p, _req.NewHeroList.Distinct());
            bool t_same = t_heroes.Count == p.ArenaData.Hero.Count && t_heroes.All(h => p.ArenaData.Hero.Contains(h.Id));
            if (t_heroes.Count == 0 || t_heroes.Count > 4 || t_heroes.Count != _req.NewHeroList.Count
                || (!t_same && (_req.FreeOrPaid ? p.ArenaData.ChangeNum > 0 : p.Gold < p.ArenaChangeLineupGold)))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            if (!t_same)
            {
                if (!_req.FreeOrPaid) p.Gold -= p.ArenaChangeLineupGold;
                ++p.ArenaData.ChangeNum;
                p.ArenaData.Hero.Clear();
                p.ArenaData.Hero.AddRange(t_heroes.Select(h => h.Id));
                Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold });
            }
            t_reply.ChangeNum = p.ArenaData.ChangeNum;
            t_reply.NewHeroList.AddRange(p.ArenaData.Hero);
            return t_reply;
        }

        GS2C_ArenaCheck ArenaCheck(PlayerEntry p, C2GS_ArenaCheck _req)
        {
            Account t_rival = ByPid(_req.Pid);
            GS2C_ArenaCheck t_reply = new GS2C_ArenaCheck { Pid = _req.Pid, ChallengeOrLearn = _req.ChallengeOrLearn };
            if (t_rival == null || t_rival.Player == p || p.ArenaData.Groups == 0 || t_rival.Player.ArenaData.Groups == 0)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            PlayerEntry t_other = t_rival.Player;
            t_reply.Vip = t_other.Vip;
            t_reply.ChallengeName = t_other.PlayerName;
            t_reply.ChallengeHeroes.AddRange(HeroesOf(t_other, t_other.ArenaData.Hero));
            t_reply.GainScore = GainScore(p, t_other);
            return t_reply;
        }

        // A challenge costs honor within the day's attacks and gold past them; a study costs honor.
        GS2C_ArenaChallenge ArenaChallenge(Conn _conn, PlayerEntry p, C2GS_ArenaChallenge _req)
        {
            Account t_rival = ByPid(_req.Pid);
            List<Hero> t_own = HeroesOf(p, _req.Heroes.Distinct());
            GS2C_ArenaChallenge t_reply = new GS2C_ArenaChallenge { ChallengeOrLearn = _req.ChallengeOrLearn, DefenderPid = _req.Pid };
            bool t_gold = _req.ChallengeOrLearn && p.ArenaData.AttackedNum >= p.ArenaMaxAttackNumADay;
            int t_cost = !_req.ChallengeOrLearn ? p.ArenaLearnOtherConsumeHonor : t_gold ? p.ArenaAttackConsumeGold : p.ArenaAttackConsumeHonor;
            if (t_rival == null || t_rival.Player == p || t_own.Count != 4 || t_own.Count != _req.Heroes.Count || (t_gold ? p.Gold : p.Honor) < t_cost)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            if (t_gold) p.Gold -= t_cost;
            else p.Honor -= t_cost;
            if (_req.ChallengeOrLearn) ++p.ArenaData.AttackedNum;
            PlayerEntry t_other = t_rival.Player;
            t_reply.AttackedNum = p.ArenaData.AttackedNum;
            t_reply.Attackers.AddRange(t_own);
            t_reply.Defenders.AddRange(HeroesOf(t_other, t_other.ArenaData.Hero));
            t_reply.DefenderVip = t_other.Vip;
            t_reply.DefenderName = t_other.PlayerName;
            m_arenaFights[p.Pid] = t_reply;
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold, Honor = p.Honor });
            return t_reply;
        }

        // A won challenge takes the rival's place on the ladder if it stood higher, adds the score
        // and, on the first win over that rival, the group's arena coins, and counts for the arena task;
        // both players get a report.
        GS2C_ArenaChallengeDone ArenaChallengeDone(Conn _conn, PlayerEntry p, C2GS_ArenaChallengeDone _req)
        {
            GS2C_ArenaChallengeDone t_reply = new GS2C_ArenaChallengeDone { Result = _req.Result, ChallengeOrLearn = _req.ChallengeOrLearn, ChallengePid = _req.ChallengePid };
            GS2C_ArenaChallenge t_fight;
            Account t_rival = ByPid(_req.ChallengePid);
            if (!m_arenaFights.TryGetValue(p.Pid, out t_fight) || t_fight.DefenderPid != _req.ChallengePid || t_rival == null)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            m_arenaFights.Remove(p.Pid);
            if (!t_fight.ChallengeOrLearn) return t_reply;
            PlayerEntry t_other = t_rival.Player;
            if (_req.Result == EndCopyResult.ECOPY_RESULT_VICTORY)
            {
                p.ArenaScore += GainScore(p, t_other);
                if (!p.ArenaData.Attacked.Contains(t_other.Pid))
                {
                    t_reply.GainArenaCoin = p.ArenaData.Groups == 1 ? p.ArenaAGroupGainArenaCoin : p.ArenaBGroupGainArenaCoin;
                    p.ArenaCoin += t_reply.GainArenaCoin;
                    p.ArenaData.Attacked.Add(t_other.Pid);
                }
                int t_mine = m_arena.IndexOf(p.Pid), t_theirs = m_arena.IndexOf(t_other.Pid);
                if (t_theirs >= 0 && t_theirs < t_mine)
                {
                    m_arena[t_theirs] = p.Pid;
                    m_arena[t_mine] = t_other.Pid;
                }
                Send(_conn, new GS2C_UpdatePlayer { ArenaCoin = p.ArenaCoin, ArenaScore = p.ArenaScore });
                TaskDone(_conn, p, TaskType.ArenaTask);
            }
            Report(MailType.ArenaMail, p, t_other, t_fight.Attackers, t_fight.Defenders, _req.Result, 0);
            return t_reply;
        }

        // Guarding posts a hero in a completed city and starts its change cooldown; recalling
        // takes it back. The city's honor clock starts with its first guard.
        GS2C_GuardHero GuardHero(Conn _conn, PlayerEntry p, C2GS_GuardHero _req)
        {
            GS2C_GuardHero t_reply = new GS2C_GuardHero();
            CopyCompleteAttr t_city = p.CopyList.Find(c => c.Id == _req.CopyId && c.CompleteStyle == CopyComplete.result_success);
            Hero t_hero = p.Heroes.Find(h => h.Id == _req.HeroId);
            CopyCompleteAttr t_guarded = p.CopyList.Find(c => c.GuardHeroes.Contains(_req.HeroId));
            if (t_city == null || t_hero == null || Now() - t_hero.GuardTime < p.GuardChangeInterval
                || (_req.GuardOrUnguard ? t_guarded != null || t_city.GuardHeroes.Count >= GuardParam(p, _req.CopyId)[2] : t_guarded == null))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            if (_req.GuardOrUnguard)
            {
                if (t_city.GuardHeroes.Count == 0) t_city.GuardTime = t_city.GuardTimeFeat = Now();
                t_city.GuardHeroes.Add(t_hero.Id);
            }
            else t_guarded.GuardHeroes.Remove(t_hero.Id);
            t_hero.GuardTime = Now();
            Send(_conn, new GS2C_UpdateHeroAttr { Id = t_hero.Id, GuardTime = t_hero.GuardTime });
            Send(_conn, new GS2C_UpdatePlayer { CopyComplete = t_guarded ?? t_city });
            return t_reply;
        }

        // The city's guard parameters (GuardNPCParam): honor a minute, honor max, guards, feat a
        // minute, feat max, feat's minimum total level.
        static float[] GuardParam(PlayerEntry p, int _copyId)
        {
            return p.GuardNPCParam[Math.Min(_copyId, p.GuardNPCParam.Count - 1)].Split(',')
                .Select(x => float.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }

        // What a grab takes: the honor and feat the city's guards have gathered, as the client's
        // GuardCastleHeader counts them.
        static int[] Gathered(PlayerEntry p, CopyCompleteAttr _city)
        {
            float[] t_param = GuardParam(p, _city.Id);
            int t_honor = (int)Math.Min(t_param[1], t_param[0] * _city.GuardHeroes.Count * ((Now() - _city.GuardTime) / 60));
            int t_level = HeroesOf(p, _city.GuardHeroes).Sum(h => h.Attrs.Level);
            int t_feat = t_level < t_param[5] ? 0 : (int)Math.Min(t_param[4], t_param[3] * ((Now() - _city.GuardTimeFeat) / 60));
            return new[] { t_honor, t_feat };
        }

        // The guard officer tells how many other players guard this city, and how many of them
        // can be grabbed (not shielded).
        GS2C_NPCClick GuardCounts(PlayerEntry p, GS2C_NPCClick _reply, int _copyId)
        {
            if (_reply.NPCClickType != NPCType.GuardOfficer) return _reply;
            _reply.OtherPlayers = Guards(p, _copyId, false).Count;
            _reply.OtherGrabPlayers = Guards(p, _copyId, true).Count;
            return _reply;
        }

        // The other players guarding the city _copyId; with _grabbable, only those not shielded.
        List<PlayerEntry> Guards(PlayerEntry p, int _copyId, bool _grabbable)
        {
            return m_accounts.Values.Select(a => a.Player).Where(x => x != p && x.CopyList.Exists(c => c.Id == _copyId && c.GuardHeroes.Count > 0
                && (!_grabbable || c.GrabETime + x.GrabShieldHonors * 3600 <= Now()))).ToList();
        }

        // The next other player guarding this city and not shown since the last reset, for the
        // city's search cost (Copy GrabSearch honor); a shielded city is passed over.
        GS2C_GuardGrab GuardGrab(Conn _conn, PlayerEntry p, C2GS_GuardGrab _req)
        {
            GS2C_GuardGrab t_reply = new GS2C_GuardGrab();
            int t_cost = (int?)Cfg("Copy", _req.CopyId)?["GrabSearch"] ?? 0;
            List<PlayerEntry> t_guards = Guards(p, _req.CopyId, true);
            PlayerEntry t_target = t_guards.FirstOrDefault(x => !_req.ExceptPid.Contains(x.Pid));
            t_reply.ClearExceptPid = t_target == null;
            t_target = t_target ?? t_guards.FirstOrDefault();
            if (t_target == null || !p.CopyList.Exists(c => c.Id == _req.CopyId && c.GuardHeroes.Count > 0) || p.Honor < t_cost)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            p.Honor -= t_cost;
            CopyCompleteAttr t_city = t_target.CopyList.Find(c => c.Id == _req.CopyId);
            int[] t_gathered = Gathered(t_target, t_city);
            t_reply.FightHeroes.AddRange(HeroesOf(t_target, t_city.GuardHeroes));
            t_reply.PlayerName = t_target.PlayerName;
            t_reply.PlayerId = t_target.Pid;
            t_reply.GrabHonor = t_gathered[0];
            t_reply.GrabFeat = t_gathered[1];
            t_reply.PlayerUnionName = "";
            m_grabs[p.Pid] = t_reply;
            Send(_conn, new GS2C_UpdatePlayer { Honor = p.Honor });
            return t_reply;
        }

        // Each raider spends one of its grab charges (TiLiConfig MaxGrab, one back every
        // GrabHeroRecoverTime), as the client's HeroListItem counts them.
        GS2C_GuardGrabStart GuardGrabStart(Conn _conn, PlayerEntry p, C2GS_GuardGrabStart _req)
        {
            GS2C_GuardGrabStart t_reply = new GS2C_GuardGrabStart();
            GS2C_GuardGrab t_grab;
            List<Hero> t_raiders = HeroesOf(p, _req.GrabHeroes.Distinct());
            int t_max = p.TiLiConfig[p.Vip].MaxGrab, t_now = Now();
            Func<Hero, int> t_charges = h => h.GrabTime == 0 ? t_max : Math.Min(t_max, (t_now - h.GrabTime) / Math.Max(1, p.GrabHeroRecoverTime));
            if (!m_grabs.TryGetValue(p.Pid, out t_grab) || t_grab.PlayerId != _req.GrabPlayerId || t_raiders.Count == 0
                || t_raiders.Count != _req.GrabHeroes.Count || t_raiders.Exists(h => t_charges(h) == 0))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            foreach (Hero t_hero in t_raiders)
            {
                t_hero.GrabTime = t_now - (t_charges(t_hero) - 1) * p.GrabHeroRecoverTime;
                Send(_conn, new GS2C_UpdateHeroAttr { Id = t_hero.Id, GrabTime = t_hero.GrabTime });
            }
            m_grabRaiders[p.Pid] = t_raiders;
            return t_reply;
        }

        // A won grab takes the gathered honor and feat from the city, restarts its clocks and
        // shields it; both players get a report, and the grab and guard counts (and the grab task) grow.
        GS2C_GuardGrabEnd GuardGrabEnd(Conn _conn, PlayerEntry p, C2GS_GuardGrabEnd _req)
        {
            GS2C_GuardGrabEnd t_reply = new GS2C_GuardGrabEnd { Result = _req.Result };
            GS2C_GuardGrab t_grab;
            Account t_target = ByPid(_req.GrabPlayerId);
            CopyCompleteAttr t_city = t_target?.Player.CopyList.Find(c => c.Id == _req.CopyId);
            if (!m_grabs.Remove(p.Pid, out t_grab) || t_grab.PlayerId != _req.GrabPlayerId || t_city == null)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            PlayerEntry t_other = t_target.Player;
            bool t_win = _req.Result == EndCopyResult.ECOPY_RESULT_VICTORY;
            ++p.GrabTotal;
            ++t_other.GuardTotal;
            if (t_win)
            {
                ++p.GrabSucc;
                int[] t_gathered = Gathered(t_other, t_city);
                t_reply.GrabHonor = t_gathered[0];
                t_reply.GrabFeat = t_gathered[1];
                p.Honor += t_reply.GrabHonor;
                p.Feat += t_reply.GrabFeat;
                t_city.GuardTime = t_city.GuardTimeFeat = t_city.GrabETime = Now();
            }
            else ++t_other.GuardSucc;
            Send(_conn, new GS2C_UpdatePlayer { Honor = p.Honor, Feat = p.Feat, GrabTotal = p.GrabTotal, GrabSucc = p.GrabSucc });
            TaskDone(_conn, p, TaskType.GrabTask);
            List<Hero> t_raiders;
            m_grabRaiders.Remove(p.Pid, out t_raiders);
            Report(MailType.GrabMail, p, t_other, t_raiders ?? new List<Hero>(), t_grab.FightHeroes, _req.Result, 0);
            return t_reply;
        }

        // Coins a duel entrant holds: DuelGainCoinPerMinute for each minute on the field, plus what
        // its duels won or lost.
        int DuelCoins(PlayerEntry p, DuelEntry _duel)
        {
            return Math.Max(0, (Now() - p.dEnterTime) / 60 * p.DuelGainCoinPerMinute + _duel.Coins);
        }

        DuelEntry DuelOf(PlayerEntry p)
        {
            DuelEntry t_duel;
            if (p == null || !p.dEntered) return null;
            if (!m_duels.TryGetValue(p.Pid, out t_duel))
            {
                m_duels[p.Pid] = t_duel = new DuelEntry();
                t_duel.Heroes.AddRange(p.Heroes.Take(12).Select(h => h.Id));
                for (int i = 0; i < 3; i++) t_duel.Lives[i] = p.DuelFormationLive;
            }
            return t_duel;
        }

        // Packs the lives of the three teams one byte each, team 0 lowest.
        static int Packed(int[] _lives)
        {
            return _lives[0] | _lives[1] << 8 | _lives[2] << 16;
        }

        // Leaves the field with the coins held, and starts the re-entry cooldown.
        void LeaveDuel(PlayerEntry p)
        {
            DuelEntry t_duel = DuelOf(p);
            if (t_duel == null) return;
            m_duels.Remove(p.Pid);
            p.dCoin += DuelCoins(p, t_duel);
            p.dEntered = false;
            p.dCDTime = Now();
        }

        // The entrants, latest entry first, one page after the entry time _pageTime (0: the first);
        // a stay of DuelEnterStayTime ends first.
        GS2C_ListDuel ListDuel(PlayerEntry p, int _pageTime)
        {
            foreach (PlayerEntry t_player in m_accounts.Values.Select(a => a.Player).Where(x => x.dEntered && Now() >= x.dEnterTime + x.DuelEnterStayTime))
            {
                LeaveDuel(t_player);
            }
            GS2C_ListDuel t_reply = new GS2C_ListDuel { PageTime = _pageTime, dEntered = p.dEntered, dEnterTime = p.dEnterTime,
                dChallengeNum = p.dChallengeNum, dCDTime = p.dCDTime };
            DuelEntry t_own = DuelOf(p);
            if (t_own != null)
            {
                t_reply.GuardHeroes.AddRange(HeroesOf(p, t_own.Heroes));
                t_reply.dGuard = Packed(t_own.Lives);
                t_reply.EarnDuelCoins = DuelCoins(p, t_own);
                t_reply.dBeenAttNum = t_own.BeenAttacked;
            }
            foreach (PlayerEntry t_player in m_accounts.Values.Select(a => a.Player).Where(x => x.dEntered && (_pageTime == 0 || x.dEnterTime < _pageTime))
                .OrderByDescending(x => x.dEnterTime).Take(DuelPageSize))
            {
                DuelEntry t_duel = DuelOf(t_player);
                List<Hero> t_heroes = HeroesOf(t_player, t_duel.Heroes);
                GS2C_ListDuel.DuelPlayer t_row = new GS2C_ListDuel.DuelPlayer { Vip = t_player.Vip, Name = t_player.PlayerName, Pid = t_player.Pid,
                    Union = "", UnionId = t_player.UnionId ?? "", Combat = Power(t_heroes), Guard = Packed(t_duel.Lives), Debuff = t_duel.BeenAttacked,
                    DuelCoin = DuelCoins(t_player, t_duel), EnterTime = t_player.dEnterTime, BeenAttNum = t_duel.BeenAttacked };
                // Each hero as its logic id with its level in the high half and its step in the low.
                t_row.Formation.AddRange(t_heroes.Select(h => new SkillLevel { SkillID = h.Attrs.BaseAttr.LogicID, Level = h.Attrs.Level << 16 | h.Step }));
                t_reply.Players.Add(t_row);
            }
            return t_reply;
        }

        // Entering costs DuelEnterGold and places twelve heroes in three teams of four, each team
        // with DuelFormationLive lives.
        GS2C_EnterDuel EnterDuel(Conn _conn, PlayerEntry p, C2GS_EnterDuel _req)
        {
            GS2C_EnterDuel t_reply = new GS2C_EnterDuel();
            List<Hero> t_heroes = HeroesOf(p, _req.Heroes.Distinct());
            if (p.dEntered || t_heroes.Count != 12 || t_heroes.Count != _req.Heroes.Count || p.Gold < p.DuelEnterGold
                || (p.dCDTime != 0 && Now() - p.dCDTime < p.DuelResetCDTime))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            p.Gold -= p.DuelEnterGold;
            p.dEntered = true;
            p.dEnterTime = Now();
            p.dChallengeNum = 0;
            DuelEntry t_duel = new DuelEntry();
            t_duel.Heroes.AddRange(t_heroes.Select(h => h.Id));
            for (int i = 0; i < 3; i++) t_duel.Lives[i] = p.DuelFormationLive;
            m_duels[p.Pid] = t_duel;
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold });
            t_reply.List = ListDuel(p, 0);
            return t_reply;
        }

        // A challenge sends the challenger's team against the defender's team of the same index;
        // past the free DuelChallengeNum each costs DuelChallengeMoreGold. 3004: the defender or
        // its team is no longer on the field.
        GS2C_StartDuel StartDuel(Conn _conn, PlayerEntry p, C2GS_StartDuel _req)
        {
            GS2C_StartDuel t_reply = new GS2C_StartDuel { ChallengePid = _req.ChallengePid, FormationIdx = _req.ChallengeFormationIdx };
            Account t_rival = ByPid(_req.ChallengePid);
            DuelEntry t_own = DuelOf(p), t_their = DuelOf(t_rival?.Player);
            bool t_gold = p.dChallengeNum >= p.DuelChallengeNum;
            if (t_own == null || t_rival == null || t_rival.Player == p || _req.ChallengeFormationIdx < 0 || _req.ChallengeFormationIdx > 2
                || DuelCoins(p, t_own) < p.DuelChallengeCoin || (t_gold && p.Gold < p.DuelChallengeMoreGold))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            if (t_their == null || t_their.Lives[_req.ChallengeFormationIdx] == 0)
            {
                t_reply.ErrorCode = 3004;
                return t_reply;
            }
            if (t_gold) p.Gold -= p.DuelChallengeMoreGold;
            ++p.dChallengeNum;
            t_reply.Heroes.AddRange(HeroesOf(p, t_own.Heroes.Skip(4 * _req.ChallengeFormationIdx).Take(4)));
            t_reply.DefenderHeroes.AddRange(HeroesOf(t_rival.Player, t_their.Heroes.Skip(4 * _req.ChallengeFormationIdx).Take(4)));
            t_reply.dDebuf = t_their.BeenAttacked;
            t_reply.DefenderName = t_rival.Player.PlayerName;
            t_reply.dBeenAttNum = t_their.BeenAttacked;
            m_duelFights[p.Pid] = t_reply;
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold, dChallengeNum = p.dChallengeNum });
            return t_reply;
        }

        // The winner takes up to DuelChallengeCoin of the loser's coins; a beaten team loses a
        // life, and a defender with no lives left is knocked off the field. Both get a report.
        GS2C_EndDuel EndDuel(Conn _conn, PlayerEntry p, C2GS_EndDuel _req)
        {
            GS2C_EndDuel t_reply = new GS2C_EndDuel { Result = _req.Result };
            GS2C_StartDuel t_fight;
            Account t_rival = ByPid(_req.ChallengePid);
            DuelEntry t_own = DuelOf(p), t_their = DuelOf(t_rival?.Player);
            if (!m_duelFights.Remove(p.Pid, out t_fight) || t_fight.ChallengePid != _req.ChallengePid || t_own == null)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            PlayerEntry t_other = t_rival.Player;
            bool t_win = _req.Result == EndCopyResult.ECOPY_RESULT_VICTORY;
            DuelEntry t_loser = t_win ? t_their : t_own, t_winner = t_win ? t_own : t_their;
            int t_coins = t_loser == null ? 0 : Math.Min(p.DuelChallengeCoin, DuelCoins(t_win ? t_other : p, t_loser));
            if (t_loser != null) t_loser.Coins -= t_coins;
            if (t_winner != null) t_winner.Coins += t_coins;
            if (t_win)
            {
                t_reply.GrabDuelCoin = t_coins;
                if (t_their != null)
                {
                    ++t_their.BeenAttacked;
                    t_their.Lives[t_fight.FormationIdx] = Math.Max(0, t_their.Lives[t_fight.FormationIdx] - 1);
                    if (t_their.Lives.All(l => l == 0))
                    {
                        LeaveDuel(t_other);
                        t_reply.KickedPlayerName = t_other.PlayerName;
                        t_reply.KickedPlayerVip = t_other.Vip;
                    }
                }
            }
            Report(MailType.DuelMail, p, t_other, t_fight.Heroes, t_fight.DefenderHeroes, _req.Result, t_fight.dDebuf);
            return t_reply;
        }

        // Past the VIP level's free resets (TiLiConfig maxFreeDuelResetCD) a reset costs
        // DuelResetCDGold.
        GS2C_DuelResetCD DuelResetCD(Conn _conn, PlayerEntry p)
        {
            GS2C_DuelResetCD t_reply = new GS2C_DuelResetCD();
            bool t_gold = p.dResetCDNum >= p.TiLiConfig[p.Vip].maxFreeDuelResetCD;
            if (p.dCDTime == 0 || (t_gold && p.Gold < p.DuelResetCDGold))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            if (t_gold) p.Gold -= p.DuelResetCDGold;
            ++p.dResetCDNum;
            p.dCDTime = 0;
            t_reply.dResetCDNum = p.dResetCDNum;
            t_reply.dCDTime = p.dCDTime;
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold });
            return t_reply;
        }

        // The fight's report to the attacker and the defender: attackers as GrabEnemies, defenders
        // as GuardHeroes; the defender's copy is marked GrabFailed (it was the one attacked). Result
        // is the other side's result, as GUIMail reads it (a Lose there is the reader's win).
        void Report(MailType _type, PlayerEntry _attacker, PlayerEntry _defender, List<Hero> _attackers, List<Hero> _defenders, EndCopyResult _result, int _debuff)
        {
            foreach (PlayerEntry t_to in new[] { _attacker, _defender })
            {
                PlayerEntry t_from = t_to == _attacker ? _defender : _attacker;
                Mail t_mail = new Mail { From = t_from.Pid, FromName = t_from.PlayerName, Type = _type,
                    Title = new LocalText { Text = new LocalTextParam { TextCode = 2024 } },
                    Message = new LocalText { Text = new LocalTextParam { Text = t_from.PlayerName } },
                    Result = t_to == _defender ? _result : _result == EndCopyResult.ECOPY_RESULT_VICTORY ? EndCopyResult.EndCopyResultLose : EndCopyResult.ECOPY_RESULT_VICTORY,
                    GrabFailed = t_to == _defender, dDebuf = _debuff };
                t_mail.GrabEnemies.AddRange(_attackers);
                t_mail.GuardHeroes.AddRange(_defenders);
                SendMail(t_to, t_mail);
            }
        }
    }
}
