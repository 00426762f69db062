/// <summary>
/// One filter tab of the store or bag: the item filter it applies, its tab sprite and its label.
/// </summary>
public class FilterInfo
{
    public ItemFilterType eType;
    public string spriteName;
    public string label;

    public FilterInfo(ItemFilterType eType, string spriteName, string label)
    {
        this.eType = eType;
        this.spriteName = spriteName;
        this.label = label;
    }
}
