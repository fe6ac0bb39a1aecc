using proto;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.UnionOccupationData, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class UnionOccupationData
    {
        public int CopydId;
        public string UnionId;
        public string UnionName;
        public UnionFState State;
        public int OccupyTime;
    }
}
