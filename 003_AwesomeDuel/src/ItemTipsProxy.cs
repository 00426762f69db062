/*
 * Drives the item tips UI: the full tips panel for bag and shop items, hover tooltips for items,
 * bag instances and drop parts, and the refine panel with its level-up and rank-up pages, along
 * with the server requests these panels send. The singleton's fields hold one shared selection:
 * instance id, item id, quantity, target, source and the buy/sell/decompose price flags. Entry
 * methods such as ShowItemDetailInfo, ItemUseItemPanel, ItemBuyItemPanel and
 * TipsPanelRefine(ulong) fill that selection and open panels asynchronously. Panel callbacks and
 * buttons then read and change it, and TipsPanelExit clears most of it. RegisterEvent has to run
 * before any of this so that bridge events, refine-page events and the two network responses reach
 * their handlers.
 */
using RALSAVO;
using alvatro;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Being a singleton, it holds one selection shared by every panel it opens, so a new entry call
/// overwrites the state of any tips panel already open.
/// </summary>
public class ItemTipsProxy : Singleton<ItemTipsProxy>
{
    /// <summary>
    /// Receiver of a use request; when it is 0, TipsPanelUse sends the player's own RoleId instead.
    /// TipsPanelExit resets it to 0.
    /// </summary>
    long m_TargetId = 0;
    /// <summary>
    /// Rows for the box-contents list. RefreshItemBox rebuilds them and passes their count to
    /// ResetContent, and ShowItemBox reads them back by index, so the list must not change between
    /// those two calls.
    /// </summary>
    List<BoxItemXX> m_BoxItems = new List<BoxItemXX>();
    /// <summary>
    /// Zero means no bag instance, as on the shop path; quantity edits then clamp to 9999999
    /// instead of to the held count, and TipsPanelUse returns at once.
    /// </summary>
    ulong m_OpItemInsId = 0; //操作的道具实例ID
    /// <summary>
    /// Count-type items keep their selected count here and time items keep a value from
    /// Time_IndexToQuantity; a bag refresh of a time item sets int.MaxValue. UpdateItemTipsPrice
    /// multiplies by it or passes it to the goods price.
    /// </summary>
    int m_iItemTipsQuantity = 0; //默认为1  
    /// <summary>
    /// TipsPanelUse_Wedding does nothing while this is 0, which is the value TipsPanelExit leaves
    /// behind.
    /// </summary>
    uint m_iItemTipsItemId = 0; //道具Id
    /// <summary>
    /// BagWear, together with an instance that is being tried on and is not a default avatar part,
    /// makes the time-item menu offer take-off instead of delete or recycle.
    /// </summary>
    public enum SourceItem
    {
        BagWear,
        Default,
    }
    /// <summary>
    /// Only ShowItemDetailInfo sets it, and TipsPanelExit leaves it alone, so it keeps the last
    /// source until the next detail call.
    /// </summary>
    SourceItem m_Source;
    /// <summary>
    /// Price-mode flags read by UpdateItemTipsPrice. They are checked in the order buy, sell,
    /// decompose, and each later one that is set replaces the price built by the earlier ones.
    /// </summary>
    bool m_Sellable = false;
    bool m_Buyable = false;
    bool m_DeCompose = false;
    /// <summary>
    /// When non-null, TipsPanelUse hands item id, instance id and quantity to this callback and
    /// skips its own handling. TipsPanelExit does not clear it; the next ItemUseItemPanel or
    /// ShowItemDetailInfo call replaces it.
    /// </summary>
    System.Action<uint, ulong, uint> m_ActionBagItemUse = null;

    /// <summary>
    /// Last page reported through RefinePanel.Action_RefinePage. ItemChangeCallBack_Refine uses it
    /// to pick the page it redraws, and until a page is reported it holds the enum's default value.
    /// </summary>
    RefinePage m_RefinePage;

    /// <summary>
    /// Item id and quantity pair for one row of the box-contents list.
    /// </summary>
    class BoxItemXX
    {
        public uint itemId;
        public int quantity;
    }

    /// <summary>
    /// Every line adds a handler with +=, so each call of this method adds one more registration of
    /// each handler to these events.
    /// </summary>
    public void RegisterEvent()
    {
        ItemTipsBridge.Action_BagItemTips += this.BagItemTips;
        ItemTipsBridge.Action_ItemTips += this.ItemTips;
        PartTipsBridge.Action_ItemPartTips += this.ItemPartTips;

        RefinePanel.Action_Exit += this.RefinePanelExit;
        RefinePanel.Action_RefinePage += this.RefinePageChanged;

        LevelUpItemPage.Action_LevelUp += this.LevelUpItem;
        LevelUpItemPage.Action_OneKeyUp += this.OneKeyUpItem;
        RankUpItemPage.Action_RankUp += this.RankUpItem;
        // Network responses for level-up and rank-up arrive through these registrations, and
        // Resp_LevelUpItem and Resp_RankUpItem cast their argument to the matching response type.
        NetworkManager.instance.Register((UInt16)(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDB_LEVELUP_ITEM_RESP), Resp_LevelUpItem);
        NetworkManager.instance.Register((UInt16)(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDB_RANKUP_ITEM_RESP), Resp_RankUpItem);

    }


    /// <summary>
    /// Shop-side entry for a bare item id. The panel callbacks are static fields set with =, so
    /// they replace whatever handlers the previous caller installed.
    /// </summary>
    public void ItemBuyItemPanel(UInt32 iItemId)
    {
        ItemTipsPanel.Action_Exit = this.TipsPanelExit;
        ItemTipsPanel.Action_TimeChanged = this.TipsTimeChanged;
        ItemTipsPanel.Action_CountChanged = this.TipsCountChanged;
        ItemTipsPanel.Action_BegingInputCount = this.TipsCountBegingInput;

        // m_OpItemInsId is left as it is; after TipsPanelExit it is 0, which makes TipsPanelBuy
        // send a direct purchase.
        this.ShowBuyItemPanel(iItemId);
    }

    /// <summary>
    /// Entry for using a bag instance. targetId chooses who receives the use, with 0 meaning the
    /// player, and ActionUse can take over the use button entirely.
    /// </summary>
    public void ItemUseItemPanel(ulong insId, long targetId, System.Action<uint, ulong, uint> ActionUse = null)
    {
        ItemTipsPanel.Action_Exit = this.TipsPanelExit;
        ItemTipsPanel.Action_TimeChanged = this.TipsTimeChanged;
        ItemTipsPanel.Action_CountChanged = this.TipsCountChanged;
        ItemTipsPanel.Action_BegingInputCount = this.TipsCountBegingInput;

        m_OpItemInsId = insId;

        // When the instance is gone, the callbacks and m_OpItemInsId have already been set, but no
        // panel opens.
        var item = ItemProxy.instance.GetItemUnit(m_OpItemInsId);
        if (null == item)
        {
            return;
        }

        m_TargetId = targetId;
        m_ActionBagItemUse = ActionUse;
        m_iItemTipsItemId = (uint)item.nItemID;
        // This held quantity does not survive for count-type items: ShowUseItemPanel is called
        // without a quantity and sets it to 1.
        m_iItemTipsQuantity = (int)item.nQuantity;

        this.ShowUseItemPanel(m_iItemTipsItemId);
    }

    /// <summary>
    /// Opens the tips panel in use mode with a single use button. It looks up the instance and item
    /// data before the asynchronous load, and the callback works on those captured objects.
    /// </summary>
    void ShowUseItemPanel(UInt32 iItemId, int iQuantity = 0)
    {
        var opItem = ItemProxy.instance.GetItemUnit(m_OpItemInsId);
        if (null == opItem)
        {
            return;
        }

        var kItemData = ItemReader.instance.GetItem((UInt32)opItem.nItemID);
        if (null == kItemData)
        {
            return;
        }

        m_iItemTipsItemId = iItemId;
        // The lambda runs only after the panel has loaded, so anything that changes the selection
        // fields before then changes what it shows.
        UIManager.instance.AddPanelAsync(UIPath.ItemTipsPanel, (go) =>
        {
            ItemTipsPanel panel = UIManager.instance.GetPanelComp<ItemTipsPanel>(UIPath.ItemTipsPanel);

            // One action, one label and a list of three bools are handed to the panel for the use
            // state.
            panel.SetPanelState(TipsPanelState.use,
            new List<System.Action> { TipsPanelUse },
            new List<String> { "使 用" },
            new List<bool> { false, false, false });

            panel.SetMoneyTagValue(StringTableReader.instance.GetItem("cost") + ":");

            panel.SetTimeItem(kItemData.useMeans == GoodsUseMeans.EnmUseMeans_Time);

            if (kItemData.useMeans == GoodsUseMeans.EnmUseMeans_Count
                || kItemData.useMeans == GoodsUseMeans.EnmUseMeans_Trigger
                || kItemData.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps
                || kItemData.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps
                || kItemData.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps
                )
            {
                // Gives 1 when iQuantity is 0 and iQuantity otherwise; for example,
                // ShowUseItemPanel(id) with no quantity shows "1".
                m_iItemTipsQuantity = iQuantity == 0 ? m_iItemTipsQuantity = 1 : iQuantity;
                panel.SetCount(m_iItemTipsQuantity.ToString());
            }
            else if (kItemData.useMeans == GoodsUseMeans.EnmUseMeans_Time)
            {
                // A time-type item gets the time layout from SetTimeItem, but this path sets no
                // quantity and only logs.
                Debug.LogError("not processed UseMean");
            }

            // Top info comes first and then the price, because the price reads the quantity set
            // just above.
            this.UpdateTipsTopInfo(opItem, kItemData);
            this.UpdateItemTipsPrice();

        });
    }

    /// <summary>
    /// Shop-side tips for an item id: sets buy mode and then lays out buttons, time slots, price,
    /// style, attributes, labels and box contents inside one asynchronous callback.
    /// </summary>
    void ShowBuyItemPanel(UInt32 iItemId, int iQuantity = 0)
    {
        // Passing 0 keeps the current m_iItemTipsItemId, so the panel can be rebuilt for the item
        // already selected.
        if (iItemId != 0)
        {
            //重载时间道具
            m_iItemTipsItemId = iItemId;
        }

        ItemData kItemData = ItemReader.instance.GetItem(m_iItemTipsItemId);
        if (null == kItemData)
            return;

        // kGoods can be null; the panel then gets the Other state with no buttons, no goods price,
        // and every time slot hidden.
        var kGoods = GoodsReader.instance.GetItem(m_iItemTipsItemId);

        // Only buy and decompose are set here; m_Sellable keeps its earlier value and is added in
        // UpdateItemTipsPrice if it is true.
        m_Buyable = true;
        m_DeCompose = false;

        UIManager.instance.AddPanelAsync(UIPath.ItemTipsPanel, (go) =>
        {
            ItemTipsPanel panel = UIManager.instance.GetPanelComp<ItemTipsPanel>(UIPath.ItemTipsPanel);

            // An item with no goods entry cannot be bought, so it gets a state with no buttons.
            if (null == kGoods)
            {
                panel.SetPanelState(TipsPanelState.Other);
            }
            else
            {
                var myPlayer = RoleManager.instance.myPlayerData;
                var gender = myPlayer.publicInfo.Gender;
                var target = kItemData.Gender;
                // Gender values are bitmasks and any shared bit counts as a match: 1 & 3 = 1
                // matches, 1 & 2 = 0 does not. The bool list below receives !IsGender.
                bool IsGender = (gender & target) == 0 ? false : true;

                // The three-button layout appears only when the "AskAndSend" module toggle is on
                // and ShareProxy reports open; otherwise only buy is offered.
                if (ModuleToggleReader.instance.GetItem("AskAndSend") && ShareProxy.IsOpen())
                {
                    // The bool list follows the action order: ask and buy get !IsGender, and send
                    // gets false.
                    panel.SetPanelState(TipsPanelState.buyAndAskAndPay,
                      new List<System.Action> { TipsPanelAsk, TipsPanelPaySend, TipsPanelBuy },
                      new List<String> { 
                          StringTableReader.instance.GetItem("askfor"),
                          StringTableReader.instance.GetItem("send"),
                          StringTableReader.instance.GetItem("buy_1"),
                      },
                      new List<bool> { !IsGender, false, !IsGender }
                      );
                }
                else
                {
                    panel.SetPanelState(TipsPanelState.buy,
                       new List<System.Action> { TipsPanelBuy },
                       new List<String> { 
                          StringTableReader.instance.GetItem("buy_1"), 
                      },
                       new List<bool> { !IsGender });
                }
            }

            panel.SetMoneyTagValue(StringTableReader.instance.GetItem("cost") + ":");
            panel.SetTimeItem(kItemData.useMeans == GoodsUseMeans.EnmUseMeans_Time);

            if (kItemData.useMeans == GoodsUseMeans.EnmUseMeans_Count
                || kItemData.useMeans == GoodsUseMeans.EnmUseMeans_Trigger
                || kItemData.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps
                || kItemData.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps
                || kItemData.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps
                )
            {
                m_iItemTipsQuantity = iQuantity == 0 ? m_iItemTipsQuantity = 1 : iQuantity;
                panel.SetCount(m_iItemTipsQuantity.ToString());
            }
            else if (kItemData.useMeans == GoodsUseMeans.EnmUseMeans_Time)
            {
                // A time item starts at the goods' default quantity unless the caller passed one,
                // and the matching slot index is selected below.
                m_iItemTipsQuantity = iQuantity == 0 ? StoreProxy.GetDefaultQuantity(kGoods) : iQuantity;

                panel.SetTimeSelectable(true);

                // Selects the first index whose mapped quantity equals the current one; with no
                // match, SetTimeIndex is not called.
                foreach (var pair in StoreProxy.Time_IndexToQuantity)
                {
                    if (pair.Value == m_iItemTipsQuantity)
                    {
                        panel.SetTimeIndex(pair.Key);
                        break;
                    }
                }

                // Narrower padding (3) when the 86400 slot can be visible, that is, reset times
                // remain and this item id is not in arrItemID; otherwise 10.
                if (StoreProxy.instance.expInfo.nResetTimes > 0
                    && false == StoreProxy.instance.expInfo.arrItemID.Contains((int)iItemId)
                    )
                {
                    panel.SetTimeTablePaddingX(3);
                }
                else
                {
                    panel.SetTimeTablePaddingX(10);
                }

                // Runs to the shorter of the description array and the map and indexes the map by
                // i, so the map's keys are expected to run 0..n-1.
                for (int i = 0; i < StoreProxy.ms_defaultTimeDescs.Length && i < StoreProxy.Time_IndexToQuantity.Count; ++i)
                {
                    int q = StoreProxy.Time_IndexToQuantity[i];
                    bool bHide = false;
                    // The 86400 slot depends only on the reset count and arrItemID, not on a goods
                    // price: it is hidden when nResetTimes <= 0 or the id is already listed.
                    if (StoreProxy.Time_IndexToQuantity[i] == 86400)
                    {
                        bHide = StoreProxy.instance.expInfo.nResetTimes <= 0
                          || StoreProxy.instance.expInfo.arrItemID.Contains((int)iItemId);
                    }
                    else
                    {
                        // A Time item with no goods entry has no price, so its slot is hidden.
                        PriceVO priceVO = null == kGoods ? null : kGoods.getPriceByQuantity((uint)q);
                        if (null == priceVO)
                        {
                            bHide = true;
                        }
                    }

                    // Every slot gets its description; only its visibility depends on bHide.
                    panel.SetGoodTimeInfo(i, StoreProxy.ms_defaultTimeDescs[i]);
                    panel.SetTimeRootActive(i, !bHide);
                }
            }
            else
            {
                // Any other use means falls back to a count of 1 and logs.
                m_iItemTipsQuantity = iQuantity == 0 ? m_iItemTipsQuantity = 1 : iQuantity;
                panel.SetCount(m_iItemTipsQuantity.ToString());

                Debug.LogError("not processed UseMean");
            }

            //更改界面显示
            int rank = 1;
            // rank here is at least 1, but further down it is reassigned to add.rank before it is
            // used.
            ItemAttributeReader.TInfo add = ItemAttributeReader.instance.GetItem(new ItemAttributeReader.TKey((int)m_iItemTipsItemId));
            if (null != add)
            {
                rank = System.Math.Max(add.rank, 1);
            }

            Dictionary<AssetType, int> Price = null;
            if (kGoods != null)
            {
                // This price uses the goods' default price number. UpdateItemTipsPrice at the end
                // of the callback recomputes it from m_iItemTipsQuantity and replaces it.
                Price = StoreProxy.GetMoneyGoodsPrice(kGoods, (int)kGoods.getDefaultPriceNum());
            }
            
            var kIcon = StoreProxy.GetItemIconPath(kItemData);
            string kTag = string.Empty;
            string kRank = string.Empty;
            ItemProxy.GetItemShortDesc(kItemData, ref kTag, ref kRank);
            var kRarity = StoreProxy.GetItemRaritySprite(m_iItemTipsItemId);
            var kRarityName = StoreProxy.GetItemRarityName(m_iItemTipsItemId);
            var kName = StoreProxy.GetItemName(kItemData);
            panel.SetItem(m_iItemTipsItemId, kName, kIcon, kRarity, kTag, kRank, kItemData.Desc, "");

            panel.SetPriceInfo(Price);
            panel.SetMoneyTagValue(StringTableReader.instance.GetItem("cost") + ":");

            // Only cloth or beauty items show the custom style area. Bars need both a style row
            // and values, while descriptions need only a non-null array.
            bool bHideCustomArea = true;
            ItemStyleReader.TInfo styleInfo = ItemStyleReader.instance.GetItem(new ItemStyleReader.TKey(m_iItemTipsItemId));
            if (kItemData.isCloth || kItemData.isBeauty)
            {
                bHideCustomArea = false;
                float[] values = StoreProxy.ItemStyleBarValues(m_iItemTipsItemId);
                if (null != styleInfo && null != values)
                {
                    panel.SetBarValue(values);
                }

                string[] descs = StoreProxy.ItemMainStyleDesc(m_iItemTipsItemId);
                if (null != descs)
                {
                    panel.SetDescValue(descs);
                }

            }
            // When no attribute row exists, the panel logs and shows six zeros.
            if (null == add)
            {
                Debug.LogError("配置表没有，ItemAttr ,itemId = " + m_iItemTipsItemId.ToString());
                int[] init = new int[6];
                panel.SetAttribute(init);
            }
            else if (null != add)
            {
                // The rank passed to ItemAttributeValues is add.rank as read, not the value
                // clamped to at least 1.
                rank = add.rank;
                int[] attr = StoreProxy.ItemAttributeValues(m_iItemTipsItemId, rank);
                panel.SetAttribute(attr);
            }

            //show custom
            panel.SetCustomTipsActive(!bHideCustomArea);
            // The flag is true for boxes and for items with a GardenReader row, and it is passed
            // as the active state of the box-item area.
            GardenReader.TInfo gardenInfo = GardenReader.instance.GetItem(new GardenReader.TKey(m_iItemTipsItemId));
            bool bHideItemArea = kItemData.isBox || null != gardenInfo;
            panel.SetBoxItemActive(bHideItemArea);

            // Compact size when there is no custom area and no box area, full size otherwise; a
            // plain material that is neither cloth nor box gets m_ItemAreaSize.
            panel.SetRootSpriteSize(((bHideCustomArea && false == bHideItemArea) ? panel.m_ItemAreaSize : panel.m_RootSpriteSize));

            // Only fixed or random boxes get a gain caption; other items keep whatever caption the
            // panel already had.
            if (kItemData.isFixedBox)
            {
                panel.SetGetGain(StringTableReader.instance.GetItem("fixed_gain"));
            }
            else if (kItemData.isRandomBox)
            {
                panel.SetGetGain(StringTableReader.instance.GetItem("random_gain"));
            }

            //labels
            panel.ResetLabels();
            // Zero label ids and ids with no StyleLabelReader row are skipped, and index advances
            // only for labels shown. For labels [0,4,9] with 9 missing, label 4 goes to slot 0.
            if (null != styleInfo)
            {
                int index = 0;
                for (int i = 0; i < styleInfo.labels.Count; ++i)
                {
                    if (styleInfo.labels[i] == 0)
                    {
                        continue;
                    }

                    StyleLabelReader.TInfo style = StyleLabelReader.instance.GetItem(styleInfo.labels[i]);
                    if (null == style)
                    {
                        continue;
                    }

                    panel.SetLabelInfo(index++, true, style.label);
                }
            }

            // Runs after quantity and m_Buyable are final and replaces the default-number price
            // set earlier.
            this.UpdateItemTipsPrice();

            // RefreshItemBox may then hide the box area and shrink the root sprite again,
            // overriding the size chosen above.
            this.RefreshItemBox(kItemData);
        });
    }

    /// <summary>
    /// Rebuilds the price shown from the flags and the current quantity. It is called after every
    /// count or time change and at the end of each panel refresh.
    /// </summary>
    void UpdateItemTipsPrice()
    {
        ItemTipsPanel panel = UIManager.instance.GetPanelComp<ItemTipsPanel>(UIPath.ItemTipsPanel);
        if (null == panel)
        {
            return;
        }

        Dictionary<AssetType, int> Price = null;

        // In buy mode, a missing goods entry or goods.item clears the price and returns, and the
        // sell and decompose checks are skipped.
        if (m_Buyable)
        {
            var kGoods = GoodsReader.instance.GetItem(m_iItemTipsItemId);
            if (null == kGoods || null == kGoods.item)
            {
                panel.SetPriceInfo(Price);
                return;
            }

            var opItem = ItemProxy.instance.GetItemUnit(m_OpItemInsId);
            // A held instance whose quantity equals int.MaxValue shows no price in buy mode.
            if (opItem != null && opItem.nQuantity == int.MaxValue)
            {
                panel.SetPriceInfo(Price);
                return;
            }

            // For time items the quantity is the time value picked from Time_IndexToQuantity; for
            // count items it is the number of units.
            Price = StoreProxy.GetMoneyGoodsPrice(kGoods, (int)m_iItemTipsQuantity);
        }
        if (m_Sellable)
        {
            Price = new Dictionary<AssetType, int>();
            // The sell price per unit is multiplied by the selected count, so a unit price of 20
            // with quantity 3 gives 60 COIN.
            int totalsell = ItemProxy.GetItemSellPriceGCoin(m_OpItemInsId) * m_iItemTipsQuantity;
            Price.Add(AssetType.COIN, totalsell);
        }

        // Checked last, so when decompose is set its BOUND_COIN value replaces any buy or sell
        // price.
        if (m_DeCompose)
        {
            Price = new Dictionary<AssetType, int>();
            int value = ItemProxy.GetClipDeComposeSoul(m_iItemTipsItemId, m_iItemTipsQuantity);
            Price.Add(AssetType.BOUND_COIN, value);
        }

        // A null Price clears the price display.
        panel.SetPriceInfo(Price);
    }
    
    /// <summary>
    /// Handles the time-slot picker. It does nothing unless the item is time-type, and it maps the
    /// chosen index to its quantity before repricing.
    /// </summary>
    void TipsTimeChanged(int index)
    {
        ItemData kItemData = ItemReader.instance.GetItem(m_iItemTipsItemId);
        if (null == kItemData)
            return;

        if (kItemData.useMeans != GoodsUseMeans.EnmUseMeans_Time)
            return;

        // An unknown index is logged and leaves the quantity unchanged.
        if (false == StoreProxy.Time_IndexToQuantity.ContainsKey(index))
        {
            Debug.LogError("ms_IndexToQuantity not has:" + index.ToString());
            return;
        }

        m_iItemTipsQuantity = StoreProxy.Time_IndexToQuantity[index];

        this.UpdateItemTipsPrice();
    }

    /// <summary>
    /// count is a step from the plus and minus buttons added to the current quantity, not a new
    /// absolute value.
    /// </summary>
    void TipsCountChanged(int count)
    {
        ItemTipsPanel panel = UIManager.instance.GetPanelComp<ItemTipsPanel>(UIPath.ItemTipsPanel);
        if (null == panel)
        {
            return;
        }

        ItemData kItemData = ItemReader.instance.GetItem(m_iItemTipsItemId);
        if (null == kItemData)
            return;

        // Only count-like use means accept steps; time items change quantity through
        // TipsTimeChanged instead.
        if (kItemData.useMeans != GoodsUseMeans.EnmUseMeans_Count
            && kItemData.useMeans != GoodsUseMeans.EnmUseMeans_Trigger
            && kItemData.useMeans != GoodsUseMeans.EnmUseMeans_DayTimeProps
                && kItemData.useMeans != GoodsUseMeans.EnmUseMeans_WeekTimeProps
                && kItemData.useMeans != GoodsUseMeans.EnmUseMeans_MouthTimeProps
            )
            return;

        if (m_OpItemInsId != 0)
        {
            var totalCount = ItemProxy.instance.GetItemCountByInsID(m_OpItemInsId);

            // Clamped to 1..held count and shown as "n/total": with quantity 3 and total 10, a
            // step of -5 gives 1 and a step of +20 gives 10.
            m_iItemTipsQuantity = Mathf.Clamp(m_iItemTipsQuantity + count, 1, totalCount);
            panel.SetCount(m_iItemTipsQuantity.ToString() + "/" + totalCount.ToString());
        }
        else
        {
            // With no instance, the quantity is clamped to 1..9999999 and no total is shown.
            m_iItemTipsQuantity = Mathf.Clamp(m_iItemTipsQuantity + count, 1, 9999999);
            panel.SetCount(m_iItemTipsQuantity.ToString());
        }

        this.UpdateItemTipsPrice();
    }

    /// <summary>
    /// Opens the number board at pos. The callback runs for each edit and writes the clamped value
    /// back to both the board and the panel.
    /// </summary>
    private void TipsCountBegingInput(Vector3 pos)
    {
        ItemTipsPanel panel = UIManager.instance.GetPanelComp<ItemTipsPanel>(UIPath.ItemTipsPanel);
        if (null == panel)
        {
            return;
        }

        NumberBoardProxy.instance.BeginNumber(3, string.Empty, pos,
             new Vector3(30f, 30f, 0f), delegate(string count)
             {
                 // Empty input becomes "0" before parsing; with an instance, the clamp below then
                 // raises it to 1.
                 if (count == string.Empty)
                 {
                     count = "0";
                 }

                 int iCount = int.Parse(count);

                 if (m_OpItemInsId != 0)
                 {
                     var totalCount = ItemProxy.instance.GetItemCountByInsID(m_OpItemInsId);

                     // The board is overwritten with the clamped value, so typing 50 while holding
                     // 12 shows 12.
                     m_iItemTipsQuantity = Mathf.Clamp(iCount, 1, totalCount);
                     NumberBoardProxy.instance.SetNumber(m_iItemTipsQuantity.ToString());

                     panel.SetCount(m_iItemTipsQuantity.ToString() + "/" + totalCount.ToString());
                 }
                 else
                 {
                     // Without an instance the lower bound here is 0, so typing can reach 0 even
                     // though the plus and minus buttons stop at 1.
                     m_iItemTipsQuantity = Mathf.Clamp(iCount, 0, 9999999);
                     NumberBoardProxy.instance.SetNumber(m_iItemTipsQuantity.ToString());

                     panel.SetCount(m_iItemTipsQuantity.ToString());
                 }

                 this.UpdateItemTipsPrice();
             }, null);
    }

    /// <summary>
    /// TIPS界面退出
    /// </summary>
    public void TipsPanelExit()
    {
        // The handler is removed before the panel is destroyed, so item changes stop refreshing
        // it. Removing a handler that was never added has no effect on a C# event. The selection
        // is then cleared, but m_Source, m_ActionBagItemUse and m_BoxItems are kept.
        ItemProxy.instance.ItemChangeHandler -= ItemChangeCallBack_Tips;
        UIManager.instance.DestroyPanel(UIPath.ItemTipsPanel);
        m_TargetId = 0;
        m_OpItemInsId = 0; //操作的道具实例ID
        m_iItemTipsQuantity = 0; //默认为1  
        m_iItemTipsItemId = 0; //道具Id
        m_Sellable = false;
        m_Buyable = false;
        m_DeCompose = false;

        // Closing the panel during the avatar level-up guide advances the guide one step.
        if (GuideProxy.instance.curType == GuideType.AvatarLevelUpGuide)
        {
            GuideProxy.instance.Next(true);
        }
    }

    /// <summary>
    /// A quantity of 86400 is refused with the "canot_send_experience_goods" message; any other
    /// quantity opens the send dialog, which calls DoSend.
    /// </summary>
    void TipsPanelPaySend()
    {
        if (m_iItemTipsQuantity == 86400)
        {
            MessageBoxManager.instance.ShowStringTableMessage("canot_send_experience_goods");
            return;
        }

        StoreProxy.instance.ShowSendPayGoods(DoSend, Vector3.zero);
    }

    /// <summary>
    /// The id and quantity are read when DoSend runs, not when the send button was pressed.
    /// </summary>
    void DoSend()
    {
        List<ItemExtra> Items = new List<ItemExtra>();
        ItemExtra item = new ItemExtra();
        item.nItemID = (int)m_iItemTipsItemId;
        item.nQuantity = (uint)m_iItemTipsQuantity;
        Items.Add(item);
        StoreProxy.instance.DoSendFor(Items);
    }

    /// <summary>
    /// Same rule as sending: quantity 86400 is refused, and anything else opens the ask dialog,
    /// which calls DoAsk.
    /// </summary>
    void TipsPanelAsk()
    {
        if (m_iItemTipsQuantity == 86400)
        {
            MessageBoxManager.instance.ShowStringTableMessage("canot_ask_experience_goods");
            return;
        }

        StoreProxy.instance.ShowAskPayGoods(DoAsk, Vector3.zero);
    }

    /// <summary>
    /// Builds a one-entry list from the current item id and quantity at the moment the dialog calls
    /// back.
    /// </summary>
    void DoAsk()
    {
        List<ItemExtra> Items = new List<ItemExtra>();
        ItemExtra item = new ItemExtra();
        item.nItemID = (int)m_iItemTipsItemId;
        item.nQuantity = (uint)m_iItemTipsQuantity;
        Items.Add(item);
        StoreProxy.instance.DoAskFor(Items);
    }

    /// <summary>
    /// TIPS界面购买
    /// </summary>
    void TipsPanelBuy()
    {
        // A live bag instance is bought by its instance id; otherwise a direct purchase with
        // instance 0 and the selected item id is sent. Either way, the completion callback closes
        // the panel.
        var opItem = ItemProxy.instance.GetItemUnit(m_OpItemInsId);
        if (null != opItem)
        { //非直接购买
            StoreProxy.instance.Req_BuySingle(m_OpItemInsId, (uint)opItem.nItemID, (uint)m_iItemTipsQuantity, delegate() { this.TipsPanelExit(); });
        }
        else
        {   //直接购买
            StoreProxy.instance.Req_BuySingle(0, m_iItemTipsItemId, (uint)m_iItemTipsQuantity, delegate() { this.TipsPanelExit(); });
        }
    }

    /// <summary>
    /// 合成
    /// </summary>
    void TipsPanelComposition()
    {
        // The item id is read as the coroutine's argument before TipsPanelExit sets it to 0. The
        // coroutine runs on CoroutineProvider, so it continues after the panel is destroyed.
        CoroutineProvider.instance.StartCoroutine(Req_SynthItem(m_iItemTipsItemId));
        TipsPanelExit();
    }

    /// <summary>
    /// 获取途径
    /// </summary>
    void TipsPanelGain()
    {
        // Opens the drop-source view for the selected item id; the tips panel stays open.
        ItemDropProxy.instance.ItemDrop(m_iItemTipsItemId);
    }

    /// <summary>
    /// TIPS界面分解
    /// </summary>
    void TipsPanelDeCompose()
    {
        // Decomposes the instance at the selected quantity; the tips panel is not closed here.
        CoroutineProvider.instance.StartCoroutine(ItemProxy.instance.Req_DecomposeItem(m_OpItemInsId, m_iItemTipsQuantity));
    }

    /// <summary>
    /// TIPS界面出售
    /// </summary>
    void TipsPanelSell()
    {
        // Sells the selected quantity of the instance; the panel is not closed here.
        ItemProxy.instance.SellItem(m_OpItemInsId, m_iItemTipsQuantity);
    }

    /// <summary>
    /// TIPS界面删除
    /// </summary>
    void TipsPanelDelete()
    {
        ItemProxy.instance.DeleteItem(m_OpItemInsId);
    }

    /// <summary>
    /// TIPS界面 脱掉物品
    /// </summary>
    void TipsPanelTakeOff()
    {
        ItemProxy.instance.TakeOffWear(m_OpItemInsId, true);
    }

    /// <summary>
    /// 表白
    /// </summary>
    void TipsPanelConfession()
    {
        // A confession gift always sends quantity 1, while TipsPanelSend uses the selected
        // quantity.
        FriendManager.instance.GiveGiftToFriend(m_iItemTipsItemId, 1);
    }

    /// <summary>
    /// 送他（她）
    /// </summary>
    void TipsPanelSend()
    {
        // Sends the selected item id with the selected quantity, which count edits can raise above
        // 1.
        FriendManager.instance.GiveGiftToFriend(m_iItemTipsItemId, m_iItemTipsQuantity);
    }

    /// <summary>
    /// Creates a wedding room from a one-element list holding the selected item id.
    /// </summary>
    void TipsPanelUse_Wedding()
    {
        if (0 == m_iItemTipsItemId)
        {
            return;
        }

        List<int> itemsId = new List<int>();
        itemsId.Add((int)m_iItemTipsItemId);
        WaitingRoomManager.instance.CreateWeddingRoom(itemsId);
    }

    /// <summary>
    /// Checks, in order, the override callback, item 207 (name-change input), speaker items (horn
    /// panel) and a generic use request. Every branch that does not return then closes the panel.
    /// </summary>
    void TipsPanelUse()
    {
        if (0 == m_OpItemInsId)
        {
            return;
        }
        if (m_ActionBagItemUse != null)
        {
            m_ActionBagItemUse(m_iItemTipsItemId, m_OpItemInsId, (uint)m_iItemTipsQuantity);
        }
        else if (m_iItemTipsItemId == 207)  //改名令
        {
            // A request is sent only when the entered text differs from the current nick, so
            // confirming the unchanged name sends nothing.
            System.Action<string> nameOp = (message) =>
             {
                 if (message != RoleManager.instance.myPlayerData.publicInfo.Nick)
                     CoroutineProvider.instance.StartCoroutine(ItemProxy.instance.SetNickEnum(message));
             };
            MessageBoxManager.instance.ShowTextInputBox(StringTableReader.instance.GetItem("RoleInfo_ChangeName"), RoleManager.instance.myPlayerData.publicInfo.Nick, Const.maxRoleNameBtyes,nameOp);
        }
        else
        {
            var item = ItemReader.instance.GetItem(m_iItemTipsItemId);
            if (item == null)
            {
                return;
            }
            // A speaker item opens the horn chat panel with its item id instead of sending a use
            // request.
            if (item.isSpeaker)
            {
                UIData<UInt32> d = new UIData<UInt32>(m_iItemTipsItemId);
                UIManager.instance.AddPanelAsync<UInt32>(UIPath.ChatHornPanel, d);
            }
            else
            {
                // Target 0 falls back to the player's own RoleId. The arguments are evaluated now,
                // before TipsPanelExit below clears the fields.
                CoroutineProvider.instance.StartCoroutine(ItemProxy.instance.Req_UseItem((0 == m_TargetId) ? RoleManager.instance.RoleId : m_TargetId,
                    (int)m_iItemTipsItemId, m_OpItemInsId, (uint)m_iItemTipsQuantity));
            }
        }

        // This runs after every request or panel has received its values, so clearing the
        // selection does not change them.
        TipsPanelExit();
    }

    /// <summary>
    /// Opens the refine panel, subscribes the refine redraw to item changes, and picks the starting
    /// page from the instance's level and rank.
    /// </summary>
    void TipsPanelRefine()
    {
        UIManager.instance.AddPanelAsync(UIPath.RefinePanel, (go) =>
        {
            // The handler is added each time the panel loads, and RefinePanelExit removes one
            // registration.
            ItemProxy.instance.ItemChangeHandler += ItemChangeCallBack_Refine;

            RefinePanel panel = UIManager.instance.GetPanelComp<RefinePanel>(UIPath.RefinePanel);

            var opItem = ItemProxy.instance.GetItemUnit(m_OpItemInsId);
            if (null == opItem)
            {
                return;
            }

            // The level cap is rank × 10. At rank 2 the cap is 20, so level 15 opens LevelUp and
            // level 20 opens RankUp.
            if (opItem.nLevel < opItem.nRank * 10)
            {
                panel.SetRefineToggle(RefinePage.LevelUp);
            }
            else
            {
                panel.SetRefineToggle(RefinePage.RankUp);
            }

            if (GuideProxy.instance.curType == GuideType.AvatarLevelUpGuide)
            {
                GuideProxy.instance.Next(true);
            }
        });
    }

    /// <summary>
    /// Sets only the instance id and leaves item id and quantity alone; TipsPanelRefine(ulong) also
    /// loads those.
    /// </summary>
    public void QuickRank(ulong insId)
    {
        m_OpItemInsId = insId;
        TipsPanelRefine();
    }

    /// <summary>
    /// Redraws whichever page RefinePageChanged last recorded; any other page value does nothing.
    /// </summary>
    void ItemChangeCallBack_Refine()
    {
        switch (m_RefinePage)
        {
            case RefinePage.LevelUp:
                RefreshRefine_LevelUpPage();
                break;
            case RefinePage.RankUp:
                RefreshRefine_RankUpPage();
                break;
        }
    }

    /// <summary>
    /// While the tips panel is open, item changes redraw it with triggerBtn false, so chips then
    /// show gain and extract rather than compose.
    /// </summary>
    void ItemChangeCallBack_Tips()
    {
        RefreshTips_BagItem(false);
    }

    /// <summary>
    /// Main bag entry: installs the panel callbacks, loads the selection from the instance, and
    /// either opens the panel or refreshes the one already open.
    /// </summary>
    public void ShowItemDetailInfo(ulong insId, bool triggerBtn = false, System.Action<uint, ulong, uint> ActionUse = null
        , SourceItem source = SourceItem.Default)
    {
        ItemTipsPanel.Action_Exit = this.TipsPanelExit;

        m_ActionBagItemUse = ActionUse;
        ItemTipsPanel.Action_TimeChanged = this.TipsTimeChanged;
        ItemTipsPanel.Action_CountChanged = this.TipsCountChanged;
        ItemTipsPanel.Action_BegingInputCount = this.TipsCountBegingInput;

        m_OpItemInsId = insId;

        var item = ItemProxy.instance.GetItemUnit(m_OpItemInsId);
        if (null == item)
        {
            return;
        }

        m_iItemTipsItemId = (uint)item.nItemID;
        m_iItemTipsQuantity = (int)item.nQuantity;
        m_Source = source;
        // The item-change handler is added only when the panel is newly opened. Refreshing in
        // place keeps a single registration, and TipsPanelExit removes it.
        if (!UIManager.instance.IsPanelActive(UIPath.ItemTipsPanel))
        {
            UIManager.instance.AddPanelStartAsync(UIPath.ItemTipsPanel, (go) =>
            {
                ItemProxy.instance.ItemChangeHandler += ItemChangeCallBack_Tips;
                RefreshTips_BagItem(triggerBtn);
                // During the composite or avatar level-up guide, the guide advances 0.05 seconds
                // after the panel opens.
                if (GuideProxy.instance.curType == GuideType.CompositeGuide || GuideProxy.instance.curType == GuideType.AvatarLevelUpGuide)
                    CoroutineProvider.instance.StartCoroutine(GoGuideNext(0.05f));
            });
            
        }
        else
            RefreshTips_BagItem(triggerBtn);        
    }

    /// <summary>
    /// Waits for the given delay and then advances the current guide one step.
    /// </summary>
    IEnumerator GoGuideNext(float delay)
    {
        yield return new WaitForSeconds(delay);
        GuideProxy.instance.Next(true);
    }

    /// <summary>
    /// Builds the button list for a bag item. The action, label and tag lists are filled in step so
    /// that entry i of each belongs to the same button.
    /// </summary>
    void ShowMenuButton(ItemData kItemData, bool triggerBtn)
    {
        if (null == kItemData)
            return;

        ItemTipsPanel panel = UIManager.instance.GetPanelComp<ItemTipsPanel>(UIPath.ItemTipsPanel);
        if (null == panel)
        {
            return;
        }

        List<System.Action> list = new List<System.Action>();
        List<string> descs = new List<string>();
        List<bool> guideTag = new List<bool>();

        // The do/while(false) block lets each break leave after the first category that matches.
        do
        {
            // Items with Click 0 use the category rules; any other Click value is read as a bit
            // set of ItemClick flags.
            if (kItemData.Click == 0)
            {

                // Item 207 gets use plus sell; TipsPanelUse handles that id with the name-change
                // input.
                if (kItemData.Id == 207)
                {
                    list.Add(TipsPanelUse);
                    descs.Add(StringTableReader.instance.GetItem("use_1"));
                    guideTag.Add(false);

                    list.Add(TipsPanelSell);
                    descs.Add(StringTableReader.instance.GetItem("sale_1"));
                    guideTag.Add(false);
                    break; // 改名令.      
                }
                else if (kItemData.Type == 808716545)
                {
                    // This item type gets the wedding-room use plus sell.
                    list.Add(TipsPanelUse_Wedding);
                    descs.Add(StringTableReader.instance.GetItem("use_1"));
                    guideTag.Add(false);

                    list.Add(TipsPanelSell);
                    descs.Add(StringTableReader.instance.GetItem("sale_1"));
                    guideTag.Add(false);
                    break;
                }
                else if (kItemData.Type == 808716546
                    || kItemData.Type == 808716547
                    || kItemData.Type == 808716548
                    || kItemData.Type == 808716800
                    || kItemData.Type == 808714496)
                {
                    // These types break out with no buttons, so the single OK button added below
                    // is all they get.
                    break;
                }

                // Assets get only use. Categories are tested in order, so an asset that is also a
                // box gets the use label, not the open label.
                if (kItemData.isAsset)
                {
                    list.Add(TipsPanelUse);
                    descs.Add(StringTableReader.instance.GetItem("use_1"));
                    guideTag.Add(false);
                    break; // 非操作                
                }

                // Boxes get a single use button labelled with the open string.
                if (kItemData.isBox)
                {
                    list.Add(TipsPanelUse);
                    descs.Add(StringTableReader.instance.GetItem("open_1"));
                    guideTag.Add(false);
                    break; // 打开箱子
                }

                if (kItemData.isFunctionCard || kItemData.isAttributeCard || kItemData.isBill)
                {
                    list.Add(TipsPanelUse);
                    descs.Add(StringTableReader.instance.GetItem("use_1"));
                    guideTag.Add(false);

                    list.Add(TipsPanelSell);
                    descs.Add(StringTableReader.instance.GetItem("sale_1"));
                    guideTag.Add(false);
                    break; // 功能卡.属性卡.票据卡
                }
                else if (kItemData.isActionCard)
                {
                    list.Add(TipsPanelSell);
                    descs.Add(StringTableReader.instance.GetItem("sale_1"));
                    guideTag.Add(false);
                    break; // 动作卡
                }
                else if (kItemData.isMaterial)
                {
                    list.Add(TipsPanelGain);
                    descs.Add(StringTableReader.instance.GetItem("gain_1"));
                    guideTag.Add(false);

                    list.Add(TipsPanelSell);
                    descs.Add(StringTableReader.instance.GetItem("sale_1"));
                    guideTag.Add(false);
                    break; // 材料
                }
                else if (kItemData.isChip)
                {
                    // A chip offers compose only when triggerBtn is set and the held instance has
                    // at least the compose cost; for example, a cost of 30 with 30 held shows
                    // compose. Otherwise it offers gain and extract.
                    int iCount = StoreProxy.GetChipCompConsume(kItemData);

                    var opItem = ItemProxy.instance.GetItemUnit(m_OpItemInsId);
                    if (triggerBtn && null != opItem && (int)opItem.nQuantity >= iCount)
                    {
                        list.Add(TipsPanelComposition);
                        descs.Add(StringTableReader.instance.GetItem("composition_1"));
                        guideTag.Add(false);
                    }
                    else
                    {
                        list.Add(TipsPanelGain);
                        descs.Add(StringTableReader.instance.GetItem("gain_1"));
                        guideTag.Add(false);

                        list.Add(TipsPanelDeCompose);
                        descs.Add(StringTableReader.instance.GetItem("extract_1"));
                        guideTag.Add(false);
                    }
                    break; // 碎片
                }
                else if (kItemData.isGift)
                {
                    list.Add(TipsPanelSell);
                    descs.Add(StringTableReader.instance.GetItem("sale_1"));
                    guideTag.Add(false);
                    break; // 表白卡
                }
            }
            else
            {
                // Each set bit from 0 to 31 becomes its own ItemClick value, and buttons are added
                // in bit order: Click 5 (bits 0 and 2) gives the cases for values 1 and 4.
                for (int l = 0; l < 32; ++l)
                {
                    int bit = 1 << l;
                    if ((bit & kItemData.Click) == 0)
                    {
                        continue;
                    }

                    ItemClick item = (ItemClick)bit;
                    switch (item)
                    {
                        case RALSAVO.ItemClick.IC_NONE:
                            {
                                break;
                            }
                        case RALSAVO.ItemClick.IC_USE:    //使用
                            {
                                list.Add(TipsPanelUse);
                                descs.Add(StringTableReader.instance.GetItem("use_1"));
                                guideTag.Add(false);
                                break;
                            }
                        case RALSAVO.ItemClick.IC_DESC: //说明
                            {
                                list.Add(TipsPanelExit);
                                descs.Add(StringTableReader.instance.GetItem("ok_1"));
                                guideTag.Add(false);
                                break;
                            }
                        // The IC_EXPLAIN flag adds the sell button.
                        case RALSAVO.ItemClick.IC_EXPLAIN: //出售
                            {
                                list.Add(TipsPanelSell);
                                descs.Add(StringTableReader.instance.GetItem("sale_1"));
                                guideTag.Add(false);
                                break;
                            }
                        case RALSAVO.ItemClick.IC_GIVETO: //送给m_iItemTipsItemId
                            {
                                list.Add(TipsPanelSend);
                                descs.Add(StringTableReader.instance.GetItem("send_1"));
                                guideTag.Add(false);
                                break;
                            }
                        case RALSAVO.ItemClick.IC_GETWAY: //获取途径
                            {
                                {
                                    list.Add(TipsPanelGain);
                                    descs.Add(StringTableReader.instance.GetItem("gain_1"));
                                    guideTag.Add(false);
                                }
                                break;
                            }
                        case RALSAVO.ItemClick.IC_RANK: //冶炼
                            {
                                list.Add(TipsPanelRefine);
                                descs.Add(StringTableReader.instance.GetItem("refine_1"));
                                // For refine, the tag is the unlock state of the dress-upgrade
                                // lock index instead of false.
                                bool bUnLock = NoticProxy.instance.IsUnLockForLockIndex(LockIndex.Dressupgrade);
                                guideTag.Add(bUnLock);
                                break;
                            }                        
                        case RALSAVO.ItemClick.IC_COMPOSE: //合成
                            {
                                list.Add(TipsPanelComposition);
                                descs.Add(StringTableReader.instance.GetItem("composition_1"));
                                guideTag.Add(false);
                                break;
                            }
                        case RALSAVO.ItemClick.IC_Wedding://表白
                            {
                                list.Add(TipsPanelConfession);
                                descs.Add(StringTableReader.instance.GetItem("confession_1"));
                                guideTag.Add(false);
                                break;
                            }
                    }
                }
            }

        }
        while (false);

        // An empty list gets a single OK button that closes the panel, so the panel never receives
        // zero buttons.
        if (list.Count == 0)
        {
            list.Add(TipsPanelExit);
            descs.Add(StringTableReader.instance.GetItem("ok_1"));
            guideTag.Add(false);
        }
        // The state is the enum value equal to the button count minus one (one button gives 0,
        // three give 2), so the TipsPanelState order has to follow button counts.
        TipsPanelState state = (TipsPanelState)(list.Count - 1);

        panel.SetPanelState(state, list, descs, guideTag);

        // Delegate equality compares target and method, so Contains finds the sell or decompose
        // button added above. These flags then choose the price mode.
        m_Sellable = list.Contains(TipsPanelSell);
        m_DeCompose = list.Contains(TipsPanelDeCompose);
    }

    /// <summary>
    /// Redraws the tips panel for the selected bag instance: buttons, count or time slots, price,
    /// top info and box contents.
    /// </summary>
    void RefreshTips_BagItem(bool triggerBtn)
    {
        ItemTipsPanel panel = UIManager.instance.GetPanelComp<ItemTipsPanel>(UIPath.ItemTipsPanel);
        if (null == panel)
        {
            return;
        }

        var opItem = ItemProxy.instance.GetItemUnit(m_OpItemInsId);
        if (null == opItem)
        {
            return;
        }

        ItemData kItemData = ItemReader.instance.GetItem((UInt32)opItem.nItemID);
        if (null == kItemData)
            return;

        Dictionary<AssetType, int> Price = null;
        var kGoods = GoodsReader.instance.GetItem((uint)opItem.nItemID);
        // All price flags are cleared before ShowMenuButton or the time branch sets them again for
        // this item.
        m_Sellable = false;
        m_Buyable = false;
        m_DeCompose = false;

        panel.SetTimeItem(kItemData.useMeans == GoodsUseMeans.EnmUseMeans_Time);

        if (kItemData.useMeans == GoodsUseMeans.EnmUseMeans_Count
            || kItemData.useMeans == GoodsUseMeans.EnmUseMeans_Trigger
            || kItemData.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps
                || kItemData.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps
                || kItemData.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps
            )
        {
            ShowMenuButton(kItemData, triggerBtn);

            // The count resets to 1 on every refresh and is shown against the total held for this
            // item id across its instances.
            m_iItemTipsQuantity = 1;
            string qText = m_iItemTipsQuantity + "/" + ItemProxy.instance.GetItemCountByItemID((int)m_iItemTipsItemId).ToString();
            panel.SetCount(qText);

            // With quantity 1, the sell price shown is the per-unit price, under the sale-price
            // caption.
            if (m_Sellable)
            {
                Price = new Dictionary<AssetType, int>();
                int totalSell = ItemProxy.GetItemSellPriceGCoin(m_OpItemInsId);
                Price.Add(AssetType.COIN, totalSell);
                panel.SetMoneyTagValue(StringTableReader.instance.GetItem("saleprice") + ":");
            }

            // Decompose is priced for one unit under the extract caption and replaces a sell price
            // set just above.
            if (m_DeCompose)
            {
                Price = new Dictionary<AssetType, int>();
                int totalSell = ItemProxy.GetClipDeComposeSoul(m_iItemTipsItemId, 1);
                Price.Add(AssetType.BOUND_COIN, totalSell);
                panel.SetMoneyTagValue(StringTableReader.instance.GetItem("extract_gain") + ":");
            }

            panel.SetPriceInfo(Price);
        }
        else if (kItemData.useMeans == GoodsUseMeans.EnmUseMeans_Time)
        {
            // bSel is true when the instance's quantity equals int.MaxValue; it goes into the bool
            // list for the buy button.
            bool bSel = (opItem.nQuantity == int.MaxValue);
            // bForever starts true and stays true only when the instance is not saved and is not a
            // default avatar part; the delete button receives !bForever.
            bool bForever = true;
            bool bonDefalutPart = DefaultAvatarReader.instance.defaultAvatarIds.Contains(m_iItemTipsItemId);
            bForever &= (false == ItemProxy.instance.IsSaved(m_OpItemInsId));
            bForever &= (false == bonDefalutPart);
            m_Buyable = true;
            // Buying needs a goods entry that is neither hidden from buying nor out of sale.
            m_Buyable &= (null != kGoods && false == kGoods.isNoShowBuy && false == kGoods.isOutOfSale);

            bool bLockRefine = NoticProxy.instance.IsUnLockForLockIndex(LockIndex.Dressupgrade);

            string bLockCause = string.Empty;

            bool bbTrying = ItemProxy.instance.IsTrying(m_OpItemInsId);
            // Gloves never offer refine; they get buy with either take-off or recycle.
            if (kItemData.isGlove)
            {
                // Take-off is offered only when the item came from the worn bag, is being tried
                // on, and is not a default avatar part; otherwise recycle is offered.
                if (m_Source == SourceItem.BagWear && bbTrying && bonDefalutPart == false)
                {
                    panel.SetPanelState(TipsPanelState.buyAndTakeoff,
                        new List<System.Action> { TipsPanelBuy, TipsPanelTakeOff },
                        new List<String> { StringTableReader.instance.GetItem("buy_1"), StringTableReader.instance.GetItem("take_off") },
                        new List<bool> { bSel, false },
                        new List<String> { String.Empty, String.Empty });
                }
                else
                {
                    panel.SetPanelState(TipsPanelState.buyAndDelete,
                        new List<System.Action> { TipsPanelBuy, TipsPanelDelete },
                        new List<String> { StringTableReader.instance.GetItem("buy_1"), StringTableReader.instance.GetItem("recycle_1") },
                        new List<bool> { bSel, !bForever },
                        new List<String> { String.Empty, String.Empty });
                }                
            }
            else
            {
                if (m_Source == SourceItem.BagWear && bbTrying && bonDefalutPart == false)
                {
                    // When the goods cannot be bought, the buy button is left out and only refine
                    // plus take-off remain.
                    if (null == kGoods || kGoods.isNoShowBuy || kGoods.isOutOfSale)
                    {
                        panel.SetPanelState(TipsPanelState.refineAndTakeoff,
                            new List<System.Action> { TipsPanelRefine, TipsPanelTakeOff },
                            new List<String> { StringTableReader.instance.GetItem("refine_1"), StringTableReader.instance.GetItem("take_off") },
                            new List<bool> { !bLockRefine, false },
                            new List<String> { bLockCause, String.Empty });
                    }
                    else
                    {
                        panel.SetPanelState(TipsPanelState.buyAndRefineAndTakeoff,
                     new List<System.Action> { TipsPanelBuy, TipsPanelRefine, TipsPanelTakeOff },
                     new List<String> { StringTableReader.instance.GetItem("buy_1"), StringTableReader.instance.GetItem("refine_1"), StringTableReader.instance.GetItem("take_off") },
                     new List<bool> { bSel, !bLockRefine, false },
                     new List<String> { String.Empty, bLockCause, String.Empty });
                    }
                }
                else
                {
                    if (null == kGoods || kGoods.isNoShowBuy || kGoods.isOutOfSale)
                    {
                        panel.SetPanelState(TipsPanelState.refineAndDelete,
                        new List<System.Action> { TipsPanelRefine, TipsPanelDelete },
                        new List<String> { StringTableReader.instance.GetItem("refine_1"), StringTableReader.instance.GetItem("recycle_1") },
                        new List<bool> { !bLockRefine, !bForever },
                        new List<String> { bLockCause, String.Empty });
                    }
                    else
                    {
                        panel.SetPanelState(TipsPanelState.buyAndRefineAndDelete,
                                      new List<System.Action> { TipsPanelBuy, TipsPanelRefine, TipsPanelDelete },
                                      new List<String> { StringTableReader.instance.GetItem("buy_1"), StringTableReader.instance.GetItem("refine_1"), StringTableReader.instance.GetItem("recycle_1") },
                                      new List<bool> { bSel, !bLockRefine, !bForever },
                                      new List<String> { String.Empty, bLockCause, String.Empty });
                    }                    
                }
             

            }           

            // Sets the quantity to int.MaxValue and then selects the slot whose mapped quantity
            // equals it, if there is one.
            m_iItemTipsQuantity = int.MaxValue;
            // The time picker is selectable only when the instance's own quantity is not
            // int.MaxValue.
            panel.SetTimeSelectable(opItem.nQuantity != int.MaxValue);

            bool bRankUpChange = !DefaultAvatarReader.instance.defaultAvatarIds.Contains((UInt32)opItem.nItemID);
            foreach (var pair in StoreProxy.Time_IndexToQuantity)
            {
                if (pair.Value == m_iItemTipsQuantity)
                {
                    panel.SetTimeIndex(pair.Key);
                    break;
                }
            }

            if (m_Buyable)
            {
                panel.SetTimeTablePaddingX(10);

                for (int i = 0; i < StoreProxy.ms_defaultTimeDescs.Length && i < StoreProxy.Time_IndexToQuantity.Count; ++i)
                {
                    int q = StoreProxy.Time_IndexToQuantity[i];
                    bool bHide = false;
                    // Every slot is hidden when there are no goods or the instance's quantity is
                    // int.MaxValue; otherwise a slot shows only when the goods have a price for
                    // its quantity.
                    if (null == kGoods || opItem.nQuantity == int.MaxValue)
                    {
                        bHide = true;
                    }
                    else
                    {
                        PriceVO priceVO = kGoods.getPriceByQuantity((uint)q);
                        if (null == priceVO)
                        {
                            bHide = true;
                        }
                    }

                    panel.SetGoodTimeInfo(i, StoreProxy.ms_defaultTimeDescs[i]);
                    panel.SetTimeRootActive(i, !bHide);
                }
            }
            else
            {
                // When the item cannot be bought, all time slots are hidden.
                for (int i = 0; i < StoreProxy.ms_defaultTimeDescs.Length && i < StoreProxy.Time_IndexToQuantity.Count; ++i)
                {
                    panel.SetTimeRootActive(i, false);
                }
            }
        }
        else
        {
            // Other use means only log; top info, price and box contents are still drawn below.
            Debug.LogError("error");
        }

        //填充顶部信息
        this.UpdateTipsTopInfo(opItem, kItemData);

        // Buy mode always ends with the cost caption, replacing any caption set in the count
        // branch.
        if (m_Buyable)
        {
            panel.SetMoneyTagValue(StringTableReader.instance.GetItem("cost") + ":");
        }

        // For time items in buy mode, the price comes from the goods at quantity int.MaxValue,
        // unless the held instance's quantity is int.MaxValue, which clears it.
        this.UpdateItemTipsPrice();

        //物品容器
        this.RefreshItemBox(kItemData);
    }

    void RefreshItemBox(ItemData kItemData)
    {
        ItemTipsPanel panel = UIManager.instance.GetPanelComp<ItemTipsPanel>(UIPath.ItemTipsPanel);
        if (null == panel)
            return;

        // Installs the fill callback each time, so list rows are drawn from this object's
        // m_BoxItems.
        panel.m_BoxItems.Action_ShowItems = this.ShowItemBox;

        // Cleared first so that rows from an earlier item never remain.
        this.m_BoxItems.Clear();
        GardenReader.TInfo setting = GardenReader.instance.GetItem(new GardenReader.TKey(kItemData.Id));
        if (null != setting)
        {
            // A garden row with no flowers hides the box area and shrinks the root; it returns
            // before ResetContent is called.
            if (setting.flower.Count == 0)
            {
                panel.SetBoxItemActive(false);
                panel.SetRootSpriteSize(panel.m_ItemAreaSize);
                return;
            }

            foreach (var item in setting.flower)
            {
                ItemData child = ItemReader.instance.GetItem((uint)item.item);
                if (null == child)
                {
                    continue;
                }

                // Only children whose gender mask shares a bit with the player's gender are
                // listed.
                uint osEnableBit = child.Gender;
                if ((osEnableBit & RoleManager.instance.myPlayerData.publicInfo.Gender) != 0)
                {
                    BoxItemXX xx = new BoxItemXX();
                    xx.itemId = (uint)item.item;
                    xx.quantity = item.quantity;
                    this.m_BoxItems.Add(xx);
                }
            }
            // ResetContent receives the filtered count, and the list then asks ShowItemBox for
            // each index.
            panel.m_BoxItemList.ResetContent(m_BoxItems.Count, true);
        }
        else
        {
            // A box with no params hides the item area; any other item without params lists no
            // contents.
            if (kItemData.isBox && (null == kItemData.paramss || kItemData.paramss.Count == 0))
            {
                panel.SetBoxItemActive(false);
                panel.SetRootSpriteSize(panel.m_ItemAreaSize);
                return;
            }
            // A non-box item without params shows an empty list.
            if (null == kItemData.paramss)
            {
                panel.m_BoxItemList.ResetContent(0, true);
                return;
            }

            foreach (var child in kItemData.paramss)
            {
                ItemData item = ItemReader.instance.GetItem(child.Key);
                if (null == item)
                {
                    continue;
                }

                if (item.isCloth)
                {
                    var data = ItemReader.instance.GetItem(child.Key);
                    if (null == data)
                    {
                        continue;
                    }

                    uint nn = data.Gender;
                    if ((nn & RoleManager.instance.myPlayerData.publicInfo.Gender) == 0)
                    {
                        continue;
                    }
                }

                // Every child, whether cloth or not, must share a gender bit with the player
                // before it becomes a row.
                uint osEnableBit = item.Gender;
                if ((osEnableBit & RoleManager.instance.myPlayerData.publicInfo.Gender) != 0)
                {
                    BoxItemXX xx = new BoxItemXX();
                    xx.itemId = child.Key;
                    xx.quantity = child.Value;
                    this.m_BoxItems.Add(xx);
                }
            }

            panel.m_BoxItemList.ResetContent(m_BoxItems.Count, true);
        }
    }

    /// <summary>
    /// Fills one list row from m_BoxItems by index. Indexes outside the list are ignored.
    /// </summary>
    void ShowItemBox(WrapContentImpl<BoxItem> impl, int index, int deIndex)
    {
        if (index < 0 || index >= m_BoxItems.Count)
        {
            return;
        }
        BoxItemXX xx = m_BoxItems[index];

        UInt32 iOpItemId = xx.itemId;
        int iOpQuantity = xx.quantity;

        // The selected item must have a params list, or no row is filled, whatever m_BoxItems
        // holds.
        ItemData kOrignItemData = ItemReader.instance.GetItem(m_iItemTipsItemId);
        if (null == kOrignItemData || null == kOrignItemData.paramss)
        {
            return;
        }

        var kItemData = ItemReader.instance.GetItem(iOpItemId);
        if (null == kItemData)
        {
            return;
        }

        BoxItemVo vo = new BoxItemVo();
        vo.id = iOpItemId;
        vo.chip = false;
        vo.namex = StoreProxy.GetItemName(kItemData);
        vo.icon = StoreProxy.GetItemIconPath(kItemData);
        vo.rarity = StoreProxy.GetItemRaritySprite(iOpItemId);
        // The count text comes from ItemProxy, given the child id and the listed quantity.
        vo.count = ItemProxy.GetItemQuantityDesc(iOpItemId, iOpQuantity);
        impl.SetItem(index, vo);
    }

    /// <summary>
    /// Fills the upper part of the tips panel from the instance: name, icon, rarity, strength,
    /// style, attributes, box area and labels.
    /// </summary>
    void UpdateTipsTopInfo(ItemUnit opItem, ItemData kItemData)
    {
        ItemTipsPanel panel = UIManager.instance.GetPanelComp<ItemTipsPanel>(UIPath.ItemTipsPanel);
        if (null == panel)
        {
            return;
        }

        //填充顶部信息
        if (null != opItem && null != kItemData)
        {
            var kIcon = StoreProxy.GetItemIconPath(kItemData);
            string kTag = string.Empty;
            string kRank = string.Empty;
            // The bag variant of the short description also receives the instance, not only the
            // item data.
            ItemProxy.GetBagItemShortDesc(opItem, kItemData, ref kTag, ref kRank);
            var kRarity = StoreProxy.GetItemRaritySprite((uint)opItem.nItemID);
            // Level 0 shows no strength text, and level 3 shows "+3".
            string kStrength = (opItem.nLevel == 0) ? string.Empty : "+" + opItem.nLevel.ToString();
            var kName = StoreProxy.GetItemName(kItemData);

            panel.SetInsItem(m_OpItemInsId, opItem.nItemID, kName, kIcon, kRarity, kTag, kRank, kItemData.Desc, kStrength);
            bool bHideCustomArea = true;
            ItemStyleReader.TInfo kStyleInfo = ItemStyleReader.instance.GetItem(new ItemStyleReader.TKey((UInt32)opItem.nItemID));
            if (kItemData.isCloth || kItemData.isBeauty)
            {
                bHideCustomArea = false;
                float[] values = StoreProxy.ItemStyleBarValues((UInt32)opItem.nItemID);
                if (null != kStyleInfo && null != values)
                {
                    panel.SetBarValue(values);
                }

                string[] descs = StoreProxy.ItemMainStyleDesc(m_iItemTipsItemId);
                if (null != descs)
                {
                    panel.SetDescValue(descs);
                }
            }
            // When the server sent no attributes, the panel logs and shows six zeros; otherwise
            // the order is man, int, dex, per, cha, fee.
            if (null == opItem.stItemAttr)
            {
                Debug.LogError("道具，服务器没有初始设置stItemAttr");
                int[] init = new int[6];
                panel.SetAttribute(init);
            }
            else
            {
                int[] attr = new int[] {
                opItem.stItemAttr.nMan,
                opItem.stItemAttr.nInt,
                opItem.stItemAttr.nDex,
                opItem.stItemAttr.nPer,
                opItem.stItemAttr.nCha,
                opItem.stItemAttr.nFee,
            };

                panel.SetAttribute(attr);
            }
            //show custom
            panel.SetCustomTipsActive(!bHideCustomArea);
            GardenReader.TInfo gardenInfo = GardenReader.instance.GetItem(new GardenReader.TKey(m_iItemTipsItemId));
            bool bHideItemArea = kItemData.isBox || null != gardenInfo;
            panel.SetBoxItemActive(bHideItemArea);
            if (kItemData.isFixedBox)
            {
                panel.SetGetGain(StringTableReader.instance.GetItem("fixed_gain"));
            }
            else if (kItemData.isRandomBox)
            {
                panel.SetGetGain(StringTableReader.instance.GetItem("random_gain"));
            }
            // Uses the same sizing rule as the shop path: compact only when there is neither a
            // custom area nor a box area.
            panel.SetRootSpriteSize(((bHideCustomArea && false == bHideItemArea) ? panel.m_ItemAreaSize : panel.m_RootSpriteSize));

            //labels
            panel.ResetLabels();
            if (null != kStyleInfo)
            {
                int index = 0;
                for (int i = 0; i < kStyleInfo.labels.Count; ++i)
                {
                    if (kStyleInfo.labels[i] == 0)
                    {
                        continue;
                    }

                    StyleLabelReader.TInfo style = StyleLabelReader.instance.GetItem(kStyleInfo.labels[i]);
                    if (null == style)
                    {
                        continue;
                    }

                    panel.SetLabelInfo(index++, true, style.label);
                }
            }
        }
    }
    /// <summary>
    /// 冶炼
    /// </summary>
    public void TipsPanelRefine(ulong insId)
    {
        // Loads item id and quantity from the instance before opening the panel; a missing
        // instance leaves only m_OpItemInsId changed.
        m_OpItemInsId = insId;
        var item = ItemProxy.instance.GetItemUnit(m_OpItemInsId);
        if (null == item)
        {
            return;
        }

        m_iItemTipsItemId = (uint)item.nItemID;
        m_iItemTipsQuantity = (int)item.nQuantity;

        TipsPanelRefine();
    }

    /// <summary>
    /// Draws the level-up page: cap text, cost, current and gained attributes, and button state.
    /// </summary>
    void RefreshRefine_LevelUpPage()
    {
        var opItem = ItemProxy.instance.GetItemUnit(m_OpItemInsId);
        if (null == opItem)
        {
            return;
        }

        ItemData kItemData = ItemReader.instance.GetItem((UInt32)opItem.nItemID);
        if (null == kItemData)
            return;

        RefinePanel panel = UIManager.instance.GetPanelComp<RefinePanel>(UIPath.RefinePanel);
        if (null == panel)
        {
            return;
        }

        // The description is formatted with the cap rank × 10; rank 3 gives 30.
        string desc = string.Format(StringTableReader.instance.GetItem("upstrength_desc"), opItem.nRank * 10);

        int iConsumCoin = 0;

        string addLevel = string.Empty;
        // Upgrading stops at the role level or the rank cap. With role level 30, rank 2 and item
        // level 25, the cap of 20 is reached, so the arrow and both buttons are off.
        bool bReach = opItem.nLevel >= SingletonMonoBehaviour<RoleManager>.instance.RoleLevel || opItem.nLevel >= opItem.nRank * 10;
        panel.levelUpPage.SetUpArrowActive(!bReach);
        ItemStrengthReader.TInfo strenthInfo = ItemStrengthReader.instance.GetItem(new ItemStrengthReader.TKey(opItem.nLevel));
        // With no strength row, an item at its cap costs 0 and drawing continues; below the cap
        // the method returns with the page left unchanged.
        if (null == strenthInfo)
        {
            if (opItem.nLevel >= opItem.nRank * 10)
            {
                iConsumCoin = 0; // 到顶
            }
            else
            {
                return;
            }
        }
        else
        {
            // The cost is the glove suit count times the coin value from the strength row for the
            // current level.
            iConsumCoin = kItemData.SuitCount(new List<uint> { ClothPartPolicy.GLOVE }) * strenthInfo.coin;
        }


        if (!bReach)
        {
            // Only an item that can still level shows the next level, such as "+6" at level 5.
            addLevel = "+" + (opItem.nLevel + 1).ToString();
        }

        ItemAttributeReader.TInfo kAttr = ItemAttributeReader.instance.GetItem(new ItemAttributeReader.TKey(opItem.nItemID));
        var itemRarity = StoreProxy.GetItemRaritySprite((uint)opItem.nItemID);

        string[] attributes = new string[]
        {
            opItem.stItemAttr.nMan.ToString(),
            opItem.stItemAttr.nInt.ToString(),
            opItem.stItemAttr.nDex.ToString(),
            opItem.stItemAttr.nPer.ToString(),
            opItem.stItemAttr.nCha.ToString(),
            opItem.stItemAttr.nFee.ToString(),
        };

        if (null == kAttr)
        {
            string[] _add = new string[6] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
            panel.levelUpPage.SetAttribute(attributes, _add);
        }
        else if (opItem.nLevel < kAttr.maxRank * 10)
        {
            // Only man gains from leveling. The gain is the difference between the total-up
            // percentages at the next and current levels, applied to the base man value.
            int rank = kAttr.rank;
            int prevTotalUp = ItemStrengthReader.GetItemManTotalUp(rank, opItem.nLevel);
            // The next level is capped at maxRank × 10 − 1; with maxRank 5 the lookup never goes
            // past level 49.
            int thisTotalUp = ItemStrengthReader.GetItemManTotalUp(rank, System.Math.Min(kAttr.maxRank * 10 - 1, opItem.nLevel + 1));
            // With base man 200 and totals of 30 and 45, the gain is 200 × 15 / 100 = 30, shown as
            // "+30". Fractions are truncated by the int cast.
            int chaUp = (int)((float)kAttr.man * (float)(thisTotalUp - prevTotalUp) / (float)100);
            int[] _add = new int[] { chaUp, 0, 0, 0, 0, 0 };
            string[] adds = new string[] {
                _add[0]==0?string.Empty:"+"+_add[0].ToString(),
                _add[1]==0?string.Empty:"+"+_add[1].ToString(),
                _add[2]==0?string.Empty:"+"+_add[2].ToString(),
                _add[3]==0?string.Empty:"+"+_add[3].ToString(),
                _add[4]==0?string.Empty:"+"+_add[4].ToString(),
                _add[5]==0?string.Empty:"+"+_add[5].ToString(),
            };


            panel.levelUpPage.SetAttribute(attributes, adds);
        }
        else
        {
            string[] _add = new string[6] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
            panel.levelUpPage.SetAttribute(attributes, _add);
        }

        var kIcon = StoreProxy.GetItemIconPath(kItemData);
        // The rank text is the "rank_1" string followed by "：Lv" and the instance's rank.
        string kRank = Singleton<StringTableReader>.instance.GetItem("rank_1") + "：Lv" + opItem.nRank.ToString();
        string kStrength = (opItem.nLevel == 0) ? string.Empty : "+" + opItem.nLevel.ToString();
        var kName = StoreProxy.GetItemName(kItemData);
        panel.levelUpPage.SetItem(m_OpItemInsId, kName, kStrength, addLevel, kRank, desc, iConsumCoin.ToString(), kIcon, itemRarity);
        //可升级
        panel.levelUpPage.SetLevelUpBtnEnable(!bReach);
        panel.levelUpPage.SetOneKeyUpBtnEnable(!bReach);
    }

    /// <summary>
    /// Draws the rank-up page: attribute gains, added time, description, materials, chip
    /// requirement and button state.
    /// </summary>
    void RefreshRefine_RankUpPage()
    {
        var opItem = ItemProxy.instance.GetItemUnit(m_OpItemInsId);
        if (null == opItem)
        {
            return;
        }

        RefinePanel panel = UIManager.instance.GetPanelComp<RefinePanel>(UIPath.RefinePanel);
        if (null == panel)
        {
            return;
        }

        ItemData kItemData = ItemReader.instance.GetItem((UInt32)opItem.nItemID);
        if (null == kItemData)
            return;

        ItemAttributeReader.TInfo kAttr = ItemAttributeReader.instance.GetItem(new ItemAttributeReader.TKey(opItem.nItemID));
        var itemRarity = StoreProxy.GetItemRaritySprite((uint)opItem.nItemID);

        string[] attributes = new string[]
            {
                opItem.stItemAttr.nMan.ToString(),
                opItem.stItemAttr.nInt.ToString(),
                opItem.stItemAttr.nDex.ToString(),
                opItem.stItemAttr.nPer.ToString(),
                opItem.stItemAttr.nCha.ToString(),
                opItem.stItemAttr.nFee.ToString(),
            };

        // The page counts as at its end when there is no attribute row or the rank has reached
        // maxRank. It then shows the max root instead of the material root.
        bool bReach = null == kAttr || opItem.nRank >= kAttr.maxRank;
        panel.rankUpPage.SetUpArrowActive(!bReach);
        panel.rankUpPage.SetMaterialRootActive(!bReach);
        panel.rankUpPage.SetMaxRootActive(bReach);

        // cha stays 0, so the first gain is 0 and shows blank. The other five come from row
        // nextRank − 1 of attrs, so rank 1 reads row 1.
        float cha = 0;
        string addrank = string.Empty;
        int nextRank = opItem.nRank + 1;
        if (null != kAttr && !bReach)
        {
            int[] _add2 = new int[6] {
                (int)(kAttr.man*cha),
                kAttr.attrs[nextRank-1,0], 
                kAttr.attrs[nextRank-1,1],
                kAttr.attrs[nextRank-1,2],
                kAttr.attrs[nextRank-1,3],
                kAttr.attrs[nextRank-1,4] 
            };

            string[] adds = new string[]
            {
                _add2[0]==0?string.Empty:"+"+_add2[0].ToString(),
                _add2[1]==0?string.Empty:"+"+_add2[1].ToString(),
                _add2[2]==0?string.Empty:"+"+_add2[2].ToString(),
                _add2[3]==0?string.Empty:"+"+_add2[3].ToString(),
                _add2[4]==0?string.Empty:"+"+_add2[4].ToString(),
                _add2[5]==0?string.Empty:"+"+_add2[5].ToString(),
            };
            panel.rankUpPage.SetAttribute(attributes, adds);
            addrank = "Lv" + nextRank.ToString();
        }
        else
        {
            string[] _add3 = new string[6] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
            panel.rankUpPage.SetAttribute(attributes, _add3);
        }

        int iAddTime = 0;
        // Added time is looked up only for instances that can still rank up and whose quantity is
        // not int.MaxValue.
        if (null != kAttr && !bReach && opItem.nQuantity != int.MaxValue)
        {
            iAddTime = RankUpAddTimeReader.instance.GetAddTime(opItem.nRank, kAttr.rarity);
        }

        // 0 shows nothing, -1 shows the forever text, and any other value is formatted as a
        // duration into "quantity_add".
        if (0 == iAddTime)
        {
            panel.rankUpPage.SetAddTime(string.Empty);
        }
        else if (-1 == iAddTime)
        {
            panel.rankUpPage.SetAddTime(StringTableReader.instance.GetItem("quantity_to_forever"));
        }
        else
        {
            string add2 = DateTimeUtils.TimeFormat3(iAddTime);
            panel.rankUpPage.SetAddTime(string.Format(StringTableReader.instance.GetItem("quantity_add"), add2));
        }

        var kIcon = StoreProxy.GetItemIconPath(kItemData);
        string kRank = Singleton<StringTableReader>.instance.GetItem("rank_1") + "：Lv" + opItem.nRank.ToString();
        // The cap shown falls back to 10 when there is no attribute row, and the description is
        // empty once the end is reached.
        int maxRank = (null != kAttr) ? kAttr.maxRank : 10;
        string desc = bReach ? string.Empty : string.Format(StringTableReader.instance.GetItem("max_levelup"), maxRank);
        string kStrength = (opItem.nLevel == 0) ? string.Empty : "+" + opItem.nLevel.ToString();
        var kName = StoreProxy.GetItemName(kItemData);
        panel.rankUpPage.SetItem(m_OpItemInsId, kName, kStrength, kRank, addrank, desc, itemRarity, string.Empty, kIcon);

        // Materials are cleared and the button disabled first. Only an item with a rank-up row can
        // turn the button back on below.
        panel.rankUpPage.ResetMaterial();
        panel.rankUpPage.SetRankUpBtnEnable(false);

        bool bCanRankUp = true;
        var kRankUpInfo = ItemRankUpReader.instance.GetItem(new ItemRankUpReader.TKey((uint)opItem.nItemID));
        if (null != kRankUpInfo)
        {
            if (false == bReach)
            {
                //材料部分

                int iMax = 0;

                // The material row is rank − 1, so rank 1 uses row 0. A rank outside the list
                // shows no materials, but the chip check still runs.
                int index = opItem.nRank - 1;
                if (index >= 0 && index < kRankUpInfo.materials.Count)
                {
                    for (int i = 0; i < kRankUpInfo.materials[index].Length; ++i)
                    {
                        uint iItemId = kRankUpInfo.materials[index][i].itemId;
                        int iCount = kRankUpInfo.materials[index][i].iCount;
                        ItemData kMaterialInfo = ItemReader.instance.GetItem(iItemId);
                        if (null == kMaterialInfo)
                        {
                            continue;
                        }

                        var kMaterialRarity = StoreProxy.GetItemRaritySprite(iItemId);

                        var kMaterialIcon = StoreProxy.GetItemIconPath(kMaterialInfo);
                        int iOwn = ItemProxy.instance.GetItemCountByItemID((int)iItemId);
                        // Each material is shown as owned/needed, with one colour tag when owned ≥
                        // needed and the other when it is short.
                        string iMaterialDesc = string.Format("[{0}]{1}[-][6A6661FF]/{2}[-]",
                            ((iOwn >= iCount) ? "38BE18FF" : "C72112FF"), iOwn, iCount);
                        bool bChip = kMaterialInfo.isChip;
                        panel.rankUpPage.SetMaterial(iMax++, kMaterialIcon, kMaterialRarity, iMaterialDesc, iItemId, bChip);

                        if (iOwn < iCount)
                        {
                            bCanRankUp = false;
                        }
                    }
                }

                // The chip slot goes after the material slots at index iMax and applies only to
                // instances whose quantity is not int.MaxValue.
                if (opItem.nQuantity != int.MaxValue)
                {
                    int iNeedChip = ItemRankUpReader.instance.GetRankUpChipCount(opItem.nRank);
                    if (iNeedChip > 0)
                    {
                        UInt32 iOpChipId = ItemReader.instance.GetItemChip((UInt32)opItem.nItemID);
                        var kChipData = ItemReader.instance.GetItem(iOpChipId);
                        if (null != kChipData)
                        {
                            string kIcon2 = StoreProxy.GetItemRaritySprite(kChipData.Id);
                            int iChipOwn = ItemProxy.instance.GetItemCountByItemID((int)iOpChipId);

                            // Held copies of item 3513 count toward the chip requirement.
                            int iItemOwn = ItemProxy.instance.GetItemCountByItemID(3513); //卡片通用碎片
                            //具备碎片合成条件-- 使用道具
                            string iChipDesc = string.Empty;
                            string iChipIcon = string.Empty;
                            if (iChipOwn < iNeedChip && iItemOwn > 0)
                            {
                                // The extra amount is min(needed − owned, held 3513). With 10
                                // needed, 4 owned and 3 of item 3513, the text reads 4+3/10.
                                int iAdd = (iNeedChip - iChipOwn <= iItemOwn) ? (iNeedChip - iChipOwn) : iItemOwn;
                                iChipDesc = string.Format("[{0}]{1}+{2}[-][6A6661FF]/{3}[-]", (iChipOwn + iItemOwn >= iNeedChip) ? "38BE18FF" : "C72112FF", iChipOwn, iAdd, iNeedChip);

                                var kItemQualityInfo = ItemReader.instance.GetItem(3513);
                                if (null != kItemQualityInfo)
                                {
                                    iChipIcon = StoreProxy.GetItemIconPath(kItemQualityInfo);
                                }
                            }
                            else
                            {
                                iChipDesc = string.Format("[{0}]{1}[-][6A6661FF]/{2}[-]", iChipOwn >= iNeedChip ? "38BE18FF" : "C72112FF", iChipOwn, iNeedChip);
                                iChipIcon = StoreProxy.GetItemIconPath(kChipData);
                            }

                            bool bChip = kChipData.isChip;
                            panel.rankUpPage.SetMaterial(iMax, iChipIcon, kIcon2, iChipDesc, iOpChipId, bChip);
                            // The button also needs chips plus item 3513 to reach the requirement:
                            // 4 + 3 < 10 keeps it disabled.
                            if ((iChipOwn + iItemOwn) < iNeedChip)
                            {
                                bCanRankUp = false;
                            }
                        }
                    }
                }
            }

            // The button is enabled only when every material and the chip count are covered and
            // the end has not been reached.
            panel.rankUpPage.SetRankUpBtnEnable(bCanRankUp && false == bReach);

            if (bReach)
            {
                panel.rankUpPage.SetRankUpDesc(string.Empty);
            }
            else
            {
                panel.rankUpPage.SetRankUpDesc(StringTableReader.instance.GetItem("can_levelup"));
            }
        }
    }

    /// <summary>
    /// Records the page first so that later item changes redraw this page, then redraws it and
    /// clears its effect.
    /// </summary>
    void RefinePageChanged(RefinePage ePage)
    {
        m_RefinePage = ePage;

        RefinePanel panel = UIManager.instance.GetPanelComp<RefinePanel>(UIPath.RefinePanel);
        if (null == panel)
        {
            return;
        }

        switch (ePage)
        {
            case RefinePage.LevelUp:
                RefreshRefine_LevelUpPage();
                panel.levelUpPage.SetLevelUpEffectActive(false);
                break;
            case RefinePage.RankUp:
                RefreshRefine_RankUpPage();
                panel.rankUpPage.SetRankUpEffectActive(false);
                break;
        }
    }

    /// <summary>
    /// Removes one refine handler and destroys the panel; during the avatar level-up guide, the
    /// guide advances.
    /// </summary>
    void RefinePanelExit()
    {
        ItemProxy.instance.ItemChangeHandler -= ItemChangeCallBack_Refine;
        UIManager.instance.DestroyPanel(UIPath.RefinePanel);
        if (GuideProxy.instance.curType == GuideType.AvatarLevelUpGuide)
        {
            GuideProxy.instance.Next(true);
        }
    }

    /// <summary>  
    /// 物品tips提示  
    /// </summary>  
    public void ItemTips(Transform target, UInt32 iItemId, TipsConfigView viewConfig, bool state)
    {
        // When state is true, tooltips are shown; when false, the item, comparison and avatar
        // tooltips are all hidden.
        if (state)
        {

            UIWidget.Pivot iFirstTipsPivots = UIWidget.Pivot.Left;
            if (viewConfig.normalView)
            {
                // The first tooltip is centred on the target. The attribute-diff argument is true
                // only when there is no avatar view, and the placement pivot it returns decides
                // where the second window goes.
                iFirstTipsPivots =
                    this.DoItemTips(target, iItemId, state, false == viewConfig.avatarView, ToolTipType.Item, UIWidget.Pivot.Center);
            }
            ItemTipsBox itemWindow = null;
            if (viewConfig.normalView)
            {
                itemWindow = (ItemTipsBox)SingletonMonoBehaviour<TooltipsManager>.instance.GetOrCreate(ToolTipType.Item);
            }
            // A returned Left anchors the second window at TopLeft and anything else at TopRight.
            // Without the normal view the pivot stays Left, which gives TopLeft.
            if (iFirstTipsPivots == UIWidget.Pivot.Left)
            {
                iFirstTipsPivots = UIWidget.Pivot.TopLeft;
            }
            else
            {
                iFirstTipsPivots = UIWidget.Pivot.TopRight;
            }

            // With the normal view the avatar view attaches to the first window's background;
            // without it, it is placed centred on the target alone.
            if (viewConfig.avatarView)
            {
                if (viewConfig.normalView)
                {
                    AvatarViewProxy.instance.ShowAvatarView(itemWindow.background.transform, target, iItemId, state, iFirstTipsPivots);
                }
                else
                {
                    AvatarViewProxy.instance.ShowAvatarView(target, null, iItemId, state, UIWidget.Pivot.Center);
                }
            }
            else
            {
                // A comparison tooltip for the equipped item in the same part opens only when such
                // an id exists and the first window exists.
                uint iCompareItemId2 = 0;
                ItemProxy.instance.GetEquipmentSamePart(iItemId, out iCompareItemId2, false);
                if (iCompareItemId2 != 0 && null != itemWindow)
                {
                    this.DoItemTips(itemWindow.background.transform, iCompareItemId2, state, false, ToolTipType.Item2, iFirstTipsPivots);
                }
            }

        }
        else
        {
            // Hides all three tooltip kinds together.
            SingletonMonoBehaviour<TooltipsManager>.instance.Hide(ToolTipType.Item);
            SingletonMonoBehaviour<TooltipsManager>.instance.Hide(ToolTipType.Item2);
            SingletonMonoBehaviour<TooltipsManager>.instance.Hide(ToolTipType.AvatarView);
        }
    }

    /// <summary>
    /// Same flow as ItemTips, but for a bag instance: a comparison is shown only for unequipped
    /// items and uses the instance id returned.
    /// </summary>
    public void BagItemTips(Transform target, ulong iItemInsId, bool bAvatarView, bool state)
    {
        if (state)
        {
            // The first tooltip is drawn with attribute diffs before the instance is checked, so a
            // missing instance can still leave that tooltip shown.
            UIWidget.Pivot iFirstTipsPivots =
                this.DoBagItemTips(target, iItemInsId, state, true, ToolTipType.Item, UIWidget.Pivot.Center);
            var opItem = ItemProxy.instance.GetItemUnit(iItemInsId);
            if (null == opItem)
            {
                return;
            }

            if (iFirstTipsPivots == UIWidget.Pivot.Left)
            {
                iFirstTipsPivots = UIWidget.Pivot.TopLeft;
            }
            else
            {
                iFirstTipsPivots = UIWidget.Pivot.TopRight;
            }

            if (bAvatarView)
            {
                ItemTipsBox itemWindow = (ItemTipsBox)SingletonMonoBehaviour<TooltipsManager>.instance.GetOrCreate(ToolTipType.Item);
                AvatarViewProxy.instance.ShowAvatarView(itemWindow.background.transform, target, (uint)opItem.nItemID, state, iFirstTipsPivots);
            }
            else
            {
                // An item that is already equipped gets no comparison tooltip.
                if (!ItemProxy.instance.IsEquipmented(iItemInsId))
                {
                    ItemTipsBox itemWindow = (ItemTipsBox)SingletonMonoBehaviour<TooltipsManager>.instance.GetOrCreate(ToolTipType.Item);
                    uint iCompareItemId = 0;
                    ulong iCompareItemId2 = ItemProxy.instance.GetEquipmentSamePart((uint)opItem.nItemID, out iCompareItemId, true);
                    if (iCompareItemId2 != 0 && null != itemWindow)
                    {
                        this.DoBagItemTips(itemWindow.background.transform, iCompareItemId2, state, false, ToolTipType.Item2, iFirstTipsPivots);
                    }
                }

            }

        }
        else
        {
            SingletonMonoBehaviour<TooltipsManager>.instance.Hide(ToolTipType.Item);
            SingletonMonoBehaviour<TooltipsManager>.instance.Hide(ToolTipType.Item2);
            SingletonMonoBehaviour<TooltipsManager>.instance.Hide(ToolTipType.AvatarView);
        }
    }

    /// <summary>
    /// Fills a tooltip from configuration data alone and returns the pivot chosen by AutoPosition;
    /// a missing window or item returns TopLeft.
    /// </summary>
    UIWidget.Pivot DoItemTips(Transform target, uint iItemId, bool state, bool bAttrDiffs, ToolTipType itemType, UIWidget.Pivot iPivot)
    {
        ItemTipsBox itemWindow = (ItemTipsBox)SingletonMonoBehaviour<TooltipsManager>.instance.GetOrCreate(itemType);
        if (null == itemWindow)
        {
            return UIWidget.Pivot.TopLeft;
        }

        ItemData kItemData = ItemReader.instance.GetItem(iItemId);
        if (null == kItemData)
        {
            return UIWidget.Pivot.TopLeft;
        }

        int rank = 1;
        ItemAttributeReader.TInfo add = ItemAttributeReader.instance.GetItem(new ItemAttributeReader.TKey((int)iItemId));
        if (null != add)
        {
            rank = add.rank;
        }

        string kIcon = StoreProxy.GetItemIconPath(kItemData);
        string kRarity = StoreProxy.GetItemRaritySprite(iItemId);
        string kRarityName = StoreProxy.GetItemRarityName(iItemId);
        string kName = StoreProxy.GetItemName(kItemData);
        itemWindow.SetItem(kRarity, kIcon, kName, string.Empty, string.Empty);
        itemWindow.SetAttributeActive(false);

        // An empty description falls back to the item name.
        string sDesc = kItemData.Desc;
        if (sDesc == string.Empty)
        {
            sDesc = StoreProxy.GetItemName(kItemData);
        }
        itemWindow.SetItemDesc(sDesc);
        ItemStyleReader.TInfo kStyleInfo = ItemStyleReader.instance.GetItem(new ItemStyleReader.TKey(iItemId));
        if (kItemData.isCloth || kItemData.isBeauty)
        {
            float[] values = StoreProxy.ItemStyleBarValues(iItemId);
            if (null != kStyleInfo && null != values)
            {
                itemWindow.SetStyleBarActive(true);
                itemWindow.SetStyleBarValue(values);
            }
            else
            {
                itemWindow.SetStyleBarActive(false);
            }

            string[] descs = StoreProxy.ItemMainStyleDesc(iItemId);
            if (null != descs)
            {
                itemWindow.SetDescValue(descs);
            }
        }
        else
        {
            itemWindow.SetStyleBarActive(false);
        }

        string kStyle = string.Empty;
        string strRank = string.Empty;
        ItemProxy.GetItemShortDesc(kItemData, ref kStyle, ref strRank);
        itemWindow.SetTag(new string[] { kStyle, strRank, string.Empty });

        //labels
        itemWindow.ResetLabels();
        if (null != kStyleInfo)
        {
            int index = 0;
            for (int i = 0; i < kStyleInfo.labels.Count; ++i)
            {
                if (kStyleInfo.labels[i] == 0)
                {
                    continue;
                }

                StyleLabelReader.TInfo style = StyleLabelReader.instance.GetItem(kStyleInfo.labels[i]);
                if (null == style)
                {
                    continue;
                }

                itemWindow.SetLabelInfo(index++, true, style.label);
            }
        }

        itemWindow.Show(string.Empty);
        return SingletonMonoBehaviour<TooltipsManager>.instance.AutoPosition(itemWindow, target, target, iPivot);
    }

    /// <summary>
    /// Waits for the bound role's public info and then redraws the bag tooltip with the same
    /// arguments; a null result leaves the first draw as it was.
    /// </summary>
    System.Collections.IEnumerator GetRoleData(long roleId, Transform target, ulong iItemInsId, bool state, bool bAttrDiffs, ToolTipType itemType, UIWidget.Pivot iPivot)
    {
        RefData<PlayerPublicInfo> data = new RefData<PlayerPublicInfo>();
        yield return CoroutineProvider.instance.StartCoroutine(SingletonMonoBehaviour<RoleManager>.instance.GetSimpleRolePublic(roleId, data));
        if (null != data.data)
        {
            this.DoBagItemTips(target, iItemInsId, state, bAttrDiffs, itemType, iPivot);
        }
    }

    UIWidget.Pivot DoBagItemTips(Transform target, ulong iItemInsId, bool state, bool bAttrDiffs, ToolTipType itemType, UIWidget.Pivot iPivot)
    {
        ItemTipsBox itemWindow = (ItemTipsBox)SingletonMonoBehaviour<TooltipsManager>.instance.GetOrCreate(itemType);
        if (null == itemWindow)
        {
            return UIWidget.Pivot.TopLeft;
        }

        var opItem = ItemProxy.instance.GetItemUnit(iItemInsId);
        if (null == opItem)
        {
            return UIWidget.Pivot.TopLeft;
        }

        string occupier = string.Empty;
        // A bind id of 0 or -1 means no occupier text. A cached role adds the nick right away;
        // otherwise the first draw has no suffix and GetRoleData draws again after its fetch.
        if (opItem.nBindID != 0 && opItem.nBindID != (-1))
        {
            PlayerPublicInfo info = RoleManager.instance.GetRoleInfoInCache(opItem.nBindID);
            if (null == info)
            {
                CoroutineProvider.instance.StartCoroutine(this.GetRoleData(opItem.nBindID, target, iItemInsId, state, bAttrDiffs, itemType, iPivot));
            }
            else
            {
                occupier = string.Format("({0})", Singleton<StringTableReader>.instance.GetItem("love_witness", info.Nick));
            }
        }

        ItemData kItemData = ItemReader.instance.GetItem((UInt32)opItem.nItemID);
        if (null == kItemData)
        {
            return UIWidget.Pivot.TopLeft;
        }

        string kIcon = StoreProxy.GetItemIconPath(kItemData);
        string kRarity = StoreProxy.GetItemRaritySprite((uint)opItem.nItemID);
        string kRarityName = StoreProxy.GetItemRarityName((uint)opItem.nItemID);
        string kName = StoreProxy.GetItemName(kItemData);
        string kStatus = string.Empty;
        if (ItemProxy.instance.IsEquipmented(iItemInsId))
        {
            kStatus = Singleton<StringTableReader>.instance.GetItem("equiped");
        }
        string kStrength = (opItem.nLevel == 0) ? string.Empty : "+" + opItem.nLevel.ToString();
        itemWindow.SetItem(kRarity, kIcon, kName, kStatus, kStrength);

        //如果服装类,则显示属性
        if (null == opItem.stItemAttr || !(kItemData.isCloth || kItemData.isBeauty))
        {
            // Attributes are shown only for cloth or beauty instances that carry server
            // attributes.
            itemWindow.SetAttributeActive(false);
        }
        else
        {
            int[] attr = new int[] {
                opItem.stItemAttr.nMan,
                opItem.stItemAttr.nInt,
                opItem.stItemAttr.nDex,
                opItem.stItemAttr.nPer,
                opItem.stItemAttr.nCha,
                opItem.stItemAttr.nFee
            };
            itemWindow.SetAttributeActive(true);
            itemWindow.SetAttribute(attr);
        }
        // Difference tags are cleared before they may be set, so tags from an earlier item never
        // remain.
        itemWindow.ResetAttrTag();
        //属性差异显示
        if (bAttrDiffs)
        {
            uint iCompareItemId = 0;
            ulong iCompareItemId2 = ItemProxy.instance.GetEquipmentSamePart((uint)opItem.nItemID, out iCompareItemId, true);
            // Differences are computed only when the equipped same-part instance is a different
            // one from this instance.
            if (iCompareItemId2 != iItemInsId)
            {
                int[] diffs = StoreProxy.CompareAttributeDiffs(iItemInsId, iCompareItemId2);
                if (null != diffs)
                {
                    itemWindow.SetAttrTag(diffs);
                }
            }
        }

        string sDesc = kItemData.Desc;
        if (sDesc == string.Empty)
        {
            sDesc = StoreProxy.GetItemName(kItemData);
        }
        // The occupier suffix, if any, is appended after the description or after the name used in
        // its place.
        sDesc += occupier;
        itemWindow.SetItemDesc(sDesc);

        string kStyle = string.Empty;
        string strRank = string.Empty;
        ItemProxy.GetBagItemShortDesc(opItem, kItemData, ref kStyle, ref strRank);
        ItemStyleReader.TInfo kStyleInfo = ItemStyleReader.instance.GetItem(new ItemStyleReader.TKey((UInt32)opItem.nItemID));
        if (kItemData.isCloth || kItemData.isBeauty)
        {
            float[] values = StoreProxy.ItemStyleBarValues((UInt32)opItem.nItemID);
            if (null != kStyleInfo && null != values)
            {
                itemWindow.SetStyleBarActive(true);
                itemWindow.SetStyleBarValue(values);
            }
            else
            {
                itemWindow.SetStyleBarActive(false);
            }

            string[] descs = StoreProxy.ItemMainStyleDesc((uint)opItem.nItemID);
            if (null != descs)
            {
                itemWindow.SetDescValue(descs);
            }

            string kRank = string.Format("{0}{1}{2}",
                opItem.nRank,
                Singleton<StringTableReader>.instance.GetItem("rank_level"),
                opItem.nLevel == 0 ? string.Empty : opItem.nLevel.ToString() + Singleton<StringTableReader>.instance.GetItem("level_1"));
            itemWindow.SetTag(new string[] { kStyle, strRank, string.Empty });
        }
        else
        {
            itemWindow.SetStyleBarActive(false);
            string kNum = ItemProxy.instance.GetItemCountByItemID(opItem.nItemID).ToString();
            itemWindow.SetTag(new string[] { kStyle, strRank, string.Empty });
        }

        //labels
        itemWindow.ResetLabels();
        // The type root is shown only when the item has a style row.
        itemWindow.SetTypeRoot(null != kStyleInfo);
        if (null != kStyleInfo)
        {
            int index = 0;
            for (int i = 0; i < kStyleInfo.labels.Count; ++i)
            {
                if (kStyleInfo.labels[i] == 0)
                {
                    continue;
                }

                StyleLabelReader.TInfo style = StyleLabelReader.instance.GetItem(kStyleInfo.labels[i]);
                if (null == style)
                {
                    continue;
                }

                itemWindow.SetLabelInfo(index++, true, style.label);
            }
        }

        itemWindow.Show(string.Empty);
        return SingletonMonoBehaviour<TooltipsManager>.instance.AutoPosition(itemWindow, target, target, iPivot);
    }

    /// <summary>
    /// Shows a simple tooltip with a drop part's description; a missing row or an empty description
    /// shows nothing.
    /// </summary>
    public void ItemPartTips(Transform target, uint partId, bool state)
    {
        if (state)
        {
            ItemDropPartReader.TInfo kPartInfo = ItemDropPartReader.instance.GetItem(partId);
            if (null == kPartInfo)
            {
                return;
            }

            if (kPartInfo.desc == string.Empty)
            {
                return;
            }

            SimpleTipsBox kTips = (SimpleTipsBox)SingletonMonoBehaviour<TooltipsManager>.instance.GetOrCreate(ToolTipType.CommonSimple);
            if (null == kTips)
            {
                return;
            }

            kTips.SetItem(string.Empty, kPartInfo.desc);
            kTips.Show(string.Empty);
            SingletonMonoBehaviour<TooltipsManager>.instance.AutoPosition(kTips, target, target, UIWidget.Pivot.Center);
        }
        else
        {
            SingletonMonoBehaviour<TooltipsManager>.instance.Hide(ToolTipType.CommonSimple);
        }
    }

    /// <summary>
    /// Checks the rank cap and then disables both level buttons, so further clicks send nothing
    /// until a redraw turns them back on.
    /// </summary>
    bool CheckLevelUp()
    {
        var opItem = ItemProxy.instance.GetItemUnit(m_OpItemInsId);
        if (null == opItem)
        {
            return false;
        }

        // This cap uses the instance's nMaxRank × 10, while the page's own reach check uses role
        // level and nRank × 10.
        if (opItem.nLevel >= opItem.nMaxRank * 10)
        {
            MessageBoxManager.instance.ShowMessage(StringTableReader.instance.GetItem("max_rank"));
            return false;
        }

        RefinePanel panel = UIManager.instance.GetPanelComp<RefinePanel>(UIPath.RefinePanel);
        if (null != panel)
        {
            panel.levelUpPage.SetLevelUpBtnEnable(false);
            panel.levelUpPage.SetOneKeyUpBtnEnable(false);
        }

        return true;
    }

    void OneKeyUpItem()
    {
        if (false == CheckLevelUp())
        {
            return;
        }

        // One-key level-up sends 0 as the new level instead of a specific target level.
        this.Req_LevelUpItem((long)m_OpItemInsId, 0);
    }

    void LevelUpItem()
    {
        var opItem = ItemProxy.instance.GetItemUnit(m_OpItemInsId);
        if (null == opItem)
        {
            return;
        }

        if (false == CheckLevelUp())
        {
            return;
        }

        // A single level-up asks for exactly the next level.
        this.Req_LevelUpItem((long)m_OpItemInsId, opItem.nLevel + 1);

    }

    /// <summary>
    /// Requests a rank-up after checking the cap and, for instances whose quantity is not
    /// int.MaxValue, asking for confirmation when chips are short.
    /// </summary>
    void RankUpItem()
    {
        var opItem = ItemProxy.instance.GetItemUnit(m_OpItemInsId);
        if (null == opItem)
        {
            return;
        }

        var kAttr = ItemAttributeReader.instance.GetItem(new ItemAttributeReader.TKey(opItem.nItemID));
        if (null == kAttr)
        {
            return;
        }

        if (opItem.nRank >= kAttr.maxRank)
        {
            MessageBoxManager.instance.ShowMessage(StringTableReader.instance.GetItem("max_rank"));
            return;
        }

        RefinePanel panel = UIManager.instance.GetPanelComp<RefinePanel>(UIPath.RefinePanel);
        if (null == panel)
        {
            return;
        }

        //碎片
        int iNeedChip = ItemRankUpReader.instance.GetRankUpChipCount(opItem.nRank);
        UInt32 iOpChipId = ItemReader.instance.GetItemChip((UInt32)opItem.nItemID);
        int iChipOwn = ItemProxy.instance.GetItemCountByItemID((int)iOpChipId);

        // A shortfall opens a confirmation box that shows the missing count, 5 needed with 2 owned
        // giving 3. Only OK disables the button and sends the request.
        if (opItem.nQuantity != int.MaxValue && iNeedChip > iChipOwn)
        {
            MessageBoxManager.instance.ShowMessageBox(StringTableReader.instance.GetItem("clip_not_enough", iNeedChip - iChipOwn), delegate(MessageBoxManager.Result result)
            {
                if (result == MessageBoxManager.Result.OK)
                {
                    panel.rankUpPage.SetRankUpBtnEnable(false);
                    this.Req_RankUpItem((long)opItem.nItemInsID);
                }
            });
        }
        else
        {
            panel.rankUpPage.SetRankUpBtnEnable(false);
            this.Req_RankUpItem((long)opItem.nItemInsID);
        }
    }

    /// <summary>
    /// Sends the level request with the player's RoleId; the reply arrives through the
    /// Resp_LevelUpItem registration made in RegisterEvent.
    /// </summary>
    public void Req_LevelUpItem(long itemInsId, int iLevel)
    {
        PDBLevelUpItemReq Req = new PDBLevelUpItemReq();
        Req.nRoleID = RoleManager.instance.RoleId;
        Req.nItemInsID = itemInsId;
        Req.nNewLevel = iLevel;
        NetworkManager.instance.sendOneMsg(Req);
    }

    /// <summary>
    /// On success this method shows a message and the effect but does not redraw the page; the
    /// buttons come back through ItemChangeCallBack_Refine when ItemChangeHandler fires.
    /// </summary>
    void Resp_LevelUpItem(object resp_)
    {
        PDBLevelUpItemResp Resp = (PDBLevelUpItemResp)resp_;

        RefinePanel panel = UIManager.instance.GetPanelComp<RefinePanel>(UIPath.RefinePanel);

        // The effect is turned off and then on again, so an effect already running goes through a
        // fresh activation.
        if (Resp.nErrorCode == 0)
        {
            DebugerLog.Log("Resp_LevelUpItem Success!!!");
            string text = string.Format(StringTableReader.instance.GetItem("levelup_ok"), Resp.nNewLevel);
            MessageBoxManager.instance.ShowMessage(text);//道具升级成功  
            if (null != panel)
            {
                panel.levelUpPage.SetLevelUpEffectActive(false);
                panel.levelUpPage.SetLevelUpEffectActive(true);
            }

            if (GuideProxy.instance.curType == GuideType.AvatarLevelUpGuide)
            {
                GuideProxy.instance.Next(true);
            }
        }
        else
        {
            // On error the page is redrawn, which turns the buttons disabled by CheckLevelUp back
            // on when the item can still level.
            RefreshRefine_LevelUpPage();
        }
    }

    public void Req_RankUpItem(long itemInsId)
    {
        PDBRankUpItemReq Req = new PDBRankUpItemReq();
        Req.nRoleID = RoleManager.instance.RoleId;
        Req.nItemInsID = itemInsId;
        NetworkManager.instance.sendOneMsg(Req);
    }

    /// <summary>
    /// On success this shows the new rank and the effect, and reaching maxRank adds a reward panel;
    /// on error it redraws the rank-up page.
    /// </summary>
    void Resp_RankUpItem(object resp_)
    {
        PDBRankUpItemResp Resp = (PDBRankUpItemResp)resp_;
        RefinePanel panel = UIManager.instance.GetPanelComp<RefinePanel>(UIPath.RefinePanel);
        if (Resp.nErrorCode == 0)
        {
            DebugerLog.Log("Resp_RankUpItem Success!!!");
            string text = string.Format(StringTableReader.instance.GetItem("rankup_ok"), Resp.nNewRank);
            MessageBoxManager.instance.ShowMessage(text); //道具领域成功
            if (null != panel)
            {
                panel.rankUpPage.SetRankUpEffectActive(false);
                panel.rankUpPage.SetRankUpEffectActive(true);
            }

            var kOpItem = ItemProxy.instance.GetItemUnit((ulong)Resp.nItemInsID);
            if (null != kOpItem)
            {
                var kAttr = ItemAttributeReader.instance.GetItem(new ItemAttributeReader.TKey(kOpItem.nItemID));
                var kItem = ItemReader.instance.GetItem((uint)kOpItem.nItemID);
                if (null != kAttr && null != kItem)
                {
                    // When the new rank has reached maxRank, a reward panel shows the item with
                    // the "maxrank_forever" text.
                    bool bMaxReach = null == kAttr || kOpItem.nRank >= kAttr.maxRank;
                    if (bMaxReach)
                    {
                        RALSAVO.ItemBase itemBase = new RALSAVO.ItemBase();
                        itemBase.nItemID = kOpItem.nItemID;
                        string desc = string.Format(StringTableReader.instance.GetItem("maxrank_forever"),  StoreProxy.GetItemName(kItem));
                        CoroutineProvider.instance.StartCoroutine(LuckyDrawMngProxy.instance.ShowExRewardPanel(itemBase, desc, 1.0f));
                    }
                }
            }

        }
        else
        {
            // Redrawing after an error turns the rank-up button back on if materials still
            // suffice.
            RefreshRefine_RankUpPage();
        }
    }
    /// <summary>
    /// Sends a synthesis request and waits for its reply inside the coroutine; TipsPanelComposition
    /// starts it on CoroutineProvider.
    /// </summary>
    public IEnumerator Req_SynthItem(uint itemid)
    {
        WaitForResp<PDBSynthItemReq, PDBSynthItemResp> net = new WaitForResp<PDBSynthItemReq, PDBSynthItemResp>(
           new PDBSynthItemReq()
           {
               nRoleID = RoleManager.instance.RoleId,
               nItemID = (int)itemid
           }, true);
        yield return CoroutineProvider.instance.StartCoroutine(net);

        // A null error means success, which shows the composition message and a reward panel for
        // the requested item id.
        if (net.error == null)
        {
            MessageBoxManager.instance.ShowMessage(StringTableReader.instance.GetItem("composition_ok")); //合成成功
            RALSAVO.ItemBase itemBase = new RALSAVO.ItemBase();
            itemBase.nItemID = (int)itemid;
            CoroutineProvider.instance.StartCoroutine(LuckyDrawMngProxy.instance.ShowExRewardPanel(itemBase, string.Empty, 1.0f));
        }



    }
}
