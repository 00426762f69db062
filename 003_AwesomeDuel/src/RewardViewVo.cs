/// <summary>
/// Holds a reward entry's name, item id and count as public fields, with no behaviour.
/// </summary>
public class RewardViewVo
{
	public string name;
	public uint itemId;
	public int num;
}
