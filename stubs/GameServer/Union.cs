// Stand-in for the game server's unions (not part of the client): unions made by the accounts,
// their members, titles, applications and invitations (by mail), notice and chat.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    using proto;

    public class Union
    {
        public UnionListData Data;
        public List<GS2C_Chat> Chats = new List<GS2C_Chat>();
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
            _mail.MailID = NewId("m");
            _mail.From = _from.Pid;
            _mail.FromName = _from.PlayerName;
            _mail.To = _to.Pid;
            _mail.Date = Now();
            _mail.Flag = MailReadFlag.Unread;
            _mail.Type = MailType.UnionMail;
            _to.Mails.Add(_mail);
            Push(_to, new GS2C_NewMailRecv { RecvMail = _mail });
        }

        // Member count and the power of the 10 and 20 strongest members.
        void Count(Union _union)
        {
            List<int> t_combat = Members(_union).Select(m => m.TotalCombat).OrderByDescending(c => c).ToList();
            _union.Data.MemberNum = t_combat.Count;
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
                    JoinTime = t_member.UnionJoinTime, Combat = t_member.TotalCombat });
            }
            t_reply.Chats.AddRange(t_union.Chats);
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
    }
}
