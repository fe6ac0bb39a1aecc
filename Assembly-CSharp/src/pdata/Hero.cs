/*
 * Holds one hero's state as public fields. Only Skill and ItemList start as empty lists; Attrs and
 * every string stay null until set.
 */
using System.Collections.Generic;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.Hero, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class Hero
    {
        public string Id;
        public int Exp;
        public string Name;
        public HeroAttr Attrs;
        public int SkillPoint;
        public List<SkillLevel> Skill = new List<SkillLevel>();
        public List<ItemAttr> ItemList = new List<ItemAttr>();
        public int GuardTime;
        public int GrabTime;
        public int Step;
        public int Combat;
        public int UnionHelp;
        public string Pid;
        public string OwnerName;
        public int OwnerVip;
        public int MaxCombat;
    }
}
