/*
 * Runs the wishing star page of the recharge activity, type 7. RegisterEvent hooks the panel's buy
 * and receive actions and inventory changes, registers the page with ActRechangeProxy for show and
 * update callbacks, and caches the activity entries in info. All methods read that shared info:
 * the panel callbacks refresh it, while the buy, receive and red point code index into it. Prize
 * lists are filtered by the player's gender, and a gift counts as owned when the inventory holds
 * every item in at least the listed quantity. Red point 407 is set from that ownership check and
 * from the first entry's BOUGHT state.
 */
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

public class WishingStarProxy : Singleton<WishingStarProxy>
{
    private List<ActivityAllInfo> info;
    public WishingStarProxy()
    {

    }

    public void RegisterEvent()
    {
        // Removing before adding keeps repeated RegisterEvent calls from attaching the same
        // handler twice.
        WishingStarpanel.Action_BUY -= BuyItem;
        WishingStarpanel.Action_BUY += BuyItem;


        WishingStarpanel.Action_Receive -= ReceiveItem;
        WishingStarpanel.Action_Receive += ReceiveItem;

        Singleton<ItemProxy>.instance.ItemChangeHandler -= SetWishStarPoint;
        Singleton<ItemProxy>.instance.ItemChangeHandler += SetWishStarPoint;

        var key = new ActivityAllInfokey();
        key.type = 7;
        key.bigtype = ActBigtype.EActivityRechangeAct;
        ActPageInfo pageinfo = new ActPageInfo();
        pageinfo.eType = key;
        pageinfo.path = UIPath.WishingStarpanel;
        pageinfo.ShowPanel = ShowPanel;
        pageinfo.UpdateInfo = UpdatePanel;
        Singleton<ActRechangeProxy>.instance.RegisterPage(pageinfo);
        // info is filled here; ShowPanel and UpdatePanel refresh it.
        info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key,false);

        if(info != null)
        {
            //刷新红点
            SetWishStarPoint();
        }

        
    }

    private void BuyItem(int index)
    {
        string ttl = Singleton<StringTableReader>.instance.GetItem("WishingStarProxy1");

        // index is the entry chosen in the panel; its prizes are filtered to the player's gender.
        var list = GetPrizeItemBaseCount(info[index].act.PrizeList, SingletonMonoBehaviour<RoleManager>.instance.RoleGender);

        int id = info[index].ActInfo.ID;
        string desc = string.Empty;
        var state = info[index].ActInfo.State;
        var receive = Singleton<StringTableReader>.instance.GetItem("WishingStarProxy2");

        // The button is enabled only when every filtered prize is already held in the needed
        // quantity.
        var canGet = haveGift(list);

        ShowGiftInfoPanel(list, ttl, desc, id, state, receive, canGet);
    }

    private void ReceiveItem()
    {
        string ttl = Singleton<StringTableReader>.instance.GetItem("WishingStarProxy3");
        // Receiving always uses the first entry's UsePrizeList.
        var list = GetPrizeItemBaseCount(info[0].act.UsePrizeList, SingletonMonoBehaviour<RoleManager>.instance.RoleGender);

        int id = info[0].ActInfo.ID;
        string desc = string.Empty;
        var state = info[0].ActInfo.State;
        string receive = string.Empty;

        if (GetState() == ActivityState.BOUGHT)
        {
            receive = Singleton<StringTableReader>.instance.GetItem("HasGetPrize");
        }
        else
        {
            receive = Singleton<StringTableReader>.instance.GetItem("GetPrize");
        }

        // Clickable only in ALLOWBUY, which GetState returns when no entry is BOUGHT or ALLOWGET.
        var canGet = (GetState() == ActivityState.ALLOWBUY);


        ShowGiftInfoPanel(list, ttl, desc, id, state, receive, canGet);
    }

    public void ShowGiftInfoPanel(List<ItemBase> list, string ttl, string desc, int id, ActivityState state, string receive, bool isClick)
    {
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.GiftInfoPanel,
            (go) =>
            {
                GiftInfoPanel panel = go.GetComponent<GiftInfoPanel>();
                // Info runs before Receive once the panel has loaded.
                panel.Info(list, ttl, desc, id);
                panel.Receive(state, receive, isClick);
            });
    }

    private void ShowPanel(ActivityAllInfokey key)
    {
        info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key,false);
        if(info != null){

            var panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<WishingStarpanel>(UIPath.WishingStarpanel);
            if (panel == null)
            {
                return;
            }
            panel.SetGift(info);
            panel.SetInfo(info[0].act.Mainttl,info[0].act.OptionDesc,GetState());
            // Two avatar lists are built, one for gender 1 and one for gender 2.
            panel.setAvatar(GetPrizeCount(info[0].act.UsePrizeList,1), GetPrizeCount(info[0].act.UsePrizeList, 2));
        }
    }

    private List<uint> GetPrizeCount(List<ItemBase> PrizeList,uint gender)
    {
        List<uint> list = new List<uint>();
        for (var i = 0; i < PrizeList.Count; i++)
        {
            var item = PrizeList[i];
            //先取数据
            var itemVo = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);
            if (itemVo == null)
            {
                continue;
            }

            //服饰或者角色，性别不同的过滤掉
            if (!itemVo.isBeauty && !itemVo.isCloth)
            {
                // Only beauty or cloth items are kept, since only they are shown on the avatar.
                continue;
            }

            // Gender 1 drops items of Gender 2, and any other gender drops items of Gender 1.
            // Example: for gender 1, items of Gender 0 or 1 are kept.
            if (gender == 1u)
            {
                if (itemVo.Gender != 2u)
                {
                    list.Add((uint)item.nItemID);
                }
                continue;
            }


            if (itemVo.Gender != 1u)
            {
                list.Add((uint)item.nItemID);
            }

        }
        return list;
    }

	//获取未被过滤条件的物品
	public List<ItemBase> GetPrizeItemBaseCount(List<ItemBase> PrizeList, uint gender)
	{
		// Applies the same gender rule as GetPrizeCount without the beauty or cloth limit, and
		// returns the ItemBase entries.
		List<ItemBase> list = new List<ItemBase>();
		for (var i = 0; i < PrizeList.Count; i++)
		{
			var item = PrizeList[i];
			var itemVo = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);
			if (itemVo == null)
			{
				continue;
			}

			if (gender == 1u)
			{
				if (itemVo.Gender != 2u)
				{
					list.Add(item);
				}
				continue;
			}

			if (itemVo.Gender != 1u)
			{
				list.Add(item);
			}
		}
		return list;
	}

    private ActivityState GetState()
    {
        // The first entry in list order that is BOUGHT or ALLOWGET decides: [ALLOWGET, BOUGHT]
        // gives ALLOWGET.
        foreach (var item in info)
        {
            if (item.ActInfo.State == ActivityState.BOUGHT)
            {
                return ActivityState.BOUGHT;
            }
            else if (item.ActInfo.State == ActivityState.ALLOWGET)
            {
                return ActivityState.ALLOWGET;
            }
        }
        return ActivityState.ALLOWBUY;
    }

    public void SetWishStarPoint()
    {
        // No info, or a first entry already BOUGHT, clears the point.
        if (info == null || info[0].ActInfo.State == ActivityState.BOUGHT)
        {
            Singleton<RedpointProxy>.instance.SetPointInfo(407, 0);
            return;
        }

        foreach (var item in info)
        {
            var list = Singleton<WishingStarProxy>.instance.GetPrizeItemBaseCount(item.act.PrizeList, SingletonMonoBehaviour<RoleManager>.instance.RoleGender);
            // Lights the point for the first open entry whose filtered prizes are all held.
            if (haveGift(list) && item.Frameinfo.Open == 1)
            {
                Singleton<RedpointProxy>.instance.SetPointInfo(407, 1);
                return;
            }
        }

        Singleton<RedpointProxy>.instance.SetPointInfo(407, 0);

    }

    private bool haveGift(List<ItemBase> haslist)
    {
        foreach (var item in haslist)
        {
            // One short item makes the whole list false; an empty list counts as held.
            if (item.nQuantity > Singleton<ItemProxy>.instance.GetItemCountByItemID(item.nItemID))
            {
                return false;
            }
        }
        return true;
    }

    private void UpdatePanel(ActivityAllInfokey key)
    {
        // The point set here is then overwritten for a type 7 recharge key, based only on whether
        // the first entry is BOUGHT.
        SetWishStarPoint();
        if (key.type == 7 && key.bigtype == ActBigtype.EActivityRechangeAct)
        {
            info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key,false);
            if (info != null)
            {
                if (info[0].ActInfo.State != ActivityState.BOUGHT)
                {
                    Singleton<RedpointProxy>.instance.SetPointInfo(407, 1);
                }
                else
                {
                    Singleton<RedpointProxy>.instance.SetPointInfo(407, 0);
                }
            }
            if (info != null)
            {

                var panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<WishingStarpanel>(UIPath.WishingStarpanel);
                if (panel == null)
                {
                    return;
                }
                // An open panel gets new gift and info data; unlike ShowPanel, the avatars are not
                // reset.
                panel.SetGift(info);
                panel.SetInfo(info[0].act.Mainttl, info[0].act.OptionDesc, GetState());
            }

        }
    }


}
