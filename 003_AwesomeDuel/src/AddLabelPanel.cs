/// <summary>The panel for adding a label to the role; the fate guide finds its widgets with GetWidgetScreenPos.</summary>
public class AddLabelPanel : BasePanel
{
}
