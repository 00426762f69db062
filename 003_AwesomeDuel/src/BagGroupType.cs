/// <summary>
/// Bag groups 0 to 4; Total equals 5, the number of groups before it.
/// </summary>
public enum BagGroupType
{
    Cloth,
    Beauty,
    Item,
    Clip,
    Material,
    Total
}
