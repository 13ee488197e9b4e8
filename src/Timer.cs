/// <summary>
/// Minutes until free gold can be taken again; FreeGold sets it when gold is taken.
/// </summary>
public static class Timer
{
    public static int minutes;
}
