/*
 * Connects the recharge activity panel's events to handlers here, forwards page registration and
 * panel display to ActProxy, and works out which prizes do not fit the role's gender.
 * RegisterEvent has to run before the panel raises events, or nothing reacts to selection, exit or
 * destroy. Exiting destroys the panel first and then calls ResetActivity, so any reset logic runs
 * after the panel is gone. GetBigKey and GetPrizeCount read ActProxy, ActConfigTable, ItemReader
 * and RoleManager, and they write to none of them.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using alvatro;

public class ActRechangeProxy : Singleton<ActRechangeProxy>
{
	private List<UInt32> m_ShowingActivitys = new List<UInt32>();
    public Dictionary<ActivityAllInfokey, List<ActivityAllInfo>> m_ActivityAllInfo;
    public Dictionary<ActivityAllInfokey, RALSAVO.ActivityFrameInfo> m_ActFrameInfo;

    public ActRechangeProxy()
    {
    }

    /// <summary>
    /// Call this once only: each call adds the four handlers again with +=, so every event would
    /// then run its handler more than once.
    /// </summary>
    public void RegisterEvent()
    {
        ActivityRechangePanel.Action_Destroy += DestroyActivityPanel;
        ActivityRechangePanel.Action_Exit += ExitActivityPanel;
        ActivityRechangePanel.Action_ActivitySelected += ActivitySelected;
        ActivityRechangePanel.Action_ShowActivityItem += ShowActivityItem;


        // Event registration also removes the RechargeActive entry from the world map menu, so
        // that menu is gone as soon as this proxy is wired up.
        WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.RechargeActive);
    }

    ~ActRechangeProxy()
    {

    }

    /// <summary>
    /// 注册活动 
    /// </summary>
    public void RegisterPage(ActPageInfo info)
    {
        Singleton<ActProxy>.instance.RegisterPage(info);
    }

    /// <summary>
    /// 显示活动面板
    /// </summary>
    /// <param name="index_select"></param>
    public void ShowActivityPanel(ActivityAllInfokey index_select)
    {
        Singleton<ActProxy>.instance.ShowActivityPanel(index_select);
    }
    void ShowActivityItem(int index, int deindex)
    {

    }
    /// <summary>
    /// 选择活动
    /// </summary>
    /// <param name="index"></param>
    private void ActivitySelected(int index)
    {

    }
    private string GetBigName(ActivityAllInfokey key)
    {
        return "";
    }
    private void CallBackActivitySelected()
    {
       
    }


    public void ResetActivity()
    {
      
    }




    private Int32 Compare_Member(UInt32 a, UInt32 b)
    {
        if (GetBigKey(a) < GetBigKey(b))
        {
            return -1;
        }
        else
        {
            return 0;
        }

    }
    /// <summary>
    /// Looks up ActProxy's entry for type bigtype under ActBigtype.EActivity. It takes the first
    /// element's ActInfo.ID, finds that ID in ActConfigTable, and returns Option_8, or 0 when no
    /// config row exists. The key must be present with at least one element, or the dictionary or
    /// list indexer throws.
    /// </summary>
    private UInt32 GetBigKey(UInt32 bigtype)
    {
        ActivityAllInfokey key = new ActivityAllInfokey();
        key.type = (int)bigtype;
        key.bigtype = ActBigtype.EActivity;

        ActVo vo = Singleton<ActConfigTable>.instance.GetItem((uint)Singleton<ActProxy>.instance.GetActivityAllInfo()[key][0].ActInfo.ID);
        if (null != vo)
            return vo.Option_8;
        else
        {
            return (uint)0;
        }
    }
    public List<RALSAVO.ActivityInfo> GetItemList(int bigtype, int type)
    {
       
        return new List<RALSAVO.ActivityInfo>();
    }
    /// <summary>
    /// Despite the name, this returns the prizes that do not match, not a count. When RoleGender is
    /// 1, items whose Gender is not 2 are collected; for any other RoleGender, items whose Gender
    /// is not 1 are collected. PrizeList itself is left unchanged.
    /// </summary>
    List<RALSAVO.ItemBase> GetPrizeCount(List<RALSAVO.ItemBase> PrizeList)
    {
        List<RALSAVO.ItemBase> removelist = new List<RALSAVO.ItemBase>();
        foreach (RALSAVO.ItemBase itmeBase in PrizeList)
        {
            ItemData itemData = ItemReader.instance.GetItem((uint)itmeBase.nItemID);
            // Items unknown to ItemReader are skipped, so they are never put on the removal list.
            if (null == itemData)
            {
                continue;
            }
 
            // For a chip, the gender test uses the item the chip converts to. That lookup has no
            // null check, so the converted item has to exist in ItemReader.
            if (itemData.isChip)
            {
                //碎片需要转换
                if (RoleManager.instance.RoleGender == 1)
                {
                    if (ItemReader.instance.GetItem(ItemReader.instance.GetChipToItem(itemData.Id)).Gender != 2)
                    {
                        removelist.Add(itmeBase);
                    }
                }
                else
                {
                    if (ItemReader.instance.GetItem(ItemReader.instance.GetChipToItem(itemData.Id)).Gender != 1)
                    {
                        removelist.Add(itmeBase);
                    }
                }
            }
            else
            {
              

                if (RoleManager.instance.RoleGender == 1)
                {
                    if (itemData.Gender != 2)
                    {
                        removelist.Add(itmeBase);
                    }
                }
                else
                {
                    if (itemData.Gender != 1)
                    {
                        removelist.Add(itmeBase);
                    }
                }
            }
        }
        return removelist;
    }
    /// <summary>
    /// The panel is destroyed before ResetActivity runs.
    /// </summary>
    private void ExitActivityPanel()
    {
		UIManager.instance.DestroyPanel(UIPath.ActivityRechangePanel);
        ResetActivity();
    }
    private void DestroyActivityPanel()
    {

    }
}
