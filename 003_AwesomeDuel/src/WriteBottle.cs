/// <summary>The panel for writing a mood bottle; MessengerBottleProxy closes it once the bottle is thrown.</summary>
public class WriteBottle : BaseDialogPanel
{
}
