/// <summary>
/// Per-id Upgrade and Kill integers, each 0 when its key is absent.
/// </summary>
public class ExpConfig : ConfigBase
{
    [ConfigAttribute(0)]
    public int Upgrade;
    [ConfigAttribute(0)]
    public int Kill;
}
