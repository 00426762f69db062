/*
 * Opens a panel that lists the ways to get one item: lottery, chip composition, shop purchase and
 * mission stage drops. RegisterEvent hooks the drop bridge and the list-row button delegates to
 * this singleton. ItemDrop stores the item id in m_ItemId and loads the panel, after which
 * UpdateInfo rebuilds m_ShowWays and sizes the list to match. The list calls ShowItemDrop for each
 * row, and row buttons call back with that same row index, so every handler looks up m_ShowWays by
 * index and ignores indexes outside it. Inventory changes refresh the panel until GoMission closes
 * it and unsubscribes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class ItemDropProxy : Singleton<ItemDropProxy>
{
    /// <summary>
    /// Base type of each entry in m_ShowWays; handlers pick behaviour by checking the entry's
    /// runtime subtype.
    /// </summary>
    public class GainWay
    {
        public uint itemId;
    }

    public class ShopWay : GainWay
    {
        public uint goodsId;
        /// <summary>
        /// Purchase count chosen on the row; starts at 1 and BuyDropNumberChanged keeps it in
        /// 1..999.
        /// </summary>
        public int quantity;
    }

    public class MissionWay : GainWay
    {
        public int level;
    }

    public class LotteryWay : GainWay
    {
        public int money;
    }

    public class CompositionWay : GainWay
    {
        /// <summary>
        /// Chips the synthesis consumes; compared with curCount, the chips owned, to lock the row.
        /// </summary>
        public int needCount;
        public int curCount;
    }

    /// <summary>
    /// Item the panel shows; UpdateInfo, UpdateOwnedCount and GoComposition all read it, so they
    /// act on the last item ItemDrop accepted.
    /// </summary>
    uint m_ItemId;
    /// <summary>
    /// Cleared and refilled by each UpdateInfo; its positions are the row indexes the list widget
    /// and the row buttons pass back.
    /// </summary>
    List<GainWay> m_ShowWays = new List<GainWay>();

    public ItemDropProxy()
    { }

    /// <summary>
    /// The row buttons reach this class only through these static delegates, so nothing on the
    /// panel responds until this has run.
    /// </summary>
    public void RegisterEvent()
    {
        ItemDropBridge.Action_ItemDrop += ItemDrop;
        DropItem.Action_NumberChanged = BuyDropNumberChanged;
        DropItem.Action_Buy = Buy;
        DropItem.Action_Mission = GoMission;
        DropItem.Action_Lottery += GoLottery;
        DropItem.Action_Composition = GoComposition;
    }

    void GoLottery()
    {
        Singleton<LuckyDrawMngProxy>.instance.ShowPanel();
    }

    void GoComposition()
    {
        // Synthesis uses the chip mapped to the current item, and the request runs as a coroutine
        // hosted by CoroutineProvider.
        uint cpId = Singleton<ItemReader>.instance.GetItemChip(m_ItemId);
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<ItemTipsProxy>.instance.Req_SynthItem(cpId));
    }

    public void ItemDrop(uint itemId)
    {
        ItemData item = Singleton<ItemReader>.instance.GetItem(itemId);
        // Unknown ids return before m_ItemId changes, so an open panel keeps showing its earlier
        // item.
        if (item == null)
            return;

        m_ItemId = itemId;
        // Subscribing and the first fill wait for the panel to load, because UpdateInfo and
        // UpdateOwnedCount return early while the panel is absent.
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.ItemDropPanel, (go) =>
        {
            Singleton<ItemProxy>.instance.ItemChangeHandler += ItemChanged;
            UpdateInfo();
            return;
        });
    }

    void ItemChanged()
    {
        UpdateInfo();
    }

    void UpdateInfo()
    {
        ItemDropPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<ItemDropPanel>(UIPath.ItemDropPanel, false);
        if (panel == null)
            return;

        ItemData item = Singleton<ItemReader>.instance.GetItem(m_ItemId);
        if (item == null)
            return;

        panel.m_Drops.Action_ShowItems = ShowItemDrop;
        string name = StoreProxy.GetItemName(item);
        panel.SetName(name);

        SmallItemVo svo = new SmallItemVo();
        svo.id = m_ItemId;
        svo.chip = item.isChip;
        svo.rarity = StoreProxy.GetItemRaritySprite(m_ItemId);
        svo.icon = StoreProxy.GetItemIconPath(item);
        panel.m_Item.SetItem(svo);


        // Entries are added in a fixed order that becomes the row order: lottery, composition,
        // shop, then missions.
        m_ShowWays.Clear();
        if (m_ItemId != 3513u)
        {
            LotteryWay lw = new LotteryWay();
            lw.itemId = m_ItemId;
            m_ShowWays.Add(lw);
        }

        // Ids to look up as goods and as stage drops; for a cloth item 100 with chip 200 it
        // becomes [100, 200].
        List<uint> needGoodsId = new List<uint>();
        needGoodsId.Add(m_ItemId);

        // Only cloth and beauty items offer composition, and only when a chip id exists and
        // resolves to chip data.
        if (item.isCloth || item.isBeauty)
        {
            uint cpId = Singleton<ItemReader>.instance.GetItemChip(m_ItemId);
            if (cpId != 0)
            {
                needGoodsId.Add(cpId);
                ItemData chip = Singleton<ItemReader>.instance.GetItem(cpId);
                if (chip != null)
                {
                    CompositionWay cw = new CompositionWay();
                    cw.itemId = m_ItemId;
                    cw.curCount = Singleton<ItemProxy>.instance.GetItemCountByItemID((int)cpId);
                    cw.needCount = StoreProxy.GetChipCompConsume(chip);
                    m_ShowWays.Add(cw);
                }
            }   
        }

        // Goods are looked up by the same id as the item, so sw.itemId and sw.goodsId hold one
        // value.
        for (int i = 0; i < needGoodsId.Count; i++)
        {
            uint goodsId = needGoodsId[i];
            GoodsData gd = Singleton<GoodsReader>.instance.GetItem(goodsId);
            if (gd != null)
            {
                ShopWay sw = new ShopWay();
                sw.itemId = goodsId;
                sw.goodsId = goodsId;
                sw.quantity = 1;
                m_ShowWays.Add(sw);
            }
        }

        // Added after the shop loop, so for a chip the whole item it maps to is searched only for
        // stage drops and is not offered for sale here.
        if (item.isChip)
        {
            uint itemId = Singleton<ItemReader>.instance.GetChipToItem(m_ItemId);
            if (itemId != 0)
            {
                needGoodsId.Add(itemId);
            }
        }

        // Adds one mission row per dropping level, first for the item and then for each later id,
        // e.g. levels dropping 100 and then those dropping 200.
        for (int i = 0; i < needGoodsId.Count; i++)
        {
            uint goodsId = needGoodsId[i];
            List<int> levels = Singleton<StageReader>.instance.GetDropItemLevels(goodsId);
            if (levels != null)
            {
                for (int j = 0; j < levels.Count; j++)
                {
                    MissionWay mw = new MissionWay();
                    mw.level = levels[j];
                    m_ShowWays.Add(mw);
                }
            }
        }

        panel.m_DropList.ResetContent(m_ShowWays.Count, true);
        UpdateOwnedCount();
    }

    void UpdateOwnedCount()
    {
        ItemDropPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<ItemDropPanel>(UIPath.ItemDropPanel, false);
        if (panel == null)
            return;

        ItemData item = Singleton<ItemReader>.instance.GetItem(m_ItemId);
        if (item == null)
            return;

        int count = Singleton<ItemProxy>.instance.GetItemCountByItemID((int)m_ItemId);
        string gain_method = Singleton<StringTableReader>.instance.GetItem("gain_method");
        // Label reads as the "have_owned" text, a colon and the owned count, e.g. "…:5".
        string label = string.Format("{0}:{1}", Singleton<StringTableReader>.instance.GetItem("have_owned"), count);
        panel.SetLabels(gain_method, item.Desc, label);
    }

    void BuyDropNumberChanged(DropItem item, int index, int count)
    {
        if (index < 0 || index >= m_ShowWays.Count)
            return;

        GainWay gw = m_ShowWays[index];
        if (gw is ShopWay)
        {
            ShopWay sw = gw as ShopWay;
            GoodsData gd = Singleton<GoodsReader>.instance.GetItem(sw.goodsId);
            if (gd == null || gd.item == null)
                return;

            // Adds the step to the current quantity and clamps it: 1 plus -1 stays 1, 998 plus 5
            // becomes 999.
            sw.quantity = Mathf.Clamp((int)(sw.quantity + count), 1, 999);
            int price = gd.getDefaultPriceNum();
            string sprite = StoreProxy.GetGoodsMoneySprite(gd);
            // Row total is quantity times unit price, e.g. 3 at 50 shows "150".
            item.SetItemEx(sw.quantity, sprite, (sw.quantity * price).ToString());
        }
    }

    void Buy(int index)
    {
        if (index < 0 || index >= m_ShowWays.Count)
            return;

        GainWay gw = m_ShowWays[index];
        if (gw is ShopWay)
        {
            ShopWay sw = gw as ShopWay;
            ItemData item = Singleton<ItemReader>.instance.GetItem(sw.itemId);
            if (item == null)
                return;

            // Cloth and beauty go to the item buy panel and ignore the row quantity; other items
            // buy sw.quantity at once with an empty completion callback.
            if (item.isCloth || item.isBeauty)
            {
                Singleton<ItemTipsProxy>.instance.ItemBuyItemPanel(sw.itemId);
            }
            else
            {
                Singleton<StoreProxy>.instance.Req_BuySingle(0, sw.itemId, (uint)sw.quantity, delegate()
                    {
                    });
            }
        }
    }

    void GoMission(int index)
    {
        if (index < 0 || index >= m_ShowWays.Count)
            return;

        GainWay gw = m_ShowWays[index];
        if (gw is MissionWay)
        {
            MissionWay mw = gw as MissionWay;
            // The drop panel closes only when the challenge panel reports it opened.
            if (Singleton<MissionProxy>.instance.ShowChallengeLevelPanel(mw.level))
            {
                ItemDropPanelExit();
            }
        }
    }

    void ItemDropPanelExit()
    {
        // Unsubscribes before destroying so later inventory changes do not refresh a panel that is
        // gone.
        Singleton<ItemProxy>.instance.ItemChangeHandler -= ItemChanged;

        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.ItemDropPanel, false);
    }

    void ShowItemDrop(WrapContentImpl<DropItem> impl, int index, int deIndex)
    {
        if (index < 0 || index >= m_ShowWays.Count)
            return;

        DropItemVo vo = null;
        GainWay gw = m_ShowWays[index];
        if (gw is ShopWay)
        {
            ShopWay sw = gw as ShopWay;
            vo = new DropItemVo();
            vo.eWay = DropGainWay.ShopWay;
            vo.goodsId = sw.itemId;
            // Row index is stored in the view data so the row's buttons can send it back to Buy
            // and BuyDropNumberChanged.
            vo.index = index;
            vo.quantity = sw.quantity;

            GoodsData gd = Singleton<GoodsReader>.instance.GetItem(vo.goodsId);
            // Returns before any SetItem call, so a shop entry whose goods or item data is missing
            // leaves its row unfilled.
            if (gd == null || gd.item == null)
                return;

            int price = gd.getDefaultPriceNum();
            vo.moneyType = StoreProxy.GetGoodsMoneySprite(gd);
            vo.moneyValue = price * vo.quantity;

            // Cloth and beauty rows hide the quantity control and show the shop name instead,
            // matching Buy sending them to the buy panel.
            vo.showQuantity = !(gd.item.isCloth || gd.item.isBeauty);
            if (!vo.showQuantity)
            {
                vo.shopName = Singleton<StringTableReader>.instance.GetItem("Shop");
            }
            impl.SetItem(index, vo);
        }
        else if (gw is CompositionWay)
        {
            CompositionWay cw = gw as CompositionWay;
            ItemData item = Singleton<ItemReader>.instance.GetItem(cw.itemId);
            if (item != null)
            {
                vo = new DropItemVo();
                vo.eWay = DropGainWay.CompositionWay;
                vo.com = new DropCompositionItemVo();
                vo.com.itemId = cw.itemId;
                vo.com.rarity = StoreProxy.GetItemRaritySprite(cw.itemId);
                vo.com.icon = StoreProxy.GetItemIconPath(item);
                vo.com.desc = string.Format(Singleton<StringTableReader>.instance.GetItem("composition_desc"), cw.curCount, cw.needCount);
                // Locked while chips are short, e.g. 7 owned of 10 needed.
                vo.com.lockx = cw.needCount > cw.curCount;
                impl.SetItem(index, vo);
            }
        }
        else if (gw is MissionWay)
        {
            vo = new DropItemVo();
            vo.eWay = DropGainWay.MissionWay;
            MissionWay mw = gw as MissionWay;
            vo.index = index;

            MissionReader.Level level = Singleton<MissionReader>.instance.GetLevel(mw.level);
            // Returns before any SetItem call, so the row stays unfilled when the level record is
            // missing.
            if (level == null)
                return;

            // Icon path is built from the level's stage number.
            vo.stageIcon = string.Format("icon/mission/level_{0}", level.stage);
            vo.stageIndex = string.Format(Singleton<StringTableReader>.instance.GetItem("stage_index"), level.stage);
            vo.stageName = level.name;
            // Locked while MissionProxy reports the level as not enabled.
            vo.lockx = !Singleton<MissionProxy>.instance.IsLevelEnable(mw.level);
            impl.SetItem(index, vo);
        }
        else if (gw is LotteryWay)
        {
            vo = new DropItemVo();
            vo.eWay = DropGainWay.LotteryWay;
            impl.SetItem(index, vo);
        }

        impl.SetItem(index, vo);
    }
}
