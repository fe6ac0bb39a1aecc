namespace pdata
{
    /// <summary>
    /// Client copy of proto.SkillLevel, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class SkillLevel
    {
        public int SkillID;
        public int Level;
    }
}
