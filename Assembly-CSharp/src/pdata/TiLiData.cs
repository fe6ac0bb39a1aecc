using System.Collections.Generic;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.TiLiData, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class TiLiData
    {
        public int Max;
        public int RegenTime;
        public List<TiLiDataPrice> Price = new List<TiLiDataPrice>();
        public int MaxGrab;
        public List<int> CopyLimit = new List<int>();
        public PriceData MaxFreeChest;
        public int RefreshNum;
        public int UnionHeroHelp;
        public int MaxRaids;
        public int maxFreeDuelResetCD;
        public List<int> ExHonorFeat = new List<int>();
    }
}
