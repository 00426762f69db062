/// <summary>
/// Gender of an equipment item as ItemData.Gender holds it: the GenderPolicy values under the
/// names the share and gift code uses.
/// </summary>
public class EquipGender
{
    public static readonly uint BOY = GenderPolicy.MALE;
    public static readonly uint GIRL = GenderPolicy.FEMALE;
}
