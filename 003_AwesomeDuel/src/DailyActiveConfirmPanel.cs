/*
 * Fills a reward-confirmation dialog from a ConfirmGift. SetInfo finds the child widgets, writes
 * the title, writes the description with {0} replaced by the gift's num, and lays out up to four
 * reward slots from the merged prize list. Slots past the list end are hidden, and the slot table
 * is then repositioned. The get button either starts a prize request coroutine with the gift's ID,
 * when its type is 1, or runs the gift's own callback. Both the get and close buttons close the
 * dialog, and their handlers are only bound inside SetInfo.
 */
using UnityEngine;
using System.Collections.Generic;

 public  class DailyActiveConfirmPanel : BaseDialogPanel
{
    private GameObject closeBtn;
    private GameObject getBtn;
    private UILabel DescLabel;
    private UILabel TTLLabel;
    int ITEMNUM = 4;
    public DailyActiveConfirmPanel()
    {

    }
    /// <summary>
    /// Widget lookups happen here rather than in Start, so the hierarchy must already have
    /// root/Close, root/GetBtn, root/Desc and root/Label. A missing child makes the chained
    /// .gameObject or GetComponent call throw.
    /// </summary>
    public void SetInfo(ConfirmGift subinfo)
    {
        closeBtn = transform.Find("root/Close").gameObject;
        getBtn = transform.Find("root/GetBtn").gameObject;
        DescLabel = gameObject.transform.Find("root/Desc").GetComponent<UILabel>();
        TTLLabel = gameObject.transform.Find("root/Label").GetComponent<UILabel>();

        string desc=subinfo.desc;


        // Only the literal token {0} is replaced, e.g. "Reach {0} points" with num 50 becomes
        // "Reach 50 points"; any other placeholder stays as written.
        desc = desc.Replace("{0}", subinfo.num.ToString());

        DescLabel.text = desc;
        TTLLabel.text = subinfo.ttl;
        UIButton com = getBtn.GetComponent<UIButton>();
        // The button is drawn in normal color only for EAS_GotPrize and grayed for every other
        // state; the click handler below is bound either way.
        if (subinfo.state== RALSAVO.ActivityState.EAS_GotPrize)
        {
            UIGrayWidget.Get(com.gameObject).Gray = false;
        }
        else
        {
            UIGrayWidget.Get(com.gameObject).Gray = true;
        }


       //合并相同道具
        List<RALSAVO.ItemBase> temlist= Singleton<ActProxy>.instance.GetPrizeCount(subinfo.list);
        // Exactly ITEMNUM slots, GameObject_0 to GameObject_3, are visited, so merged items beyond
        // the fourth are not shown.
        for (int i = 0; i < ITEMNUM; i++)
        {
            GameObject goodsObj = gameObject.transform.Find("root/tabel/GameObject_" + i).gameObject;
            if (i < temlist.Count)
            {
                RALSAVO.ItemBase itemInfo = temlist[i];
                UILabel cnt = goodsObj.transform.Find("Label").gameObject.GetComponent<UILabel>();
                UITexture icon = goodsObj.transform.Find("Texture").gameObject.GetComponent<UITexture>();
				ItemData item = Singleton<ItemReader>.instance.GetItem((uint)itemInfo.nItemID);
				// An item ID unknown to ItemReader skips the slot without hiding or filling it, so
				// the slot keeps whatever state it already had.
				if(item == null)
					continue;
                // Count, trigger and the day, week and month timed kinds get an "x" before the
                // quantity text; every other kind shows the quantity description alone.
                if (item.useMeans == GoodsUseMeans.EnmUseMeans_Count || item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger 
                    || item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps || item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps 
                    || item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
                    cnt.text = "x" + ItemProxy.GetItemQuantityDesc(System.Convert.ToUInt32(itemInfo.nItemID), (int)itemInfo.nQuantity);
                else
                    cnt.text = ItemProxy.GetItemQuantityDesc(System.Convert.ToUInt32(itemInfo.nItemID), (int)itemInfo.nQuantity);

				NGUIUtil.SetUITexturePath(icon,StoreProxy.GetItemIconPath(item));
                goodsObj.SetActive(true);
                UserData.Get(goodsObj).obj = item.Id;

                ItemAttributeReader.TInfo info = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey(itemInfo.nItemID));

                if (info != null)
                {
                    goodsObj.transform.Find("Sprite").GetComponent<UISprite>().spriteName = StoreProxy.GetItemRaritySprite(System.Convert.ToUInt32(itemInfo.nItemID));
                }
                else
                {
                    goodsObj.transform.Find("Sprite").GetComponent<UISprite>().spriteName = StoreProxy.GetItemRaritySprite(System.Convert.ToUInt32(itemInfo.nItemID));
                }
            }
            else
            {
                goodsObj.SetActive(false);
            }
        }

        UIEventListener.Get(closeBtn).onClick = closeHandler;
        // The closure captures subinfo, so it acts on the gift from the latest SetInfo call;
        // assigning onClick with = replaces an earlier handler instead of adding a second one.
        UIEventListener.Get(getBtn).onClick = delegate(GameObject go)
        {
            if(subinfo.type==1)
            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<ActProxy>.instance.GetPrizeInfoReq(subinfo.ID));
            else
                subinfo.CallBack();
            
            Close();
        };
        // Asks the table to lay out again so it picks up the slots just shown or hidden.
        this.gameObject.transform.Find("root/tabel").GetComponent<UITable>().repositionNow = true;
    }
    void closeHandler(GameObject btn)
    {
        Close();
    }

}
