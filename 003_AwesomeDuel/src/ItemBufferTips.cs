/*
 * Tooltip showing an item buff's name with its remaining time, rebuilt every frame from server
 * time. SetItemBuffer stores the buff, looks up its item, shows the panel and fills the text at
 * once.
 */
using UnityEngine;

public class ItemBufferTips : UIBaseTooltips
{
    private RALSAVO.ItemBuffer buffer;
    private ItemData item;

    protected override void Start ()
    {

    }

    public override void Show (string text)
	{
	    this.gameObject.SetActive(true);
        this.mTarget = 1;
	}
	
    public override void Hide ()
    {
        this.gameObject.SetActive(false);
    }

    public void SetItemBuffer (RALSAVO.ItemBuffer Buffer)
    {
        buffer = Buffer;
        item = Singleton<ItemReader>.instance.GetItem((uint)buffer.nItemID);
        Show("");
        // Called directly so the text is filled before the next frame's Update.
        Update();
    }

    protected override void Update()
    {
        if (null != buffer && null != item)
        {
            // Remaining seconds are the end time minus server seconds, e.g. 3600 - 3540 = 60. Zero
            // or less shows the "expired" string instead.
            int curTime = buffer.nEndTime - Singleton<TimeManager>.instance.GetServerSeconds();
            if (curTime > 0)
            {
                text.text = string.Format("{0}({1})", item.Name, DateTimeUtils.TimeFormat4(curTime));
            }
            else
            {
                text.text = string.Format("{0}({1})", item.Name, Singleton<StringTableReader>.instance.GetItem("expired"));
            }
            if (null != background)
            {
                background.ResetAnchors();
            }
        }
    }
}
