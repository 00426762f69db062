/// <summary>
/// View of ChatHornProxy (the horn panel).
/// </summary>
public interface IChatHornProxy
{
}
