/*
 * Adds a shop-style page for each of ActProxy's EActivity groups whose first entry has act.Mode 2,
 * and handles buy clicks by starting ActProxy's action request coroutine. ShowPanel stores the
 * selected key and loads that group's entries and frame info into shared fields. UpdatePanel
 * refreshes the page only while that same key type is showing. ShowFriendRecord fills list rows
 * from those shared fields, so ShowPanel has to run before any rows are drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using alvatro;

public class ActivityBuyItemProxy : Singleton<ActivityBuyItemProxy>
{
	public ActivityBuyItemProxy()
	{
	}

    /// <summary>
    /// Pages are registered only for groups that already exist in ActProxy at call time. Groups
    /// added later get no page unless this runs again, and running it again also adds the buy
    /// handler a second time.
    /// </summary>
    public void RegisterEvent()
    {
        ActivityModeItem.Action_ModeBuy += buy;

        foreach (KeyValuePair<ActivityAllInfokey, List<ActivityAllInfo>> It in Singleton<ActProxy>.instance.GetActivityAllInfo())
        {
            //大类型查找
            if (It.Key.bigtype != ActBigtype.EActivity)
            {
                continue;
            }


            // Empty or act-less groups are skipped here because the checks below read element 0.
            if (It.Value.Count <= 0)
            {
                continue;
            }
            if (It.Value[0].act == null)
            {
                continue;
            }
         
            /////////如果不是返利类型
            if (It.Value[0].act.Mode != 2)
            {
                continue;
            }

            ActPageInfo info = new ActPageInfo();
            info.eType = It.Key;
            info.path = UIPath.ActivityBuyItem;
            // ActProxy calls ShowPanel when the page opens and UpdatePanel when the data changes.
            info.ShowPanel = ShowPanel;
            info.UpdateInfo = UpdatePanel;
            Singleton<ActProxy>.instance.RegisterPage(info);
        }

    }
    private void buy(int ID)
    {
        // The request runs as a coroutine, so this returns at once. Results reach the page later
        // through ActProxy, which calls UpdatePanel.
        CoroutineProvider.instance
                .StartCoroutine(Singleton<ActProxy>.instance.ActActionReq(ID, true));
       
  
    }


    /// <summary>
    /// The shared list and frame info are written by both ShowPanel and UpdatePanel.
    /// ShowFriendRecord reads them for every row index.
    /// </summary>
    private List<ActivityAllInfo> info;
    private RALSAVO.ActivityFrameInfo frameinfo;
    private void UpdatePanel(ActivityAllInfokey key)
    {
        // Only the type field is compared, so an update for another key with the same type but a
        // different bigtype still refreshes the page.
        if (curKey.type != key.type)
        {
            return;
        }

        info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key, true);
        frameinfo = Singleton<ActProxy>.instance.GetActivityFrameInfo(key);
        if (null == info || null == frameinfo)
        {
            return;
        }
        ActivityBuyItem buyitem = UIManager.instance.GetPanelComp<ActivityBuyItem>(UIPath.ActivityBuyItem);
        if (buyitem != null)
        {
            // The header text and times come from frameinfo and from the first entry's act titles,
            // so info must hold at least one element here.
            buyitem.SetActInfo(frameinfo.EndTime, frameinfo.StartTime, 0, 0, info[0].act.Mainttl, info[0].act.Subttl);
            buyitem.m_activesList.ResetContent(info.Count, true);
        }
    }

    /// <summary>
    /// Set by ShowPanel, and read by UpdatePanel to ignore updates meant for other pages.
    /// </summary>
    private ActivityAllInfokey curKey;
    private void ShowPanel(ActivityAllInfokey key)
    {
        curKey = key;

        info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key, true);
        frameinfo = Singleton<ActProxy>.instance.GetActivityFrameInfo(key);
        if (null == info || null == frameinfo)
        {
            return;
        }
        ActivityBuyItem buyitem = UIManager.instance.GetPanelComp<ActivityBuyItem>(UIPath.ActivityBuyItem);
        if (buyitem != null)
        {
            buyitem.SetActInfo(frameinfo.EndTime, frameinfo.StartTime, 0, 0, info[0].act.Mainttl, info[0].act.Subttl);
            // This subscribes on every ShowPanel call, while ResetContent below asks the list to
            // rebuild with info.Count rows.
            buyitem.m_BuyitemImpl.Action_ShowItems += ShowFriendRecord;
            buyitem.m_activesList.ResetContent(info.Count, true);


        }
    }
    /// <summary>
    /// Builds the view data for the row at index. Indexes outside 0..info.Count-1 are ignored, so
    /// the list may ask for more rows than the data holds.
    /// </summary>
    private void ShowFriendRecord(WrapContentImpl<ActivityModeItem> impl, int index, int deIndex)
    {
        if (index < 0 || index >= info.Count)
        {
            return;
        }
        ActivityModeItemVo vo = new ActivityModeItemVo();
        // OptionDesc is a format string: {0} gets Progress_1 and {1} gets StdValue_1. For example,
        // "{0}/{1}" with 3 and 5 gives "3/5".
        vo.pro = String.Format(info[index].act.OptionDesc, info[index].ActInfo.Progress_1, info[index].ActInfo.StdValue_1);

        // ACT_OVER shows the HasBuy text and ACT_AVAIL shows the Buy text, and only ACT_AVAIL
        // makes the row purchasable. Every other state shows lack_of and cannot be bought.
        if (info[index].ActInfo.State == RALSAVO.ActivityState.ACT_OVER)
        {
            vo.isreceive = false;
            vo.value = StringTableReader.instance.GetItem("HasBuy");
        }
        else if (info[index].ActInfo.State == RALSAVO.ActivityState.ACT_AVAIL)
        {
            vo.isreceive = true;
            vo.value = StringTableReader.instance.GetItem("Buy");
        }
        else
        {
            vo.isreceive = false;
            vo.value = StringTableReader.instance.GetItem("lack_of");
        }
        // Option_1 is shown as the old price and Option_2 as the new price.
        vo.oldprices = info[index].act.Option_1.ToString();
        vo.newprices = info[index].act.Option_2.ToString();
		vo.desc = info[index].act.SubTypeDesc;
        // Only the first prize is shown, so PrizeList must not be empty.
        ItemData data = ItemReader.instance.GetItem((uint)info[index].act.PrizeList[0].nItemID);

        vo.id = (uint)info[index].act.PrizeList[0].nItemID;
        vo.num = ItemProxy.GetItemQuantityDesc((uint)info[index].act.PrizeList[0].nItemID, (int)info[index].act.PrizeList[0].nQuantity);
        ItemData id = ItemReader.instance.GetItem(188);
        // Icons are set only when the prize item exists; both price icons use the icon of the same
        // fixed item.
        if (data != null)
        {
            vo.icon = StoreProxy.GetItemIconPath(data);
            vo.iconnewprices = StoreProxy.GetItemIconPath(id);
            vo.iconoldprices = StoreProxy.GetItemIconPath(id);
        }
        vo.ID = (int)info[index].act.ID;
        vo.SubType = (int)info[index].act.SubType;

        impl.SetItem(index, vo);
    }

}
