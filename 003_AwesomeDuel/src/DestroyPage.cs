/// <summary>
/// Two pages: DeCom is 0 and Sell is 1.
/// </summary>
public enum DestroyPage
{
    DeCom,
    Sell
}
