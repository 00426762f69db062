/// <summary>The main screen's side menu; guides find its buttons on screen with GetWidgetScreenPos.</summary>
public class LeftMenuPanel : BasePanel
{
}
