/*
 * Holds one mail as public fields. Its four lists start empty, so GrabEnemies, GuardHeroes,
 * UnionCopyHeroes and Attachments can be walked without null checks, while Title, Message and the
 * string ids stay null until set.
 */
using System.Collections.Generic;
using proto;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.Mail, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class Mail
    {
        public string MailID;
        public string FromName;
        public int Date;
        public LocalText Title;
        public LocalText Message;
        public MailReadFlag Flag;
        public List<Hero> GrabEnemies = new List<Hero>();
        public List<Hero> GuardHeroes = new List<Hero>();
        /// <summary>
        /// Result, Flag and Type start at their enums' zero values, and both bools start false.
        /// </summary>
        public EndCopyResult Result;
        public bool GrabFailed;
        public MailType Type;
        public string QuestionId;
        public string UnionJoinPid;
        public string UnionJoinId;
        public List<Hero> UnionCopyHeroes = new List<Hero>();
        public List<SkillLevel> Attachments = new List<SkillLevel>();
        public bool RecvAttach;
        public int dDebuf;
        public string UnionInviteId;
    }
}
