/// <summary>
/// One keepsake badge of a lover pair; typeId is both its kind and the keepsake level that unlocks it.
/// </summary>
public class LoveTokenData : CustomData
{
    public int typeId;
}
