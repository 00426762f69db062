/// <summary>
/// Two difficulties: NORMAL is 0 and HARD is 1.
/// </summary>
public enum DifficultyEnum
{
    NORMAL,
    HARD
}
