using System.Collections.Generic;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.CampaignExData, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class CampaignExData
    {
        public List<SkillLevel> NeedItems = new List<SkillLevel>();
        public List<SkillLevel> ToItems = new List<SkillLevel>();
    }
}
