using System.Collections.Generic;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.ArenaDataType, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class ArenaDataType
    {
        public List<string> Attacked = new List<string>();
        public int AttackedNum;
        public List<string> Hero = new List<string>();
        public int ChangeNum;
        public int Groups;
        public bool LockedHeroes;
    }
}
