// Stand-in for the game's servers (not part of the client): each player's mail box (delivery by the
// player's mail mask, the new-mail push, the first page at entry, attachments) and what a reward gives.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace GameServer
{
    using proto;

    public partial class Server
    {
        // As many mails as GUIMail.RequestMailPageNum asks for a page.
        const int MailPage = 20;

        /// <summary>
        /// Puts _mail at the top of the player's box and pushes it to its game, unless the player
        /// masks its kind (bit Type of MailMask, as GUIMail.RefreshMaskMailPic reads it; system mail
        /// is never masked). False when masked. Every mail the server makes comes here.
        /// </summary>
        public bool SendMail(PlayerEntry p, Mail _mail)
        {
            lock (m_lock)
            {
                if (_mail.Type != MailType.SystemMail && (p.MailMask & (1 << (int)_mail.Type)) != 0) return false;
                _mail.MailID = NewId("m");
                _mail.Date = Now();
                _mail.To = p.Pid;
                p.Mails.Insert(0, _mail);
                Push(p, new GS2C_NewMailRecv { RecvMail = _mail });
                return true;
            }
        }

        // The player as GS2C_EnterGame carries it: the newest page of mail; older pages come by
        // C2GS_RequestMailPage.
        static PlayerEntry FirstMailPage(PlayerEntry p)
        {
            if (p.Mails.Count <= MailPage) return p;
            PlayerEntry t_copy = JsonSerializer.Deserialize<PlayerEntry>(JsonSerializer.Serialize(p, s_json), s_json);
            t_copy.Mails.Clear();
            t_copy.Mails.AddRange(p.Mails.OrderByDescending(m => m.Date).Take(MailPage));
            return t_copy;
        }

        GS2C_MailAtt MailAtt(Conn _conn, PlayerEntry p, C2GS_MailAtt _req)
        {
            GS2C_MailAtt t_reply = new GS2C_MailAtt { MailId = _req.MailId };
            Mail t_mail = p.Mails.Find(m => m.MailID == _req.MailId);
            if (t_mail == null || t_mail.RecvAttach || t_mail.Attachments.Count == 0)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            t_mail.RecvAttach = true;
            Give(_conn, p, t_mail.Attachments);
            return t_reply;
        }

        /// <summary>
        /// Gives each (item id, count): ids below 1050 are values (GUICampaignEx.LoadItemsList), held
        /// where GUICampaignEx.TestCurrency reads them; other ids go to the package. Pushes the changes.
        /// </summary>
        void Give(Conn _conn, PlayerEntry p, IEnumerable<SkillLevel> _items)
        {
            List<GS2C_UpdateItemAttr> t_updates = new List<GS2C_UpdateItemAttr>();
            foreach (SkillLevel t_item in _items)
            {
                if (t_item.SkillID < 1050) Value(p, t_item.SkillID, t_item.Level);
                else AddItem(p, t_item.SkillID, t_item.Level, t_updates);
            }
            foreach (GS2C_UpdateItemAttr t_update in t_updates) Send(_conn, t_update);
            SendValues(_conn, p);
        }

        // The value that a value id (below 1050) stands for, after adding _add to it.
        static int Value(PlayerEntry p, int _id, int _add = 0)
        {
            switch (_id)
            {
                case 1000: return p.Gold += _add;
                case 1001: return p.Honor += _add;
                case 1002: return p.ArenaCoin += _add;
                case 1003: return p.ArenaScore += _add;
                case 1004: return p.Feat += _add;
                case 1005: return p.UnionContribution += _add;
                case 1006: return p.TiLi += _add;
                case 1007: return p.dCoin += _add;
            }
            return 0;
        }

        void SendValues(Conn _conn, PlayerEntry p)
        {
            Send(_conn, new GS2C_UpdatePlayer { Gold = p.Gold, Honor = p.Honor, ArenaCoin = p.ArenaCoin, ArenaScore = p.ArenaScore, Feat = p.Feat,
                UnionContribution = p.UnionContribution, TiLi = p.TiLi, dCoin = p.dCoin });
        }
    }
}
