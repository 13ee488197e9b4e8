/// <summary>
/// The gold balance: rewards add to it and purchases take from it.
/// </summary>
public static class GoldScript
{
    public static int gold;
}
