// Stand-in for the game server's unions (not part of the client): unions made by the accounts,
// their members, titles, applications and invitations (by mail), notice and chat; the union war
// (queue, a day to prepare, a day to fight) and the cities it wins; the union copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;

namespace GameServer
{
    using proto;

    public class Union
    {
        public UnionListData Data;
        public List<GS2C_Chat> Chats = new List<GS2C_Chat>();
        // The union it is at war with, the city at stake (-1 none), each member's war lineup.
        public Union Pair;
        public int WarCity = -1;
        public Dictionary<string, List<Hero>> Lineups = new Dictionary<string, List<Hero>>();
    }

    public partial class Server
    {
        private readonly List<Union> m_unions = new List<Union>();

        /// <summary>The unions, oldest first; lock Sync while reading them from another thread.</summary>
        public List<Union> Unions { get { return m_unions; } }

        Union UnionOf(PlayerEntry p)
        {
            return m_unions.Find(u => u.Data.UnionId == p.UnionId);
        }

        IEnumerable<PlayerEntry> Members(Union _union)
        {
            return m_accounts.Values.Select(a => a.Player).Where(p => p.UnionId == _union.Data.UnionId);
        }

        PlayerEntry PlayerOf(string _pid)
        {
            return m_accounts.Values.Select(a => a.Player).FirstOrDefault(p => p.Pid == _pid);
        }

        // What a player's own union shows in a chat line (InvitePlayerMenu invites only those without one).
        string UnionName(PlayerEntry p)
        {
            Union t_union = UnionOf(p);
            return t_union == null ? "" : t_union.Data.Name;
        }

        // 1 leader, 2 vice leader, 3 elder, 0 none (the client only asks whether it is 0).
        static int TitleFlag(Union _union, string _pid)
        {
            if (_union == null) return 0;
            if (_union.Data.CreatorPid == _pid) return 1;
            if (_union.Data.ViceCreator == _pid) return 2;
            return _union.Data.Elders.Contains(_pid) ? 3 : 0;
        }

        // Sends _msg to each game connection of the player (none when offline).
        void Push(PlayerEntry p, object _msg)
        {
            foreach (Conn t_conn in m_conns.Where(c => c.Game && c.Account != null && c.Account.Player == p).ToList()) Send(t_conn, _msg);
        }

        void SetUnion(PlayerEntry p, string _unionId)
        {
            p.UnionId = _unionId;
            p.UnionJoinTime = Now();
            Push(p, new GS2C_UpdatePlayer { UnionId = _unionId });
        }

        static LocalText Text(int _code, params string[] _params)
        {
            LocalText t_text = new LocalText { Text = new LocalTextParam { TextCode = _code } };
            foreach (string t_param in _params) t_text.Param.Add(new LocalTextParam { Text = t_param });
            return t_text;
        }

        void SendMail(PlayerEntry _to, PlayerEntry _from, Mail _mail)
        {
            _mail.From = _from.Pid;
            _mail.FromName = _from.PlayerName;
            _mail.Type = MailType.UnionMail;
            SendMail(_to, _mail);
        }

        // Member count and the power of the 10 and 20 strongest members.
        void Count(Union _union)
        {
            List<int> t_combat = Members(_union).Select(m => m.TotalCombat).OrderByDescending(c => c).ToList();
            _union.Data.MemberNum = _union.Data.MemberNum1 = t_combat.Count;
            _union.Data.Combat1 = t_combat.Take(10).Sum();
            _union.Data.Combat = t_combat.Take(20).Sum();
        }

        // Newest first; a page starts after the creation time of the last union shown.
        GS2C_UnionList UnionList(C2GS_UnionList _req)
        {
            GS2C_UnionList t_reply = new GS2C_UnionList();
            t_reply.DataList.AddRange(m_unions.Where(u => _req.StartCreateTime < 0 || u.Data.CreateTime < _req.StartCreateTime)
                .OrderByDescending(u => u.Data.CreateTime).Take(_req.RequestNum).Select(u => u.Data));
            return t_reply;
        }

        // As GUIUnionList and UnionListCreate check it: not in a union, the copy cleared, the gold,
        // the name's length; and no other union of that name.
        GS2C_UnionCreate UnionCreate(PlayerEntry p, C2GS_UnionCreate _req)
        {
            GS2C_UnionCreate t_reply = new GS2C_UnionCreate();
            int t_copy = (int)Table("Copy").Values.ElementAt(p.UnionCreatorMinCopyIdx)["_id"];
            string t_name = _req.UnionName ?? "";
            if (p.UnionId != "" || !p.CopyList.Exists(c => c.Id == t_copy) || p.Gold < p.UnionCreateGold
                || t_name.Length < 4 || t_name.Length > 15 || m_unions.Exists(u => u.Data.Name == t_name))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            p.Gold -= p.UnionCreateGold;
            Union t_union = new Union { Data = new UnionListData { UnionId = NewId("u"), Name = t_name, PubNote = _req.UnionPubNote ?? "",
                CreateTime = Now(), CreatorPid = p.Pid, CreatorName = p.PlayerName, CreatorVIP = p.Vip, ViceCreator = "" } };
            m_unions.Add(t_union);
            SetUnion(p, t_union.Data.UnionId);
            Count(t_union);
            Push(p, new GS2C_UpdatePlayer { Gold = p.Gold });
            t_reply.UnionId = t_union.Data.UnionId;
            return t_reply;
        }

        // Without AllowPid: p applies, and the union's titled members get a mail. With it: a titled
        // member takes the applicant in, or refuses (RemoveJoinData).
        GS2C_UnionJoin UnionJoin(PlayerEntry p, C2GS_UnionJoin _req)
        {
            GS2C_UnionJoin t_reply = new GS2C_UnionJoin { RequestMailId = _req.RequestMailIdSpecified ? _req.RequestMailId : null };
            Union t_union = m_unions.Find(u => u.Data.UnionId == _req.UnionId);
            if (t_union == null)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            if (!_req.AllowPidSpecified)
            {
                if (p.UnionId != "" || t_union.Data.MemberNum >= p.UnionMaxMemberNum || p.TotalCombat < p.UnionMinJoinTotalCombat)
                {
                    t_reply.ErrorCode = 1;
                    return t_reply;
                }
                t_union.Data.Joins.RemoveAll(j => j.Pid == p.Pid);
                t_union.Data.Joins.Add(new UnionJoinData { Pid = p.Pid, Name = p.PlayerName, Vip = p.Vip, Combat = p.TotalCombat, Date = Now() });
                foreach (PlayerEntry t_officer in Members(t_union).Where(m => TitleFlag(t_union, m.Pid) != 0).ToList())
                {
                    SendMail(t_officer, p, new Mail { Title = Text(6006), Message = Text(6090, p.PlayerName, p.TotalCombat.ToString(),
                        DateTimeOffset.UtcNow.ToString("yyyy-MM-dd HH:mm")), UnionJoinPid = p.Pid, UnionJoinId = t_union.Data.UnionId });
                }
                return t_reply;
            }
            PlayerEntry t_applicant = PlayerOf(_req.AllowPid);
            if (_req.RequestMailIdSpecified) p.Mails.RemoveAll(m => m.MailID == _req.RequestMailId);
            if (TitleFlag(t_union, p.Pid) == 0 || t_applicant == null || !t_union.Data.Joins.Exists(j => j.Pid == _req.AllowPid))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            t_union.Data.Joins.RemoveAll(j => j.Pid == _req.AllowPid);
            if (_req.RemoveJoinData) return t_reply;
            if (t_applicant.UnionId != "" || t_union.Data.MemberNum >= p.UnionMaxMemberNum)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            SetUnion(t_applicant, t_union.Data.UnionId);
            Count(t_union);
            return t_reply;
        }

        // With Pid: a titled member invites a player without a union, by mail. With MailId: the
        // invited player takes the mail's invitation.
        GS2C_UnionInviteJoin UnionInviteJoin(PlayerEntry p, C2GS_UnionInviteJoin _req)
        {
            GS2C_UnionInviteJoin t_reply = new GS2C_UnionInviteJoin();
            if (!string.IsNullOrEmpty(_req.Pid))
            {
                Union t_own = UnionOf(p);
                PlayerEntry t_invited = PlayerOf(_req.Pid);
                if (TitleFlag(t_own, p.Pid) == 0 || t_invited == null || t_invited.UnionId != "")
                {
                    t_reply.ErrorCode = 1;
                    return t_reply;
                }
                SendMail(t_invited, p, new Mail { Title = Text(7416), Message = Text(0, t_own.Data.Name), UnionInviteId = t_own.Data.UnionId });
                return t_reply;
            }
            Mail t_mail = p.Mails.Find(m => m.MailID == _req.MailId);
            Union t_union = m_unions.Find(u => u.Data.UnionId == _req.InviteUnionId);
            if (t_mail == null || t_union == null || p.UnionId != "" || t_union.Data.MemberNum >= p.UnionMaxMemberNum)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            p.Mails.Remove(t_mail);
            t_reply.MailId = t_mail.MailID;
            SetUnion(p, t_union.Data.UnionId);
            Count(t_union);
            return t_reply;
        }

        // The union's data, members and chat; a leader or vice leader may change the notice.
        GS2C_UnionInfo UnionInfo(PlayerEntry p, C2GS_UnionInfo _req)
        {
            GS2C_UnionInfo t_reply = new GS2C_UnionInfo();
            Union t_union = UnionOf(p);
            if (t_union == null)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            if (_req.UnionNoteSpecified && TitleFlag(t_union, p.Pid) is 1 or 2) t_union.Data.PubNote = _req.UnionNote;
            Count(t_union);
            t_reply.UnionData = t_union.Data;
            foreach (PlayerEntry t_member in Members(t_union))
            {
                t_reply.Member.Add(new GS2C_UnionInfo.MemberData { Pid = t_member.Pid, Name = t_member.PlayerName, Vip = t_member.Vip,
                    JoinTime = t_member.UnionJoinTime, Combat = t_member.TotalCombat, UnionAct = { m_acts.GetValueOrDefault(t_member.Pid) } });
            }
            t_reply.Chats.AddRange(t_union.Chats);
            t_reply.HelpList = HelpList(p, 0);
            t_reply.UnionTitleFlag = TitleFlag(t_union, p.Pid);
            return t_reply;
        }

        // Leaves (a leader alone disbands, a leader with a vice leader hands over), or a titled
        // member kicks one without a title.
        GS2C_UnionQuit UnionQuit(PlayerEntry p, C2GS_UnionQuit _req)
        {
            GS2C_UnionQuit t_reply = new GS2C_UnionQuit { KickOutPid = _req.KickOutPidSpecified ? _req.KickOutPid : null, ResignTitle = _req.ResignTitle };
            Union t_union = UnionOf(p);
            PlayerEntry t_leaver = _req.KickOutPidSpecified ? PlayerOf(_req.KickOutPid) : p;
            if (t_union == null || t_leaver == null || t_leaver.UnionId != p.UnionId
                || (t_leaver != p && (TitleFlag(t_union, p.Pid) == 0 || TitleFlag(t_union, t_leaver.Pid) != 0))
                || (t_union.Data.CreatorPid == p.Pid && t_leaver == p && t_union.Data.MemberNum > 1 && t_union.Data.ViceCreator == ""))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            if (t_union.Data.CreatorPid == t_leaver.Pid && t_union.Data.ViceCreator != "")
            {
                PlayerEntry t_vice = PlayerOf(t_union.Data.ViceCreator);
                t_union.Data.CreatorPid = t_vice.Pid;
                t_union.Data.CreatorName = t_vice.PlayerName;
                t_union.Data.CreatorVIP = t_vice.Vip;
                t_union.Data.ViceCreator = "";
            }
            if (t_union.Data.ViceCreator == t_leaver.Pid) t_union.Data.ViceCreator = "";
            t_union.Data.Elders.Remove(t_leaver.Pid);
            t_leaver.UnionId = "";
            Push(t_leaver, new GS2C_UpdatePlayer { UnionId = "" });
            Count(t_union);
            if (t_union.Data.MemberNum == 0) m_unions.Remove(t_union);
            return t_reply;
        }

        // 0 vice leader (the leader only), 1 elder, -1 takes the title away.
        GS2C_UnionAssignTitle UnionAssignTitle(PlayerEntry p, C2GS_UnionAssignTitle _req)
        {
            GS2C_UnionAssignTitle t_reply = new GS2C_UnionAssignTitle();
            Union t_union = UnionOf(p);
            PlayerEntry t_member = PlayerOf(_req.MemberPid);
            int t_own = TitleFlag(t_union, p.Pid);
            if (t_member == null || t_member == p || t_member.UnionId != p.UnionId || t_own == 0 || t_own == 3
                || TitleFlag(t_union, t_member.Pid) == 1 || (_req.AssignTitle == 0 && t_own != 1))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            if (t_union.Data.ViceCreator == t_member.Pid) t_union.Data.ViceCreator = "";
            t_union.Data.Elders.Remove(t_member.Pid);
            if (_req.AssignTitle == 0) t_union.Data.ViceCreator = t_member.Pid;
            else if (_req.AssignTitle == 1) t_union.Data.Elders.Add(t_member.Pid);
            return t_reply;
        }
            // ----- union copies: a member publishes a copy with all but one of its heroes, another
        // member lends the last; the publisher starts it, cancels it or sends a helper home.
        static Hero Lent(PlayerEntry p, Hero _hero)
        {
            Hero t_hero = Copy(_hero);
            t_hero.Pid = p.Pid;
            t_hero.OwnerName = p.PlayerName;
            t_hero.OwnerVip = p.Vip;
            return t_hero;
        }

        // Open copies of p's union mates (type 0), or p's own (type 1) after a change.
        GS2C_UnionHelpList HelpList(PlayerEntry p, int _type)
        {
            GS2C_UnionHelpList t_list = new GS2C_UnionHelpList { HelpListType = _type };
            Union t_union = UnionOf(p);
            if (_type == 1) t_list.Copies.AddRange(p.UnionCopy);
            else if (t_union != null) t_list.Copies.AddRange(Members(t_union).Where(m => m != p).SelectMany(m => m.UnionCopy).Where(c => c.FinishTime == 0));
            return t_list;
        }

        // The publisher gets its own list, its union mates the copy that changed (type 2).
        void CopyChanged(PlayerEntry _publisher, UnionCopyData _copy)
        {
            Push(_publisher, HelpList(_publisher, 1));
            Union t_union = UnionOf(_publisher);
            GS2C_UnionHelpList t_changed = new GS2C_UnionHelpList { HelpListType = 2 };
            t_changed.Copies.Add(_copy);
            foreach (PlayerEntry t_mate in Members(t_union).Where(m => m != _publisher).ToList()) Push(t_mate, t_changed);
        }

        GS2C_UnionPublishCopy PublishCopy(PlayerEntry p, C2GS_UnionPublishCopy _req)
        {
            JsonNode t_config = Cfg("Copy", _req.CopyId);
            List<Hero> t_heroes = _req.RemainHeroes.Prepend(_req.OwnHeroId).Select(id => p.Heroes.Find(h => h.Id == id)).ToList();
            UnionCopyData t_copy = p.UnionCopy.Find(c => c.CopyId == _req.CopyId);
            if (UnionOf(p) == null || t_config == null || t_heroes.Contains(null) || t_heroes.Count != (int)t_config["heroes"]["max"] - 1
                || (t_copy == null && p.UnionCopy.Count >= p.UnionMaxCopyPerDay) || (t_copy != null && t_copy.FinishTime != 0))
            {
                return new GS2C_UnionPublishCopy { ErrorCode = 1 };
            }
            if (t_copy == null)
            {
                t_copy = new UnionCopyData { CopyId = _req.CopyId, PublisherPid = p.Pid, PublisherName = p.PlayerName, PublisherVip = p.Vip, Note = _req.Note ?? "" };
                p.UnionCopy.Add(t_copy);
            }
            List<Hero> t_helpers = t_copy.FightHeroes.Where(h => h.Pid != p.Pid).ToList();
            t_copy.FightHeroes.Clear();
            t_copy.FightHeroes.AddRange(t_heroes.Select(h => Lent(p, h)).Concat(t_helpers));
            CopyChanged(p, t_copy);
            return new GS2C_UnionPublishCopy();
        }

        // A union mate's hero fills the last place: free while the hero's helps today are below the
        // VIP level's allowance and the mate has no hero there yet, else for gold. It brings the
        // lender the publisher's copy honor (by the hero's level) and help contribution.
        GS2C_UnionHelp UnionHelp(PlayerEntry p, C2GS_UnionHelp _req)
        {
            PlayerEntry t_publisher = PlayerOf(_req.PublisherPid);
            UnionCopyData t_copy = t_publisher?.UnionCopy.Find(c => c.CopyId == _req.CopyId);
            Hero t_hero = p.Heroes.Find(h => h.Id == _req.HelpHeroId);
            if (t_copy == null || t_hero == null || t_publisher == p || t_publisher.UnionId != p.UnionId || t_copy.FinishTime != 0
                || t_copy.FightHeroes.Count >= (int)Cfg("Copy", _req.CopyId)["heroes"]["max"] || t_hero.Combat < p.UnionMinHelpHeroCombat
                || t_copy.FightHeroes.Exists(h => h.Attrs.BaseAttr.LogicID == t_hero.Attrs.BaseAttr.LogicID))
            {
                return new GS2C_UnionHelp { ErrorCode = 1 };
            }
            bool t_free = t_hero.UnionHelp < p.TiLiConfig[p.Vip].UnionHeroHelp && !t_copy.FightHeroes.Skip(1).Any(h => h.Pid == p.Pid);
            if (!t_free && p.Gold < p.UnionCopyHelpMoreTimesGold) return new GS2C_UnionHelp { ErrorCode = 1 };
            if (!t_free) p.Gold -= p.UnionCopyHelpMoreTimesGold;
            ++t_hero.UnionHelp;
            GS2C_UnionHelp t_reply = new GS2C_UnionHelp { RewardHonor = (int)((int)Cfg("Copy", _req.CopyId)["reward"]["honor"] * p.UnionCopyHeroLevelRewardRate) };
            p.Honor += t_reply.RewardHonor;
            p.UnionContribution += p.UnionCopyHelpRewardContribution;
            t_copy.FightHeroes.Add(Lent(p, t_hero));
            Push(p, new GS2C_UpdateHeroAttr { Id = t_hero.Id, FullAttr = t_hero });
            Push(p, new GS2C_UpdatePlayer { Gold = p.Gold, Honor = p.Honor, UnionContribution = p.UnionContribution });
            CopyChanged(t_publisher, t_copy);
            return t_reply;
        }

        // The publisher cancels a copy of only its own heroes, or sends a helper's hero home for honor.
        GS2C_UnionCopyKickHero CopyKickHero(PlayerEntry p, C2GS_UnionCopyKickHero _req)
        {
            GS2C_UnionCopyKickHero t_reply = new GS2C_UnionCopyKickHero { CancellCopy = _req.CancellCopy };
            UnionCopyData t_copy = p.UnionCopy.Find(c => c.CopyId == _req.CopyId);
            Hero t_hero = t_copy?.FightHeroes.Find(h => h.Id == _req.HeroId && h.Pid != p.Pid);
            if (t_copy == null || t_copy.FinishTime != 0 || (_req.CancellCopy ? t_copy.FightHeroes.Exists(h => h.Pid != p.Pid)
                : t_hero == null || p.Honor < p.UnionCopyKickHeroHonor))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            if (_req.CancellCopy) p.UnionCopy.Remove(t_copy);
            else
            {
                t_copy.FightHeroes.Remove(t_hero);
                p.Honor -= p.UnionCopyKickHeroHonor;
                Push(p, new GS2C_UpdatePlayer { Honor = p.Honor });
                t_reply.KickedHeroLogicId = t_hero.Attrs.BaseAttr.LogicID;
                t_reply.KickedHeroName = t_hero.Name;
                t_reply.KickedHeroStep = t_hero.Step;
                t_reply.KickedPlayerName = t_hero.OwnerName;
                t_reply.KickedPlayerVip = t_hero.OwnerVip;
            }
            CopyChanged(p, t_copy);
            return t_reply;
        }

        // ----- activity: stamina a member spends in copies is the union's activity
        void AddAct(PlayerEntry p, int _act)
        {
            Union t_union = UnionOf(p);
            if (t_union == null || _act <= 0) return;
            t_union.Data.TotalAct += _act;
            m_acts[p.Pid] = m_acts.GetValueOrDefault(p.Pid) + _act;
        }

        private readonly Dictionary<string, int> m_acts = new Dictionary<string, int>();

        // ----- union war
        static T Copy<T>(T _data) where T : new()
        {
            T t_copy = new T();
            foreach (PropertyInfo t_prop in typeof(T).GetProperties())
            {
                if (t_prop.CanWrite) t_prop.SetValue(t_copy, t_prop.GetValue(_data));
                else if (t_prop.GetValue(_data) is IList t_list)
                {
                    foreach (object t_item in t_list) ((IList)t_prop.GetValue(t_copy)).Add(t_item);
                }
            }
            return t_copy;
        }

        // The union as p sees it: its opponent beside it and p's own war lineup.
        UnionListData View(Union _union, PlayerEntry p)
        {
            WarTime(_union);
            Count(_union);
            UnionListData t_view = Copy(_union.Data);
            t_view.PairUnion = _union.Pair == null ? null : Copy(_union.Pair.Data);
            t_view.UnionFLineup.AddRange(Lineup(_union, p));
            return t_view;
        }

        // The heroes p fights the war with: the saved lineup, else the copy team.
        List<Hero> Lineup(Union _union, PlayerEntry p)
        {
            List<Hero> t_heroes;
            return _union.Lineups.TryGetValue(p.Pid, out t_heroes) ? t_heroes : p.Heroes.Where(h => p.FightHeroes.Contains(h.Id)).ToList();
        }

        UnionFighter Fighter(Union _union, PlayerEntry p)
        {
            List<Hero> t_heroes = Lineup(_union, p);
            UnionFighter t_fighter = new UnionFighter { Pid = p.Pid, Name = p.PlayerName, Vip = p.Vip, Combat = t_heroes.Sum(h => h.Combat),
                RewardContri = p.UFWinContri, RewardFeat = p.UFWinFeat, RewardHonor = p.UFWinHonor };
            t_fighter.Heroes.AddRange(t_heroes.Select(h => new SkillLevel { SkillID = h.Attrs.BaseAttr.LogicID, Level = h.Step | (h.Attrs.Level << 16) }));
            return t_fighter;
        }

        void SetState(Union _union, UnionFState _state)
        {
            _union.Data.State = _state;
            foreach (PlayerEntry t_member in Members(_union).ToList())
            {
                t_member.UnionState = _state;
                Push(t_member, new GS2C_UpdatePlayer { UnionState = _state });
            }
        }

        // Two unions start a war: a day to prepare; the strongest members of the war's size fight,
        // the others are candidates.
        void StartWar(Union _union, Union _pair, int _fType)
        {
            foreach (Union t_side in new[] { _union, _pair })
            {
                t_side.Pair = t_side == _union ? _pair : _union;
                t_side.Data.FType = _fType;
                t_side.Data.QTime = Now();
                t_side.Data.FScore = 0;
                t_side.Data.Fighters.Clear();
                t_side.Data.UnionCandidate.Clear();
                t_side.Data.FightLog.Clear();
                List<PlayerEntry> t_members = Members(t_side).OrderByDescending(m => m.TotalCombat).ToList();
                int t_size = t_members.FirstOrDefault()?.UnionFightMemberNum[_fType] ?? 0;
                t_side.Data.Fighters.AddRange(t_members.Take(t_size).Select(m => Fighter(t_side, m)));
                t_side.Data.UnionCandidate.AddRange(t_members.Skip(t_size).Select(m => new UnionCandidate { Pid = m.Pid, Name = m.PlayerName, Vip = m.Vip, Combat = m.TotalCombat }));
                SetState(t_side, UnionFState.UnionFPrepare);
            }
        }

        // The war is fought from the first daily reset at least 86100 s (UnionFTower.PrepareDayTime)
        // after the pairing, where GUIUnionFight's countdown ends, until the next reset (UnionFList's
        // time left): more towers taken wins (and the city at stake).
        void WarTime(Union _union)
        {
            int t_open = NextReset(_union.Data.QTime + 86100 - 1);
            if (_union.Data.State == UnionFState.UnionFPrepare && Now() >= t_open)
            {
                SetState(_union, UnionFState.UnionFFighting);
                SetState(_union.Pair, UnionFState.UnionFFighting);
            }
            if (_union.Data.State != UnionFState.UnionFFighting || Now() < t_open + 86400) return;
            Union t_pair = _union.Pair;
            foreach (Union t_side in new[] { _union, t_pair })
            {
                bool t_won = t_side.Data.FScore > t_side.Pair.Data.FScore;
                if (t_won) ++t_side.Data.FWins;
                else ++t_side.Data.FFails;
                t_side.Data.FPoint += t_side.Data.FScore;
                if (t_won && t_side.Pair.WarCity >= 0) Occupy(t_side, t_side.Pair.WarCity);
                t_side.Pair = null;
                t_side.WarCity = -1;
                t_side.Lineups.Clear();
                foreach (PlayerEntry t_member in Members(t_side)) t_member.UnionFAttacked.Clear();
                SetState(t_side, UnionFState.UnionFEmpty);
            }
        }

        GS2C_UnionFightPanel FightPanel(PlayerEntry p)
        {
            Union t_union = UnionOf(p);
            GS2C_UnionFightPanel t_reply = new GS2C_UnionFightPanel();
            if (t_union == null)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            t_reply.UnionData = View(t_union, p);
            t_reply.QueueList.AddRange(m_unions.Where(u => u.Data.State == UnionFState.UnionFQueue).Select(u => new GS2C_UnionFightPanel.UnionQueueData
                { UnionId = u.Data.UnionId, UnionName = u.Data.Name, Combat = u.Data.FType == 0 ? u.Data.Combat1 : u.Data.Combat, FType = u.Data.FType,
                  FScore = u.Data.FPoint, FWins = u.Data.FWins, FFails = u.Data.FFails }));
            t_reply.Chats.AddRange(t_union.Chats);
            t_reply.UnionTitleFlag = TitleFlag(t_union, p.Pid);
            return t_reply;
        }

        // A leader or vice leader queues (for the activity and the members UnionFQueue checks), and
        // a union queued for a war of that size is its opponent; or leaves the queue for part of it.
        GS2C_UnionFQueue FQueue(PlayerEntry p, C2GS_UnionFQueue _req)
        {
            GS2C_UnionFQueue t_reply = new GS2C_UnionFQueue { Cancel = _req.Cancel };
            Union t_union = UnionOf(p);
            int t_title = TitleFlag(t_union, p.Pid);
            UnionFState t_state = t_union == null ? UnionFState.UnionFEmpty : t_union.Data.State;
            if (t_title == 0 || t_title == 3 || t_state != (_req.Cancel ? UnionFState.UnionFQueue : UnionFState.UnionFEmpty)
                || (!_req.Cancel && (_req.FType < 0 || _req.FType >= p.UnionFightMemberNum.Count || t_union.Data.TotalAct < p.UnionFightStartAct
                    || t_union.Data.MemberNum1 < p.UnionFightMemberNum[_req.FType])))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            if (_req.Cancel)
            {
                t_union.Data.TotalAct += p.UnionFightStartAct - p.UnionFightCancelAct;
                SetState(t_union, UnionFState.UnionFEmpty);
            }
            else
            {
                t_union.Data.TotalAct -= p.UnionFightStartAct;
                t_union.Data.FType = _req.FType;
                ++t_union.Data.QCounter;
                Union t_pair = m_unions.Find(u => u != t_union && u.Data.State == UnionFState.UnionFQueue && u.Data.FType == _req.FType);
                if (t_pair != null) StartWar(t_union, t_pair, _req.FType);
                else SetState(t_union, UnionFState.UnionFQueue);
                t_reply.QueueOrPaired = t_pair == null;
            }
            t_reply.FightPanelInfo = FightPanel(p);
            return t_reply;
        }

        GS2C_UnionAutoQueue AutoQueue(PlayerEntry p, C2GS_UnionAutoQueue _req)
        {
            Union t_union = UnionOf(p);
            if (TitleFlag(t_union, p.Pid) is not (1 or 2)) return new GS2C_UnionAutoQueue { ErrorCode = 1 };
            t_union.Data.AutoQueue = _req.AutoQueue;
            return new GS2C_UnionAutoQueue { AutoQueue = _req.AutoQueue };
        }

        // Purple and orange weapons donated while preparing give the tower exp and the donor
        // contribution (UnionFightTowerEquExp, UnionFightTowerRewardContr), up to the donation cap.
        GS2C_UnionFBuild FBuild(PlayerEntry p, C2GS_UnionFBuild _req)
        {
            GS2C_UnionFBuild t_reply = new GS2C_UnionFBuild();
            Union t_union = UnionOf(p);
            List<ItemAttr> t_items = _req.Items.Select(id => p.PackageList.Find(i => i.Id == id)).ToList();
            if (t_union == null || t_union.Data.State != UnionFState.UnionFPrepare || p.UnionJoinTime >= t_union.Data.QTime
                || t_items.Contains(null) || p.UnionTowerNum + t_items.Count > p.UnionFightTowerBuildMaxNum
                || t_items.Exists(i => (int)Cfg("Item", i.LogicID)["Type"] != (int)ItemTypeEnum.Weapon || (int)Cfg("Item", i.LogicID)["Color"] < (int)ItemColorEnum.PURPLE))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            foreach (ItemAttr t_item in t_items)
            {
                int t_orange = (int)Cfg("Item", t_item.LogicID)["Color"] == (int)ItemColorEnum.Orange ? 1 : 0;
                t_union.Data.TowerExp += p.UnionFightTowerEquExp[t_orange];
                t_reply.RewardContr += p.UnionFightTowerRewardContr[t_orange];
                Push(p, RemoveItem(p, t_item, t_item.OverlayNum));
            }
            while (t_union.Data.TowerExp >= p.UnionFightTowerLevelUpExp && t_union.Data.TowerLev < p.UnionFightTowerMaxLevel)
            {
                t_union.Data.TowerExp -= p.UnionFightTowerLevelUpExp;
                ++t_union.Data.TowerLev;
            }
            p.UnionTowerNum += t_items.Count;
            p.UnionContribution += t_reply.RewardContr;
            Push(p, new GS2C_UpdatePlayer { UnionContribution = p.UnionContribution, UnionTowerNum = p.UnionTowerNum });
            t_reply.TowerExp = t_union.Data.TowerExp;
            t_reply.TowerLev = t_union.Data.TowerLev;
            return t_reply;
        }

        // A fighter or candidate saves the four or more heroes of the war lineup while preparing.
        GS2C_UnionFLineup FLineup(PlayerEntry p, C2GS_UnionFLineup _req)
        {
            GS2C_UnionFLineup t_reply = new GS2C_UnionFLineup();
            Union t_union = UnionOf(p);
            List<Hero> t_heroes = _req.Heroes.Select(id => p.Heroes.Find(h => h.Id == id)).ToList();
            if (t_union == null || t_union.Data.State != UnionFState.UnionFPrepare || t_heroes.Count < 4 || t_heroes.Contains(null)
                || (!t_union.Data.Fighters.Exists(f => f.Pid == p.Pid) && !t_union.Data.UnionCandidate.Exists(c => c.Pid == p.Pid)))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            t_union.Lineups[p.Pid] = t_heroes;
            int t_idx = t_union.Data.Fighters.FindIndex(f => f.Pid == p.Pid);
            if (t_idx >= 0) t_union.Data.Fighters[t_idx] = Fighter(t_union, p);
            t_reply.LineupList.AddRange(t_heroes);
            return t_reply;
        }

        // While preparing, a leader or vice leader swaps a fighter with a candidate, or a fighter
        // leaves the list for the strongest candidate.
        GS2C_UnionFExchange FExchange(PlayerEntry p, C2GS_UnionFExchange _req)
        {
            GS2C_UnionFExchange t_reply = new GS2C_UnionFExchange();
            Union t_union = UnionOf(p);
            int t_idx = t_union == null ? -1 : t_union.Data.Fighters.FindIndex(f => f.Pid == _req.FighterPid);
            UnionCandidate t_cand = t_union == null ? null : string.IsNullOrEmpty(_req.CandidatePid)
                ? t_union.Data.UnionCandidate.OrderByDescending(c => c.Combat).FirstOrDefault() : t_union.Data.UnionCandidate.Find(c => c.Pid == _req.CandidatePid);
            if (t_idx < 0 || t_cand == null || t_union.Data.State != UnionFState.UnionFPrepare
                || (_req.FighterPid != p.Pid && TitleFlag(t_union, p.Pid) is not (1 or 2)))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            PlayerEntry t_out = PlayerOf(_req.FighterPid);
            t_union.Data.UnionCandidate.Remove(t_cand);
            t_union.Data.UnionCandidate.Add(new UnionCandidate { Pid = t_out.Pid, Name = t_out.PlayerName, Vip = t_out.Vip, Combat = t_out.TotalCombat });
            t_union.Data.Fighters[t_idx] = Fighter(t_union, PlayerOf(t_cand.Pid));
            t_reply.Fighters.AddRange(t_union.Data.Fighters);
            t_reply.UnionCandidate.AddRange(t_union.Data.UnionCandidate);
            return t_reply;
        }

        // pid -> the opponent fighter p is fighting now
        private readonly Dictionary<string, string> m_challenges = new Dictionary<string, string>();

        // While the war is fought, a fighter with attacks left attacks an opponent fighter not yet
        // attacked, at the tower that fighter holds now.
        GS2C_UnionFChallenge FChallenge(PlayerEntry p, C2GS_UnionFChallenge _req)
        {
            GS2C_UnionFChallenge t_reply = new GS2C_UnionFChallenge { ChallengePid = _req.ChallengePid };
            Union t_union = UnionOf(p);
            if (t_union != null) WarTime(t_union);
            UnionFighter t_own = t_union?.Data.Fighters.Find(f => f.Pid == p.Pid);
            UnionFighter t_target = t_union?.Pair?.Data.Fighters.Find(f => f.Pid == _req.ChallengePid);
            List<Hero> t_heroes = _req.HeroesId.Select(id => p.Heroes.Find(h => h.Id == id)).ToList();
            if (t_own == null || t_target == null || t_union.Data.State != UnionFState.UnionFFighting || t_own.Attacks >= p.UnionFightChallengeNum
                || p.UnionFAttacked.Contains(t_target.Pid) || t_heroes.Count == 0 || t_heroes.Contains(null))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            PlayerEntry t_defender = PlayerOf(t_target.Pid);
            ++t_own.Attacks;
            p.UnionFAttacked.Add(t_target.Pid);
            m_challenges[p.Pid] = t_target.Pid;
            t_reply.ChallengeName = t_target.Name;
            t_reply.ChallengeHero.AddRange(Lineup(t_union.Pair, t_defender));
            t_reply.Towers = t_target.Towers;
            t_reply.TowerLev = t_union.Pair.Data.TowerLev;
            t_reply.Attacks = t_own.Attacks;
            t_reply.UnionFAttacked.AddRange(p.UnionFAttacked);
            t_reply.AttackerHero.AddRange(t_heroes);
            return t_reply;
        }

        // A won fight takes the defender's next tower and gives the war's win rewards; both
        // unions' war logs get the fight.
        GS2C_UnionFChallengeDone FChallengeDone(PlayerEntry p, C2GS_UnionFChallengeDone _req)
        {
            GS2C_UnionFChallengeDone t_reply = new GS2C_UnionFChallengeDone { Result = _req.Result };
            Union t_union = UnionOf(p);
            string t_pid;
            if (t_union?.Pair == null || !m_challenges.Remove(p.Pid, out t_pid) || t_pid != _req.ChallengePid)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            UnionFighter t_target = t_union.Pair.Data.Fighters.Find(f => f.Pid == t_pid);
            PlayerEntry t_defender = PlayerOf(t_pid);
            bool t_win = _req.Result == EndCopyResult.ECOPY_RESULT_VICTORY;
            if (t_win && t_target.Towers < p.UnionFightTowerNum)
            {
                ++t_target.Towers;
                ++t_union.Data.FScore;
            }
            if (t_win)
            {
                p.Honor += p.UFWinHonor;
                p.UnionContribution += p.UFWinContri;
                p.Feat += p.UFWinFeat;
                t_reply.UFWinHonor = p.UFWinHonor;
                t_reply.UFWinContri = p.UFWinContri;
                t_reply.UFWinFeat = p.UFWinFeat;
                Push(p, new GS2C_UpdatePlayer { Honor = p.Honor, UnionContribution = p.UnionContribution, Feat = p.Feat });
            }
            UnionFightLog t_log = new UnionFightLog { AttackOrDefend = true, AttackerPid = p.Pid, AttackerName = p.PlayerName, AttackerVip = p.Vip,
                DefenderPid = t_pid, DefenderName = t_defender.PlayerName, DefenderVip = t_defender.Vip, Result = _req.Result, Towers = t_target.Towers,
                Time = Now(), TowerLev = t_union.Pair.Data.TowerLev };
            t_log.AttackerHeroes.AddRange(_req.FightHeroes.Select(id => p.Heroes.Find(h => h.Id == id)).Where(h => h != null));
            t_log.DefenderHeroes.AddRange(Lineup(t_union.Pair, t_defender));
            t_union.Data.FightLog.Add(t_log);
            UnionFightLog t_theirs = Copy(t_log);
            t_theirs.AttackOrDefend = false;
            t_union.Pair.Data.FightLog.Add(t_theirs);
            t_reply.Fighters.AddRange(t_union.Data.Fighters);
            t_reply.OtherFighters.AddRange(t_union.Pair.Data.Fighters);
            t_reply.Logs.AddRange(t_union.Data.FightLog);
            t_reply.FScore = t_union.Data.FScore;
            t_reply.PairedFScroe = t_union.Pair.Data.FScore;
            return t_reply;
        }

        // ----- cities: a union with the points takes a city nobody holds, or declares war on the
        // holder (the war's winner holds it); a hold ends after UnionOccupyingLostTime.
        private readonly Dictionary<int, UnionOccupationData> m_cities = new Dictionary<int, UnionOccupationData>();

        public void Occupy(Union _union, int _city)
        {
            m_cities[_city] = new UnionOccupationData { CopydId = _city, UnionId = _union.Data.UnionId, UnionName = _union.Data.Name, OccupyTime = Now() };
            foreach (PlayerEntry t_player in m_accounts.Values.Select(a => a.Player))
            {
                t_player.CitiesOccupationUnions.Clear();
                t_player.CitiesOccupationUnions.AddRange(m_cities.Values);
            }
        }

        GS2C_UnionOccupationInfo OccupationInfo(PlayerEntry p, int _city)
        {
            GS2C_UnionOccupationInfo t_reply = new GS2C_UnionOccupationInfo { CopyCityId = _city };
            Union t_union = UnionOf(p);
            if (t_union == null || Cfg("Copy", _city) == null)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            UnionOccupationData t_city;
            if (m_cities.TryGetValue(_city, out t_city) && Now() - t_city.OccupyTime >= p.UnionOccupyingLostTime) m_cities.Remove(_city);
            Union t_holder = m_cities.TryGetValue(_city, out t_city) ? m_unions.Find(u => u.Data.UnionId == t_city.UnionId) : null;
            t_reply.MaintainAct = p.UnionOccupationMaintainAct.ElementAtOrDefault(_city);
            t_reply.OwnUnionData = View(t_union, p);
            t_reply.OccupiedUnionData = t_holder == null ? null : View(t_holder, p);
            t_reply.OccupiedTime = t_holder == null ? 0 : t_city.OccupyTime;
            return t_reply;
        }

        // As GUIOccupation checks it; FType -1 takes a free city, 0 or 1 declares a war of that size.
        GS2C_UnionOccupyCity OccupyCity(PlayerEntry p, C2GS_UnionOccupyCity _req)
        {
            GS2C_UnionOccupyCity t_reply = new GS2C_UnionOccupyCity { Info = OccupationInfo(p, _req.CopyCityId), OccupyOrWar = _req.FType < 0 };
            Union t_union = UnionOf(p);
            Union t_holder = t_reply.Info.OccupiedUnionData == null ? null : m_unions.Find(u => u.Data.UnionId == t_reply.Info.OccupiedUnionData.UnionId);
            if (t_reply.Info.ErrorCode != 0 || TitleFlag(t_union, p.Pid) is not (1 or 2) || (t_holder == null) != (_req.FType < 0)
                || t_union.Data.FPoint < p.UnionOccupationPoints || t_union.Data.TotalAct < p.UnionFightStartAct
                || (t_holder != null && (t_holder == t_union || t_union.Data.State != UnionFState.UnionFEmpty
                    || t_holder.Data.State > UnionFState.UnionFQueue || t_union.Data.MemberNum1 < p.UnionFightMemberNum[_req.FType])))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            t_union.Data.FPoint -= p.UnionOccupationPoints;
            if (t_holder == null) Occupy(t_union, _req.CopyCityId);
            else
            {
                t_union.Data.TotalAct -= p.UnionFightStartAct;
                t_holder.WarCity = _req.CopyCityId;
                StartWar(t_union, t_holder, _req.FType);
            }
            t_reply.Info = OccupationInfo(p, _req.CopyCityId);
            return t_reply;
        }
    }
}
