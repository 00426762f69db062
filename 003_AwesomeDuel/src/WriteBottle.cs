/// <summary>
/// The panel for writing a mood bottle: its throw button throws the text typed into the sea;
/// MessengerBottleProxy closes it once the bottle is thrown.
/// </summary>
public class WriteBottle : BaseDialogPanel
{
    public UIInput content;

    public void OnThrowClick()
    {
        Singleton<MessengerBottleProxy>.instance.ThrowBottle(content.value, 0, (uint)BottleType.MoodBottle);
    }
}
