/// <summary>
/// Two-state flag: Close is 0 and Open is 1.
/// </summary>
public enum ActIsOpen
{
    Close,
    Open
}
