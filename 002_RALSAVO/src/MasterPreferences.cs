/// <summary>
/// One award entry, with an item ID, a quantity and an award type.
/// </summary>
public class Award
{
	public int itemId;
	public int va;
	public int quantity;
	public int awardType;

	// awardType values: table awards are items (0), MissionProxy marks dropped parts
	public enum RewardType { Item, Part }
}

/// <summary>
/// An award tied to a specific part.
/// </summary>
public class PartAward : Award
{
	public uint part;
}
