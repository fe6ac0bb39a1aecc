using System.Collections.Generic;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.UnionFighter, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class UnionFighter
    {
        public string Pid;
        public string Name;
        public int Vip;
        public int Combat;
        public int Towers;
        public int Attacks;
        public List<SkillLevel> Heroes = new List<SkillLevel>();
        public int RewardContri;
        public int RewardFeat;
        public int RewardHonor;
    }
}
