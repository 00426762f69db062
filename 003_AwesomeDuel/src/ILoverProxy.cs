/// <summary>
/// View of LoverProxy (the role info panels).
/// </summary>
public interface ILoverProxy
{
}
