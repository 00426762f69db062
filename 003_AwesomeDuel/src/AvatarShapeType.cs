/// <summary>
/// Shape filter: All is 0, Normal is 1, Special is 2.
/// </summary>
public enum AvatarShapeType
{
    All,
    Normal,
    Special
}
