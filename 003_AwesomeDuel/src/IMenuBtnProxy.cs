/// <summary>
/// View of MenuBtnProxy (the world map panel).
/// </summary>
public interface IMenuBtnProxy
{
}
