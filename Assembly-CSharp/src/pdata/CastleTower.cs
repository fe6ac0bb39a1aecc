namespace pdata
{
    /// <summary>
    /// Client copy of proto.CastleTower, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class CastleTower
    {
        public CharAttr TowerAttr;
    }
}
