/// <summary>
/// Key kinds from NONE at 0 to SPACE at 14; S's explicit 7 continues the count.
/// </summary>
public enum AUKeyTypeEnum
{
    NONE,
    UP,
    DOWN,
    LEFT,
    RIGHT,
    V,
    Z,
    S = 7,
    V2,
    UP_RIGHT,
    UP_LEFT,
    DOWN_RIGHT,
    DOWN_LEFT,
    O,
    SPACE
}
