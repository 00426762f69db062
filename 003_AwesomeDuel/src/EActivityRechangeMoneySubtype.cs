/// <summary>
/// Two subtypes: EActivityRechangeMoney is 3 and EActivityVipBuy is 4.
/// </summary>
public enum EActivityRechangeMoneySubtype
{
    EActivityRechangeMoney = 3,
    EActivityVipBuy
}
