using RALSAVO;

/// <summary>
/// The panel for answering a mood bottle (InitData hands it the bottle): its note shown; reply
/// opens the bottle (its note becomes the sender's private chat and the friend panel opens to
/// answer), throw back sends it to sea again; closed once the server has answered.
/// </summary>
public class ReplyBottle : BaseDialogPanel
{
    public UILabel content;

    TBBottleInfo bottle;

    void InitData(UIData<TBBottleInfo> data)
    {
        bottle = data.data;
        content.text = bottle.bottle.content;
    }

    public void OnReplyClick()
    {
        Singleton<MessengerBottleProxy>.instance.MarkAsSeen((long)bottle.bottleID);
    }

    public void OnThrowBackClick()
    {
        Singleton<MessengerBottleProxy>.instance.ReThrow(bottle.bottleID);
    }
}
