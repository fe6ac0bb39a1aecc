/*
 * Holds one union's entry as public fields. Four lists start empty, and PairUnion, of the same
 * type, starts null.
 */
using System.Collections.Generic;
using proto;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.UnionListData, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class UnionListData
    {
        public string Name;
        public string CreatorPid;
        public int TotalAct;
        public string ViceCreator;
        public List<string> Elders = new List<string>();
        public int Combat;
        public UnionFState State;
        public int QTime;
        public int QCounter;
        public int FType;
        public int TowerLev;
        public int TowerExp;
        public int FScore;
        public List<Hero> UnionFLineup = new List<Hero>();
        /// <summary>
        /// PairUnion is itself a UnionListData, so two entries can point at each other. A walk
        /// along PairUnion must stop at null or at an entry it has already seen.
        /// </summary>
        public UnionListData PairUnion;
        public List<UnionFighter> Fighters = new List<UnionFighter>();
        public List<UnionCandidate> UnionCandidate = new List<UnionCandidate>();
        public List<UnionFightLog> FightLog = new List<UnionFightLog>();
        public int Combat1;
        public int AutoQueue;
        public int MemberNum1;
    }
}
