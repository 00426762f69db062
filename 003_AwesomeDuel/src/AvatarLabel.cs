/// <summary>
/// Six labels numbered 1 to 6, so 0 names no member.
/// </summary>
public enum AvatarLabel
{
    Label_1 = 1,
    Label_2,
    Label_3,
    Label_4,
    Label_5,
    Label_6
}
