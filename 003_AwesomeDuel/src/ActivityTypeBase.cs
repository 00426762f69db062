/// <summary>
/// Activity types that the daily-active page opens directly (the type part of an ActivityAllInfokey).
/// </summary>
public enum ActivityTypeBase
{
    FirstPay = 1,
    CumulativeLoad = 2,
    VipRechargeGift = 3,
    YuekaActivity = 4,
    ExchangeShop = 5,
    DoubleEleven = 6
}
