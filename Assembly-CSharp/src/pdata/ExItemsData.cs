using System.Collections.Generic;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.ExItemsData, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class ExItemsData
    {
        public List<SkillLevel> ExItemList = new List<SkillLevel>();
        public int Gold;
    }
}
