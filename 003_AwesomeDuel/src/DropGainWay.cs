/// <summary>
/// Five gain ways, from Null at 0 through CompositionWay at 4.
/// </summary>
public enum DropGainWay
{
    Null,
    ShopWay,
    MissionWay,
    LotteryWay,
    CompositionWay
}
