/// <summary>
/// Gender of an equipment item as ItemData.Gender holds it (bits 28-29 of the type code): callers
/// compare that uint with these values directly, so they are uint constants.
/// </summary>
public static class EquipGender
{
    public const uint BOY = 1;
    public const uint GIRL = 2;
}
