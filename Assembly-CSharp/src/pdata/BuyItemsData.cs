using System.Collections.Generic;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.BuyItemsData, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class BuyItemsData
    {
        public int RefreshIdx;
        public List<SkillLevel> BuyItems = new List<SkillLevel>();
        public int NPCId;
    }
}
