using System.Collections.Generic;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.ItemAttr, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class ItemAttr
    {
        public string Id;
        public int LogicID;
        public int Level;
        public int OverlayNum;
        public List<SkillLevel> SkillList = new List<SkillLevel>();
        public string Price;
        public string ProvidedExp;
        public string NeedExp;
        public int HaveExp;
        public List<ItemAttr> OverlayItems = new List<ItemAttr>();
        public int Stage;
    }
}
