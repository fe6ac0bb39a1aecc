using System.Collections.Generic;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.EnemyAttr, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class EnemyAttr
    {
        public CharAttr BaseAttr;
        public int EarnExp;
        public int EarnGold;
        public string AIParam;
        public List<int> DropItemsId = new List<int>();
    }
}
