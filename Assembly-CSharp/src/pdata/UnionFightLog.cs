using System.Collections.Generic;
using proto;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.UnionFightLog, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class UnionFightLog
    {
        public bool AttackOrDefend;
        public string AttackerName;
        public int AttackerVip;
        public List<Hero> AttackerHeroes = new List<Hero>();
        public string DefenderName;
        public int DefenderVip;
        public List<Hero> DefenderHeroes = new List<Hero>();
        public EndCopyResult Result;
        public int Towers;
        public int Time;
        public int TowerLev;
    }
}
