/// <summary>An item as a small icon shows it: id, whether it is a chip, rarity frame and icon path.</summary>
public class SmallItemVo
{
    public uint id;
    public bool chip;
    public string rarity;
    public string icon;
}
