/// <summary>
/// Scene layers of the characters and terrain, as layer numbers or as masks (1 &lt;&lt; layer).
/// </summary>
public enum Layers
{
    Terrain = 9,
    Player = 10,
    TerrainMask = 1 << 9,
    PlayerWallMask = 1 << 16,
}
