/// <summary>
/// One row of the lucky-draw view tables (LuckRewardViewTable, LuckRewardViewMaterialTable): an
/// item and its high and low gain. A value type: the readers fill a default row through ref.
/// </summary>
public struct LuckyItemID
{
    public uint itemID;
    public uint High;
    public uint Low;
}
