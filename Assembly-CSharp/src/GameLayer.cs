/// <summary>
/// Layer numbers for ray tests, used as 1 &lt;&lt; (int)GameLayer.X.
/// </summary>
public enum GameLayer
{
    GUI = 8,
    Ground = 9,
}
