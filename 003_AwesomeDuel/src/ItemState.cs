/// <summary>
/// Flags in an item's nItemState; bNew marks an item not yet seen in the bag.
/// </summary>
[System.Flags]
public enum ItemState
{
    none = 0,
    bNew = 1
}
