namespace pdata
{
    /// <summary>
    /// Client copy of proto.TiLiDataPrice, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class TiLiDataPrice
    {
        public int Value;
        public int Price;
    }
}
