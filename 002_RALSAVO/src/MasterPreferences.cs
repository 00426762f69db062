/// <summary>
/// One award entry, with an item ID, a quantity and an award type.
/// </summary>
public class Award
{
	public int itemId;
	public int va;
	public int quantity;
	public int awardType;
}

/// <summary>
/// An award tied to a specific part.
/// </summary>
public class PartAward : Award
{
	public uint part;
}
