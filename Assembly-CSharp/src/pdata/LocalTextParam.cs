namespace pdata
{
    /// <summary>
    /// Client copy of proto.LocalTextParam, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class LocalTextParam
    {
        public string Text;
        public int TextCode;
    }
}
