/// <summary>
/// The stage being played: 1 to 24, set by the world scripts; 0 on the map.
/// </summary>
public static class Score
{
    public static int lvlc;
}
