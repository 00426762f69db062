/// <summary>
/// View of FateProxy.
/// </summary>
public interface IFateProxy
{
}
