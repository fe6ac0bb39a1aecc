namespace pdata
{
    /// <summary>
    /// Client copy of proto.PriceData, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class PriceData
    {
        public int Honor;
        public int Gold;
    }
}
