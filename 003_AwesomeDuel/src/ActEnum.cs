/// <summary>
/// Activity kinds looked up by key type.
/// </summary>
public enum ActEnum
{
    TigerMachine = 1
}
