/// <summary>The fate (match-making) panel that FateProxy opens.</summary>
public class FatePanel : BaseDialogPanel
{
}
