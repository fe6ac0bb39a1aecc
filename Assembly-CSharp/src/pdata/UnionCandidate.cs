namespace pdata
{
    /// <summary>
    /// Client copy of proto.UnionCandidate, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class UnionCandidate
    {
        public string Pid;
        public string Name;
        public int Vip;
        public int Combat;
    }
}
