/*
 * Feeds the share activity page. RegisterEvent hooks the ShareGift panel events and item changes,
 * registers the page with ActRechangeProxy, and loads the activity list. That list, held in info,
 * is read by every handler and reloaded by ShowPanel and UpdatePanel, and panel indexes point into
 * it. SetWishStarPoint turns the list into a red point flag. ShowActivityItem turns one entry into
 * progress text, a state and two gender-filtered item lists. Each remove-then-add pair in
 * RegisterEvent keeps repeated calls from doubling its handler.
 */
using System.Collections.Generic;
using System;
using RALSAVO;
using alvatro;


public class ShareGiftProxy : Singleton<ShareGiftProxy>
{
    /// <summary>
    /// Activity entries for the share key; null until a lookup returns a list.
    /// </summary>
    List<ActivityAllInfo> info;

    /// <summary>
    /// The key last passed to ShowPanel. UpdatePanel acts only on updates for this key.
    /// </summary>
    ActivityAllInfokey curkey;

    public ShareGiftProxy()
    {
    }

    public void RegisterEvent()
    {
        ShareGift.Action_ShowActivityItem -= this.ShowActivityItem;
        ShareGift.Action_ShowActivityItem += this.ShowActivityItem;
        ShareGift.Action_Buy -= this.BuyItem;
         ShareGift.Action_Buy += this.BuyItem;
        ItemProxy.instance.ItemChangeHandler -= SetWishStarPoint;
        ItemProxy.instance.ItemChangeHandler += SetWishStarPoint;

        // The key pairs the share activity type with the recharge big type. The same key registers
        // the page and loads info.
        ActivityAllInfokey key = new ActivityAllInfokey();
        key.type = (int)ActivityNetType.NET_EACTIVITY_SHARE;
        key.bigtype = ActBigtype.EActivityRechangeAct;
        ActPageInfo actinfo = new ActPageInfo();
        actinfo.eType = key;
        actinfo.path = UIPath.ShareGift_prefabName;
        actinfo.ShowPanel = this.ShowPanel;
        actinfo.UpdateInfo = UpdatePanel;
        ActRechangeProxy.instance.RegisterPage(actinfo);

        info = ActProxy.instance.GetListActivityAllInfo(key, false);


        if (info != null)
        {
            SetWishStarPoint();
        }

    }


    void BuyItem(int index)
    {

        // index comes from the panel and selects the activity whose ID is sent in the action
        // request.
        CoroutineProvider.instance.StartCoroutine(ActProxy.instance.ActActionReq(info[index].ActInfo.ID,true));
        
    }

    /// <summary>
    /// Returns true only when the player owns at least the listed quantity of every item, and an
    /// empty list yields true. For example, needing 3 of an item while holding 2 gives false.
    /// </summary>
    bool haveGift(List<RALSAVO.ItemBase> haslist)
    {
        foreach (RALSAVO.ItemBase item in haslist)
        {
            if (item.nQuantity > ItemProxy.instance.GetItemCountByItemID(item.nItemID))
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// 是否显示红点
    /// </summary>
    public  void SetWishStarPoint()
    {
        // The red point is set to 1 as soon as one open entry (Frameinfo.Open == 1) has all its
        // prize items owned. Otherwise it is 0, including when info is null.
        if (info == null)
        {
            RedpointProxy.instance.SetPointInfo((int)RedpointProxy.RedpointType.SHAREACHIEVEMENT, 0);
            return;
        }
        foreach (ActivityAllInfo item in info)
        {
            List<RALSAVO.ItemBase> prizelist = WishingStarProxy.instance.GetPrizeItemBaseCount(item.act.PrizeList,RoleManager.instance.RoleGender);
            if (haveGift(prizelist) && item.Frameinfo.Open == 1)
            {
                RedpointProxy.instance.SetPointInfo((int)RedpointProxy.RedpointType.SHAREACHIEVEMENT, 1);
                return;
            }

        }

        RedpointProxy.instance.SetPointInfo((int)RedpointProxy.RedpointType.SHAREACHIEVEMENT, 0);

    }

  //显示数据
    void ShowPanel(ActivityAllInfokey key)
    {
        curkey = key;
        info = ActProxy.instance.GetListActivityAllInfo(key,false);
        
        if (info != null)
        {
            ShareGift sg = UIManager.instance.GetPanelComp<ShareGift>(UIPath.ShareGift_prefabName);
            if (sg == null)
            {
                return;
            }
            // The panel resets one slot per entry. The header uses times and titles from the first
            // entry only.
            sg.ResetActivitys(info.Count, true);
            sg.SetActInfo(info[0].Frameinfo.EndTime, info[0].Frameinfo.StartTime, info[0].act.Mainttl, info[0].act.Subttl,info[0].act.Title);
        }
    }

    /// <summary>
    /// Filters a list by the player's gender. With RoleGender 1, items marked GIRL are dropped;
    /// otherwise items marked BOY are dropped. A chip is judged by the gender of the item it maps
    /// to, and entries unknown to ItemReader are skipped.
    /// </summary>
    List<RALSAVO.ItemBase> GetPrizeCount(List<RALSAVO.ItemBase> PrizeList)
    {
        List<RALSAVO.ItemBase> tmplist = new List<RALSAVO.ItemBase>();
        for (int i = 0; i < PrizeList.Count; i++)
        {
            RALSAVO.ItemBase item = PrizeList[i];
            ItemData data = ItemReader.instance.GetItem((uint)item.nItemID);
            if (data == null)
            {
                continue;
            }
            if (data.isChip)
            {
                if (RoleManager.instance.RoleGender == 1)
                {
                    if (ItemReader.instance.GetItem(ItemReader.instance.GetChipToItem((data.Id))).Gender != EquipGender.GIRL)
                    {
                        tmplist.Add(item);
                    }
                }
                else
                {
                    if (ItemReader.instance.GetItem(ItemReader.instance.GetChipToItem(data.Id)).Gender != EquipGender.BOY)
                    {
                        tmplist.Add(item);
                    }
                }
            }
            else
            {
                if (RoleManager.instance.RoleGender == 1)
                {
                    if (data.Gender != EquipGender.GIRL)
                    {
                        tmplist.Add(item);
                    }
                }
                else
                {
                    if (data.Gender != EquipGender.BOY)
                    {
                        tmplist.Add(item);
                    }
                }
            }
        }

       return  tmplist;


    }
    /// <summary>
    /// 更新面板
    /// </summary>
    /// <param name="key"></param>
    void UpdatePanel(ActivityAllInfokey key)
    {
        // Updates for other activity keys are ignored. For the shown key, the slots are refreshed
        // in place and the red point is recomputed.
        if (curkey.bigtype == key.bigtype && curkey.type == key.type)
        {
            info = ActProxy.instance.GetListActivityAllInfo(key, false);

            if (info != null)
            {
                ShareGift sg = UIManager.instance.GetPanelComp<ShareGift>(UIPath.ShareGift_prefabName);
                if (sg == null)
                {
                    return;
                }
                sg.ResetActivitys(info.Count, false);
                sg.SetActInfo(info[0].Frameinfo.EndTime, info[0].Frameinfo.StartTime, info[0].act.Mainttl, info[0].act.Subttl, info[0].act.Title);
            }
            
            
            info = ActProxy.instance.GetListActivityAllInfo(key, false);

            if (info != null)
            {
                SetWishStarPoint();
            }
        }
    }

    void ShowActivityItem(int index, int deindex)
    {
        if (info == null)
        {
            return;
        }
        if (index < 0 || index >= info.Count)
        {
            return;
        }
        ActivityState act_state = ActivityState.ACTIVITY_DIGGING;
        ShareGift panel = UIManager.instance.GetPanelComp<ShareGift>(UIPath.ShareGift_prefabName);
        if (panel == null)
        {
            return;
        }
        //显示
        string num = string.Empty;
        // Progress text such as 3/5 appears only when a target value above 0 exists and
        // ProgressType is not 1.
        if (info[index].ActInfo.StdValue_1 > 0 && info[index].act.ProgressType != 1)
        {
            num = info[index].ActInfo.Progress_1 + "/" + info[index].ActInfo.StdValue_1;
        }
        List<RALSAVO.ItemBase> prizelist = WishingStarProxy.instance.GetPrizeItemBaseCount(info[index].act.PrizeList, RoleManager.instance.RoleGender);
        // Reaching StdValue_1 means done. Below it, the entry is exchangeable if all prize items
        // are owned and still digging otherwise.
        if (info[index].ActInfo.Progress_1 < info[index].ActInfo.StdValue_1)
        {
            if (haveGift(prizelist))
            {
                act_state = ActivityState.ACTIVITY_EXCHANGEABLE;
            }
            else
            {
                act_state = ActivityState.ACTIVITY_DIGGING;
            }
        }
        else
        {
            act_state = ActivityState.ACTIVITY_DONE;

        }
        string desc = info[index].act.SubTypeDesc;
        // PrizeList and UsePrizeList both pass through the gender filter before reaching the
        // panel.
        List<RALSAVO.ItemBase> costlist = GetPrizeCount(info[index].act.PrizeList);
        List<RALSAVO.ItemBase> prizeeslist = GetPrizeCount(info[index].act.UsePrizeList);
        panel.SetActivityItem(index, num, desc, act_state, costlist, prizeeslist);


    }
}
