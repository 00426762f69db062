/// <summary>
/// Seven modes numbered from 1, so 0 names no member.
/// </summary>
public enum ActMode
{
    One = 1,
    Two,
    Three,
    Fore,
    Five,
    Six,
    Seveen
}
