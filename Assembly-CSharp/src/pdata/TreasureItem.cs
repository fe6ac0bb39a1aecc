namespace pdata
{
    /// <summary>
    /// Client copy of proto.TreasureItem, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class TreasureItem
    {
        public int LogicId;
        public int Num;
        public int Price;
    }
}
