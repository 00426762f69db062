/// <summary>
/// Activity groups 0 to 6, then EActivitySign at 8; no member takes 7.
/// </summary>
public enum ActBigtype
{
    None,
    EActivity7Day,
    EActivityActive,
    EActivity,
    EActivityRechangeAct,
    EActivityRechangeMoney,
    EActivityOpen,
    EActivitySign = 8
}
