/// <summary>
/// A single subtype, MoneyRank, fixed at 1, so 0 names none.
/// </summary>
public enum EActivityOpenSubtype
{
    MoneyRank = 1
}
