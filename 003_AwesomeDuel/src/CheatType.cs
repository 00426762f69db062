/// <summary>
/// Cheat kinds 0 to 2; Client aliases None, so both equal 0.
/// </summary>
public enum CheatType
{
	None,
	Auto,
	Server,
	Client = None
}
