using System.Collections.Generic;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.LocalText, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class LocalText
    {
        public LocalTextParam Text;
        public List<LocalTextParam> Param = new List<LocalTextParam>();
    }
}
