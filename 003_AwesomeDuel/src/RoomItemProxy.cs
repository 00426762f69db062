/*
 * Drives the room item panel: it answers ActionCardPanel events, builds the list of item ids to
 * show for the selected tab, fills card slots on request, and starts use or purchase when a card
 * is triggered. ShowRoomItemPanel fixes the target role and the starting tab.
 * DoRefreshActionCardList then rebuilds m_ShowingItems through one of the Collect methods and
 * resets the panel with its count, so card indexes refer into m_ShowingItems. Fast refreshes keep
 * that list and only redraw slot state. ExitActionCardPanel removes the item and package listeners
 * added on opening and clears the target and the selection.
 */
using RALSAVO;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 房间道具/礼物
/// </summary>
public class RoomItemProxy : Singleton<RoomItemProxy>
{
    #region 变量

    /// <summary>
    /// 要赠送的角色
    /// </summary>
    private long m_ActionTargetId = 0;

    /// <summary>
    /// 显示的是什么道具
    /// </summary>
    private RoomItemGroupType m_ItemType;

    /// <summary>
    /// 当前选择的道具Id
    /// </summary>
    private int m_iSelectId = 0;

    /// <summary>
    /// 当前显示的道具Id
    /// </summary>
    private List<uint> m_ShowingItems = new List<uint>();

    #endregion
    #region 构造
    /// <summary>
    /// 构造函数
    /// </summary>
    public RoomItemProxy()
    {
        // The panel's static events are hooked in the constructor, so they are bound as soon as
        // the singleton instance exists, before any panel is opened.
        this.RegisterEvent();
    }
    /// <summary>
    /// 注册事件
    /// </summary>
    private void RegisterEvent()
    {
        ActionCardPanel.Action_Exit += this.ExitActionCardPanel;
        ActionCardPanel.Action_ShowCardItem += this.ShowActionCardItem;
        ActionCardPanel.Action_TriggerCard += this.TriggerRoomItem;
        ActionCardPanel.Action_HintDownLoad += this.HintDownLoadCard;
        ActionCardPanel.Action_TypeChanged += this.ItemTypeChanged;
    }
    #endregion

    #region 函数
    /// <summary>
    /// 切换显示类型
    /// </summary>
    /// <param name="eType"></param>
    private void ItemTypeChanged(RoomItemGroupType eType)
    {
        // Switching tabs clears the selection, since m_iSelectId marks a card of the old tab. The
        // list is then rebuilt fully rather than in fast mode, because the set of ids changes.
        m_ItemType = eType;
        m_iSelectId = 0;
        this.DoRefreshActionCardList(false);
    }
    /// <summary>
    /// 显示道具列表
    /// </summary>
    public void ShowRoomItemPanel(long targetId = 0, bool bObserve = false)
    {
        // A target of 0 means the panel is opened for the player's own role, so the own role id
        // becomes the target. The branches in the callback still test the original targetId, not
        // m_ActionTargetId.
        if (targetId == 0)
        {
            m_ActionTargetId = RoleManager.instance.RoleId;
        }
        else
        {
            m_ActionTargetId = targetId;
        }

        UIManager.instance.AddPanelStartAsync<ActionCardPanel>(UIPath.ActionCardPanel, (panel) =>
        {
            // PackageLoaded redraws the card state after a package download completes;
            // ExitActionCardPanel removes it again.
            PreLoadManager.instance.PackageLoadCompleteAction.Add(this.PackageLoaded); //仅仅在预下打开才需要
            // Gift, Horn and Entertain tabs are active only when opened for oneself (targetId 0).
            // With a given target they are hidden and the ActionCard tab is selected.
            panel.SetTopTypeActive(RoomItemGroupType.Gift, targetId == 0);
            panel.SetTopTypeActive(RoomItemGroupType.Horn, targetId == 0);
            panel.SetTopTypeActive(RoomItemGroupType.Entertain, targetId == 0);

            if (targetId == 0)
            {
                panel.SelectTopType(RoomItemGroupType.Gift);
                m_ItemType = RoomItemGroupType.Gift;
                // For oneself, observe mode hides the action card tab: ShowRoomItemPanel(0, true)
                // leaves Gift, Horn and Entertain, with Gift selected.
                panel.SetTopTypeActive(RoomItemGroupType.ActionCard, !bObserve);
            }
            else
            {
                panel.SelectTopType(RoomItemGroupType.ActionCard);
                m_ItemType = RoomItemGroupType.ActionCard;
            }
            // A full rebuild comes first, then the subscription, so later inventory changes take
            // the fast path. The handler is removed in ExitActionCardPanel.
            this.DoRefreshActionCardList(false);
            ItemProxy.instance.ItemChangeHandler += this.RefreshActionCardList;
        });
    }
    /// <summary>
    /// 刷新当前显示的礼物列表
    /// </summary>
    private void RefreshActionCardList()
    {
        // Item-change and package callbacks come through here. Counts and states may change, but
        // the list of ids is kept.
        this.DoRefreshActionCardList(true);
    }
    /// <summary>
    /// 刷新当前显示的礼物列表
    /// </summary>
    private void DoRefreshActionCardList(bool fast)
    {
        // The panel may be closed or not yet built. Then nothing is refreshed, and m_ShowingItems
        // keeps its old content even on a full refresh.
        ActionCardPanel cardPanel = UIManager.instance.GetPanelComp<ActionCardPanel>(UIPath.ActionCardPanel, false);
        if (cardPanel == null)
        {
            return;
        }
        if (fast)
        {
            // Because the ids are kept, an item whose count drops to zero stays in its slot until
            // the next full rebuild; only counts, prices and selection are redrawn.
            cardPanel.ResetCards(m_ShowingItems.Count, false);  //只刷新状态
        }
        else
        {
            // A tab value outside these four leaves m_ShowingItems as it was, yet the panel is
            // still reset with that count.
            switch(m_ItemType)
            {
                case RoomItemGroupType.ActionCard:
                    this.CollectActionCard();
                    break;
                case RoomItemGroupType.Gift:
                    this.CollectGift();
                    break;
                case RoomItemGroupType.Entertain:
                    this.CollectEntertain();
                    break;
                case RoomItemGroupType.Horn:
                    this.CollectHorn();
                    break;
            }
            // The true flag goes with a rebuilt list; the count sets how many slots the panel
            // resets.
            cardPanel.ResetCards(m_ShowingItems.Count, true);

        }

    }


    /// <summary>
    /// 收集赠送礼物
    /// </summary>
    private void CollectGift()
    {
        // Each Collect method follows the same rule. An item is listed if the player owns at least
        // one, or if it has a goods entry to buy it; an unowned item with no goods entry is left
        // out. Gifts come from effectCards in reader order.
        m_ShowingItems.Clear();
        foreach (ItemData item in ItemReader.instance.effectCards)
        {
            int iCnt = ItemProxy.instance.GetItemCountByItemID((int)item.Id);
            if (iCnt > 0)
            {
                m_ShowingItems.Add(item.Id);
            }
            else
            {
                GoodsData goodsData = GoodsReader.instance.GetItem(item.Id);
                if (goodsData != null)
                {
                    m_ShowingItems.Add(item.Id);
                }
            }
        }
    }
    /// <summary>
    /// 收集喇叭
    /// </summary>
    private void CollectHorn()
    {
        m_ShowingItems.Clear();
        // The horn tab uses this fixed pair of item ids instead of a reader list. Each id passes
        // the same owned-or-buyable test.
        uint[] uItems = new uint[] { 1150, 1159 };
        foreach (var itemId in uItems)
        {
            int iCnt = ItemProxy.instance.GetItemCountByItemID((int)itemId);
            if (iCnt > 0)
            {
                m_ShowingItems.Add(itemId);
            }
            else
            {
                GoodsData goodsData = GoodsReader.instance.GetItem(itemId);
                if (goodsData != null)
                {
                    m_ShowingItems.Add(itemId);
                }
            }


        }
    }
    /// <summary>
    /// 收集开心牌
    /// </summary>
    private void CollectEntertain()
    {
        m_ShowingItems.Clear();
        // Entertain tab items come from gameCards and pass the same owned-or-buyable test.
        foreach (ItemData item in ItemReader.instance.gameCards)
        {
            int iCnt = ItemProxy.instance.GetItemCountByItemID((int)item.Id);
            if (iCnt > 0)
            {
                m_ShowingItems.Add(item.Id);
            }
            else
            {
                GoodsData goodsData = GoodsReader.instance.GetItem(item.Id);
                if(goodsData != null)
                {
                    m_ShowingItems.Add(item.Id);
                }
            }
            
        }
    }

    /// <summary>
    /// 收集动作卡
    /// </summary>
    private void CollectActionCard()
    {
        // If the target is not in the role cache, the method returns before clearing, leaving
        // m_ShowingItems unchanged.
        PlayerPublicInfo targetPublicInfo = RoleManager.instance.GetRoleInfoInCache(m_ActionTargetId);
        if (targetPublicInfo == null)
        {
            return;
        }
        // bSelf picks which target-gender rule applies below.
        bool bSelf = (m_ActionTargetId == RoleManager.instance.RoleId);

        uint userGender = RoleManager.instance.myPlayerData.publicInfo.Gender;
        uint targetGender = targetPublicInfo.Gender;
        m_ShowingItems.Clear();
        foreach (ItemData item in ItemReader.instance.actionCards)
        {
            ActionCardReader.TInfo cardData = ActionCardReader.instance.GetItem((int)item.Id);
            if (cardData == null)
            {
                continue;
            }
            else
            {
                // A card whose user gender is not COMMON is shown only to players of that gender.
                if (cardData.userGender != (long)GenderPolicy.COMMON && cardData.userGender != userGender)
                {
                    continue;  //玩家性别 
                }
                else
                {
                    // Aimed at oneself, only cards whose target gender is COMMON pass. Aimed at
                    // another role, COMMON or the target's own gender passes. For example, a card
                    // whose targetGender equals the target's gender is kept for another player but
                    // skipped when bSelf is true.
                    if(bSelf)
                    {
                        if(cardData.targetGender != (long)GenderPolicy.COMMON)
                        {
                            continue; //目标性别 自己不能对自己为非通用的
                        }
                    }
                    else
                    {
                        if (cardData.targetGender != (long)GenderPolicy.COMMON && cardData.targetGender != targetGender)
                        {
                            continue; //目标性别 
                        }
                    }
                }
            }
            // Cards that pass the gender checks then face the owned-or-buyable test used by the
            // other tabs.
            int iCnt = ItemProxy.instance.GetItemCountByItemID((int)item.Id);
            if (iCnt > 0)
            {
                m_ShowingItems.Add(item.Id);
            }
            else
            {
                GoodsData goodsData = GoodsReader.instance.GetItem(item.Id);
                if (goodsData != null)
                {
                    m_ShowingItems.Add(item.Id);
                }
            }

        }

    }


    /// <summary>
    /// 道具包下载完成
    /// </summary>
    /// <param name="i"></param>
    private void PackageLoaded(int i)
    {
        // The package index is ignored, so any completed download triggers a fast refresh.
        this.RefreshActionCardList();
    }

    /// <summary>
    /// 关闭操作卡片面板
    /// </summary>
    public void ExitActionCardPanel()
    {
        // Undoes the subscriptions made in ShowRoomItemPanel before the panel is destroyed.
        // m_ItemType is kept.
        PreLoadManager.instance.PackageLoadCompleteAction.Remove(this.PackageLoaded); //仅仅在预下打开才需要
        UIManager.instance.DestroyPanel(UIPath.ActionCardPanel);
        ItemProxy.instance.ItemChangeHandler -= this.RefreshActionCardList;
        m_ActionTargetId = 0;
        m_iSelectId = 0;
    }

    /// <summary>
    /// 显示一个操作卡片
    /// </summary>
    /// <param name="index"></param>
    /// <param name="deIndex"></param>
    private void ShowActionCardItem(int index, int deIndex)
    {
        // index is a slot in m_ShowingItems. Out-of-range indexes and ids unknown to ItemReader
        // are ignored, and the slot is not set. deIndex is not read.
        if (index < 0 || index >= m_ShowingItems.Count)
        {
            return;
        }

        ItemData item = ItemReader.instance.GetItem(m_ShowingItems[index]);
        if (item == null)
        {
            return;
        }
        ActionCardPanel cardPanel = UIManager.instance.GetPanelComp<ActionCardPanel>(UIPath.ActionCardPanel, false);
        if (cardPanel == null)
        {
            return;
        }
        //显示
        string cardIconPath = StoreProxy.GetItemIconPath(item);
        string cardRaritySprite = StoreProxy.GetItemRaritySprite2(item.Id);

        int iCnt = ItemProxy.instance.GetItemCountByItemID((int)item.Id);
        ItemUnit iu = ItemProxy.instance.GetItemUnitByItemID((int)item.Id);
        // insId stays 0 when the player holds no unit of this item. It is passed to the panel
        // along with the card.
        ulong insId = 0;
        if (iu != null)
        {
            insId = iu.nItemInsID;
        }
        Dictionary<string, string> descDic = new Dictionary<string, string>();

        // Prices are added only for unowned items that have a goods entry. Owned items get an
        // empty description dictionary.
        if (iCnt == 0)
        {
            GoodsData goodsData = GoodsReader.instance.GetItem(item.Id);
            if (goodsData != null)
            {
                int price = goodsData.getDefaultPriceNum();
                string priceSprite = StoreProxy.GetGoodsMoneySprite(goodsData);
                int moneySaleRate = StoreProxy.GetMoneyGoodsRate(goodsData);

                // At rate 100 the price is stored under score_1 only. At other rates the price is
                // stored under the money sprite name, and a rate above 0 is also stored as a
                // percent under score_1. For example, price 50 at rate 80 yields {sprite: "50",
                // score_1: "80%"}.
                if(moneySaleRate == 100)
                {
                    descDic.Add("score_1", price.ToString());//原价上面加一个横杠
                }
                else
                {
                    descDic.Add(priceSprite, price.ToString());
                    
                    if (moneySaleRate > 0)
                    {
                        descDic.Add("score_1", string.Format("{0}%", moneySaleRate));
                    }
                }

            }
        }

        bool bHintDown = true;
        // The flag handed to SetCard is the StoreProxy.HasLocalItem result for this item.
        bHintDown = (StoreProxy.HasLocalItem(item) == true);

        // The card is highlighted when its id matches m_iSelectId, which TriggerRoomItem sets.
        cardPanel.SetCard(index, item.Id, insId, item.Name, descDic, iCnt, cardIconPath, cardRaritySprite, bHintDown, (m_iSelectId == item.Id));
    }
    /// <summary>
    /// 提示下载
    /// </summary>
    /// <param name="data"></param>
    public void HintDownLoadCard(Hashtable data)
    {
        // The table must hold a boxed uint under "id". A missing key or a value of another type
        // makes this cast throw.
        uint uItemId = (uint)data["id"];
        PreLoadManager.instance.CheckItemFileInLocal(uItemId, true);
    }

    /// <summary>
    /// 使用道具卡
    /// </summary>
    /// <param name="index"></param>
    private void TriggerRoomItem(int index)
    {
        if (index < 0 || index >= m_ShowingItems.Count)
        {
            return;
        }

        ItemData item = ItemReader.instance.GetItem(m_ShowingItems[index]);
        if (item == null)
        {
            return;
        }
        
        //先判断道具够不够
        ItemUnit card = ItemProxy.instance.GetItemUnitByItemID((int)item.Id);
        // Without an owned unit, the purchase panel opens for the item id. With one, the use panel
        // gets the unit's instance id and the current target role.
        if (card == null)
        {
            ItemTipsProxy.instance.ItemBuyItemPanel(item.Id);  //不够的时候直接跳转购买
        }
        else
        {
            ItemTipsProxy.instance.ItemUseItemPanel(card.nItemInsID, m_ActionTargetId);
        }
        // The triggered card becomes the selection in both branches, and the fast refresh redraws
        // the highlight without rebuilding the list.
        m_iSelectId = (int)item.Id;
        this.RefreshActionCardList();
        

    }

    #endregion

}
