/// <summary>
/// Two subtypes: DailyTask is 1 and DailyGift is 2.
/// </summary>
public enum EActivityActiveSubtype
{
    DailyTask = 1,
    DailyGift
}
