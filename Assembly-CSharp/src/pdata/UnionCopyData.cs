using System.Collections.Generic;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.UnionCopyData, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class UnionCopyData
    {
        public int CopyId;
        public List<Hero> FightHeroes = new List<Hero>();
        public int FinishTime;
        public string PublisherPid;
        public int PublisherVip;
        public string PublisherName;
        public string Note;
    }
}
