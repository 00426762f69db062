/// <summary>Queued when another role asks the player to pay for goods: shows the ask-for panel for that request.</summary>
public class ShowBeAskFor : HintBase
{
    private RALSAVO.PDBAskForNoti noti;

    public ShowBeAskFor(RALSAVO.PDBAskForNoti askFor)
    {
        noti = askFor;
    }

    public override void Show()
    {
        Singleton<StoreProxy>.instance.ShowAskForInfo(noti);
    }
}
