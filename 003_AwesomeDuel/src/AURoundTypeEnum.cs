/// <summary>
/// Five round kinds, numbered 0 to 4 in declaration order.
/// </summary>
public enum AURoundTypeEnum
{
    SHOW_TIME,
    NODE_ROUND,
    FEVER_ROUND,
    NORMAL_ROUND,
    INFINTIE_LOOP
}
