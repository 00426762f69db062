/// <summary>
/// What a small item tile shows: the item id, whether it is a chip, its rarity frame sprite and its
/// icon path.
/// </summary>
public class SmallItemVo
{
    public uint id;
    public bool chip;
    public string rarity;
    public string icon;
}
