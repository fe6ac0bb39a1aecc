using System.Collections.Generic;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.DailyRecv, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class DailyRecv
    {
        public int Idx;
        public int RecvTime;
        public bool Repeat;
        public List<SkillLevel> Items = new List<SkillLevel>();
    }
}
