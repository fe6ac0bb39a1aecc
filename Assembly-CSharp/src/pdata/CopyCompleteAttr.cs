using System.Collections.Generic;
using proto;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.CopyCompleteAttr, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class CopyCompleteAttr
    {
        public int Id;
        public CopyComplete CompleteStyle;
        public int Score;
        public List<string> GuardHeroes = new List<string>();
        public int GuardTime;
        public int GrabETime;
        public int GuardTimeFeat;
    }
}
