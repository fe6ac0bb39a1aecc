namespace pdata
{
    /// <summary>
    /// Client copy of proto.CopyFightData, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class CopyFightData
    {
        public int CopyId;
        public int FightNum;
        public int ResetNum;
    }
}
