/*
 * Lists VIP gift packages in a CustomGrid. ActivityVIPBuyPackageProxy supplies a dictionary of
 * activity infos, and only the VIP_GIFT entry is used. Each sub info is wrapped in
 * ActivityVIPBuyData, sorted with sortList, and handed to replaceItemList. The proxy handlers are
 * removed in OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;
using alvatro;

/// <summary>
/// vip限制购买礼包
/// </summary>
public class ActivityVIPBuyPackagePanel : BasePanel
{
    GameObject gridObject;
    CustomGrid customGrid;
    RALSAVO.RoleActInfo actInfo;
    bool inited;
    void Start()
    {
    }

    protected override void Awake()
    {
        base.Awake();
        gridObject = this.gameObject.transform.Find("panel/grid").gameObject;
        customGrid = gridObject.GetComponent<CustomGrid>();
        Singleton<ActivityVIPBuyPackageProxy>.instance.upDateActInfoHander += updateActInfo;
        Singleton<ActivityVIPBuyPackageProxy>.instance.activityActionHandler += actionBack;
    }

    void updateActInfo(Dictionary<RALSAVO.ActivityType, RALSAVO.RoleActInfo> info)
    {
        if (!info.ContainsKey(ActivityType.VIP_GIFT))
        {
            return;
        }
        actInfo = info[ActivityType.VIP_GIFT];
        // Returns without touching the grid when there are no sub infos and inited is false.
        if (actInfo.actSubInfoList.Count == 0 && !inited)
        {
            return;
        }
        List<CustomData> list = new List<CustomData>();
        List<ActSubInfo> tmplist = actInfo.actSubInfoList;
        for (int i = 0; i < tmplist.Count; ++i)
        {
            ActivityVIPBuyData data = new ActivityVIPBuyData();
            data.subinfo = tmplist[i];
            list.Add(data);
        }

        // The whole grid is replaced on each update rather than patched item by item.
        list.Sort(sortList);
        customGrid.replaceItemList(list);
    }

    /// <summary>
    /// REACTED entries sort after all others, and ties are ordered by ascending actSubType. For
    /// example, A (sub 2, REACTED) and B (sub 5, not REACTED) sort as B, then A.
    /// </summary>
    int sortList(CustomData t1, CustomData t2)
    {
        ActivityVIPBuyData data1 = (ActivityVIPBuyData)t1;
        ActivityVIPBuyData data2 = (ActivityVIPBuyData)t2;
        int ret = 0;
        if (data1.subinfo.actStatus == ActStatus.REACTED &&
            data2.subinfo.actStatus != ActStatus.REACTED)
        {
            ret = 1;
        }
        else if (data1.subinfo.actStatus != ActStatus.REACTED &&
            data2.subinfo.actStatus == ActStatus.REACTED)
        {
            ret = -1;
        }
        if (ret == 0)
        {
            ret = data1.subinfo.actSubType.CompareTo(data2.subinfo.actSubType);
        }
        return ret;
    }

    void actionBack(RALSAVO.ACSActionResp resp)
    {
        DebugerLog.Log("buy success!");
        if (resp.nErrorCode == 0)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(LanguageManager.Get("BuySuccess"));
            return;
        }
        //更新数据
        foreach (var item in actInfo.actSubInfoList)
        {
            if (item.actSubType == resp.actSubType)
            {
                item.actStatus = ActStatus.REACTED;
                break;
            }
        }
    }

    void OnDestroy()
    {
        Singleton<ActivityVIPBuyPackageProxy>.instance.upDateActInfoHander -= updateActInfo;
        Singleton<ActivityVIPBuyPackageProxy>.instance.activityActionHandler -= actionBack;
        gridObject = null;
        customGrid = null;
        actInfo = null;
    }
}
