/*
 * Runs a three-step wizard for creating a wedding room, with one SelectList per step. Start fills
 * each list with the normal-kind wedding items for its step, skipping items that have no goods
 * entry, and selects the first one. NextStep and PreStep move the stack view and currentStep. The
 * separate step field records the furthest step reached and decides which selections count toward
 * the price totals. Totals cover only selected items the player doesn't already own and are priced
 * through StoreProxy.GetGoodsPriceEx. CreateRoomBtnHandler checks the player's GCoin and money
 * before asking WaitingRoomManager to create the room.
 */
using UnityEngine;
using System.Collections.Generic;
using RALSAVO;

public class CreateWeddingRoomPanel : BaseDialogPanel, ICreateRoomProxy
{
    private CreateRoomProxy proxy;

    public StackView stackView;

    public UIToggle tab1;
    public UIToggle tab2;
    public UIToggle tab3;

    public SelectList step1List;
    public SelectList step2List;
    public SelectList step3List;

    public UILabel TotalMoneyLabel;
    public UILabel TotalScoreLabel;
    public UILabel TotalGoinLabel;

    /// <summary>
    /// Furthest step reached so far. It only grows, and CalculationTotalPrice counts lists 1..step.
    /// </summary>
    int step = 1;
    /// <summary>
    /// Step currently shown in the stack view, which drives the tab highlights.
    /// </summary>
    int currentStep = 1;

    protected override void Awake()
    {
        base.Awake();
        proxy = gameObject.AddComponent<CreateRoomProxy>();
    }

    void Start()
    {
        step1List.OnItemRender += Step1ListRenderHandler;
        step2List.OnItemRender += Step2ListRenderHandler;
        step3List.OnItemRender += Step3ListRenderHandler;

        // Any change of selection in any list recomputes the three totals.
        EventDelegate.Add(step1List.OnSelectedChange, CalculationTotalPrice);
        EventDelegate.Add(step2List.OnSelectedChange, CalculationTotalPrice);
        EventDelegate.Add(step3List.OnSelectedChange, CalculationTotalPrice);

        WeddingItemReader.TInfo[] step1Items = Singleton<WeddingItemReader>.instance.GetItems(WeddingItemReader.WeddingKind.WEDDING_KIND_NORMAL, 1);//步骤1，场景
        foreach (var it in step1Items)
        {
            GoodsData goods = Singleton<GoodsReader>.instance.GetItem(it.itemId);
            if (goods == null)
                continue;
            step1List.AddItem(it);
        }
        step1List.SelectedIndex = 0;

        WeddingItemReader.TInfo[] step2Items = Singleton<WeddingItemReader>.instance.GetItems(WeddingItemReader.WeddingKind.WEDDING_KIND_NORMAL, 2);
        foreach (var it in step2Items)
        {
            GoodsData goods = Singleton<GoodsReader>.instance.GetItem(it.itemId);
            if (goods == null)
                continue;
            step2List.AddItem(it);
        }
        step2List.SelectedIndex = 0;

        WeddingItemReader.TInfo[] step3Items = Singleton<WeddingItemReader>.instance.GetItems(WeddingItemReader.WeddingKind.WEDDING_KIND_NORMAL, 3);
        foreach (var it in step3Items)
        {
            GoodsData goods = Singleton<GoodsReader>.instance.GetItem(it.itemId);
            if (goods == null)
                continue;
            step3List.AddItem(it);
        }
        step3List.SelectedIndex = 0;

        // step is still 1 here, so the first totals include only the step 1 selection.
        CalculationTotalPrice();

        checkTab();
    }

    public void NextStep()
    {
        stackView.NextView();
        ++currentStep;
        checkTab();
        // step keeps its maximum. After two NextStep calls and one PreStep, currentStep is 2 but
        // step stays 3, so the step 3 item is still priced.
        if (currentStep >= step)
        {
            step = currentStep;
        }
        // Recomputed because step may have just grown to include another list.
        CalculationTotalPrice();
    }

    /// <summary>
    /// Builds a map of item id to quantity 1 for each counted selection that isn't owned, and
    /// prices it by currency. If step is 2 and the scene item is owned, only the step 2 item ends
    /// up in the map.
    /// </summary>
    void CalculationTotalPrice()
    {
        WeddingItemReader.TInfo it;
        var goodsIDs = new Dictionary<uint, uint>();
        if (step >= 1)
        {
            it = (WeddingItemReader.TInfo)step1List.SelectedData;
            if (it != null)
            {
                // An item counts as owned if the suit count is positive or HaveItemsInParams
                // reports it. Owned items add nothing to the total.
                bool husItem = Singleton<ItemProxy>.instance.GetItemCountBySuit(it.itemId) > 0 ||
                   Singleton<ItemProxy>.instance.HaveItemsInParams(it.itemId);
                if (!husItem)
                {
                    goodsIDs.Add(it.itemId, 1);
                }
            }
        }
        if (step >= 2)
        {
            it = (WeddingItemReader.TInfo)step2List.SelectedData;
            if (it != null)
            {
                bool husItem = Singleton<ItemProxy>.instance.GetItemCountBySuit(it.itemId) > 0 ||
                   Singleton<ItemProxy>.instance.HaveItemsInParams(it.itemId);
                if (!husItem)
                {
                    goodsIDs.Add(it.itemId, 1);
                }
            }

        }
        if (step >= 3)
        {
            it = (WeddingItemReader.TInfo)step3List.SelectedData;
            if (it != null)
            {
                bool husItem = Singleton<ItemProxy>.instance.GetItemCountBySuit(it.itemId) > 0 ||
                   Singleton<ItemProxy>.instance.HaveItemsInParams(it.itemId);
                if (!husItem)
                {
                    goodsIDs.Add(it.itemId, 1);
                }
            }
        }

        int cash = 0;
        int score = 0;
        int gCoin = 0;

        var goodsPrices = StoreProxy.GetGoodsPriceEx(goodsIDs);

        // A currency missing from the price result leaves its value at 0, so its label shows 0.
        goodsPrices.TryGetValue(AssetType.ASSET_CASH, out cash);
        goodsPrices.TryGetValue(AssetType.ASSET_SCORE, out score);
        goodsPrices.TryGetValue(AssetType.ASSET_GCOIN, out gCoin);

        TotalMoneyLabel.text = cash.ToString();
        TotalScoreLabel.text = score.ToString();
        TotalGoinLabel.text = gCoin.ToString();
    }

    /// <summary>
    /// Does not recompute totals, since step is unchanged and the same lists are still counted.
    /// </summary>
    public void PreStep()
    {
        stackView.PreView();
        --currentStep;
        checkTab();
    }

    /// <summary>
    /// Tabs fill in cumulatively, with tab N on when currentStep is at least N. Values outside 1 to
    /// 3 leave the tabs as they were.
    /// </summary>
    private void checkTab()
    {
        switch (currentStep)
        {
            case 1:
                tab1.Set(true);
                tab2.Set(false);
                tab3.Set(false);
                break;
            case 2:
                tab1.Set(true);
                tab2.Set(true);
                tab3.Set(false);
                break;
            case 3:
                tab1.Set(true);
                tab2.Set(true);
                tab3.Set(true);
                break;
        }
    }

    void Step1ListRenderHandler(GameObject go, object obj)
    {
        ListRenderHandler(go, obj);
        WeddingItemReader.TInfo info = (WeddingItemReader.TInfo)obj;
    }

    /// <summary>
    /// Shared row renderer for all three lists. It fills the description, then sets up icon and
    /// tooltip data according to the item's step, then the name, icon, price and background. For
    /// step 3 the early return below skips everything after it when the item isn't found.
    /// </summary>
    private void ListRenderHandler(GameObject go, object obj)
    {
        WeddingItemReader.TInfo info = (WeddingItemReader.TInfo)obj;
        ItemData itemData = Singleton<ItemReader>.instance.GetItem(info.itemId);
        GoodsData goods = Singleton<GoodsReader>.instance.GetItem(info.itemId);

        UILabel descLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "DescLabel");
        descLabel.text = itemData.Desc;
        UITexture icon = GameUtils.GetComponentInChildrenByName<UITexture>(go, "Icon");

        int itemId = (int)info.itemId;

        string path = StoreProxy.GetItemIconPath(itemData);


        // Step 1 rows use the stage image rather than the item icon and show a hover tooltip. The
        // row's info is stored as the listener parameter for ShowToolTipsHandler.
        if (info.key.step == 1)
        {
            path = Singleton<WeddingItemReader>.instance.GetStagePath(info.itemId);
            UIEventListener.Get(go).onTooltip = ShowToolTipsHandler;
            UIEventListener.Get(go).parameter = info;
        }
        else if (info.key.step == 2)
        {
            // tip
            ItemTipsBridge.Get(go).m_AvatarView = true;
            // The item id is stored on the row for the item tips view.
            UserData.Get(go).obj = itemData.Id;
            ItemTipsBridge.Get(go).m_NormalView = false;

        }
        else
        {
            

            ItemTipsBridge.Get(go).m_AvatarView = true;
            ItemTipsBridge.Get(go).m_NormalView = false;

            ItemData itemData1 = Singleton<ItemReader>.instance.GetItem(itemData.Id);//找出道具
            if (itemData1 == null)
            {
                return;
            }
            // Picks the first child item in paramss whose Gender bits overlap the player's
            // RoleGender and stores its id for the tips view. If none matches, nothing is stored.
            foreach (var it in itemData1.paramss) //看看下面还有什么子道具
            {
                ItemData itemData2 = Singleton<ItemReader>.instance.GetItem(it.Key); //找出子道具
                if (itemData2 == null)
                {
                    continue;
                }
                if ((itemData2.Gender & SingletonMonoBehaviour<RoleManager>.instance.RoleGender) == 0)
                {
                    continue;
                }
                UserData.Get(go).obj = itemData2.Id;
                itemId = (int)itemData2.Id;
                break;

            }
            

        }

        // for name
        UILabel nameLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "NameLabel");
        nameLabel.text = itemData.Name;

        UISetUITexturePath.Get(((Component)icon).gameObject).SetPath(path, true);

        // for price
        SetPrice(go, goods);

        {
            UITexture sprite = go.GetComponent<UITexture>() as UITexture;
            // Background depends on the entry's type; for example, type 2 gives
            // "Icon/wedding/item_bg2".
            string str = string.Format("Icon/wedding/item_bg{0}", info.key.type);
            UISetUITexturePath.Get(((Component)sprite).gameObject).SetPath(str, true);
        }
    }

    void ShowToolTipsHandler(GameObject go, bool show)
    {
        if (show)
        {
            // Reads the entry stored on the row by ListRenderHandler for step 1 items.
            WeddingItemReader.TInfo info = (WeddingItemReader.TInfo)UIEventListener.Get(go).parameter;
            ItemData itemData = Singleton<ItemReader>.instance.GetItem(info.itemId);
            if (itemData != null)
            {
                string desc = itemData.Desc;
                SingletonMonoBehaviour<TooltipsManager>.instance.Show(desc);
            }
        }
        else
        {
            SingletonMonoBehaviour<TooltipsManager>.instance.Hide();
        }
    }

    /// <summary>
    /// Chooses one of three price displays. Owned items show the "have_owned" text with no currency
    /// icon. Money goods show the money price plus a rate badge. Everything else shows the GCoin
    /// price. The price table is then repositioned to fit whichever children stayed visible.
    /// </summary>
    void SetPrice(GameObject go, GoodsData goods)
    {
        UISprite priceIcon = GameUtils.GetComponentInChildrenByName<UISprite>(go, "PriceIcon");
        priceIcon.gameObject.SetActive(true);
        UILabel priceLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "PriceLabel");
        UISprite priceIcon2 = GameUtils.GetComponentInChildrenByName<UISprite>(go, "PriceIcon2");
        UILabel priceLabel2 = GameUtils.GetComponentInChildrenByName<UILabel>(go, "PriceLabel2");


        UITable priceTable = GameUtils.GetComponentInChildrenByName<UITable>(go, "price");

        bool husItem = Singleton<ItemProxy>.instance.GetItemCountBySuit(goods.item.Id) > 0 ||
                   Singleton<ItemProxy>.instance.HaveItemsInParams(goods.item.Id);
        if (husItem)
        {
            priceIcon.enabled = false;
            priceLabel.text = string.Format("{0}", Singleton<StringTableReader>.instance.GetItem("have_owned"));
            if (priceIcon2 != null)
            {
                priceIcon2.gameObject.SetActive(false);
            }
        }
        else if (goods.isMoney)
        {
            priceIcon.spriteName = "money";
            priceLabel.text = goods.defaultPrice.money.ToString();
            if (priceLabel2 != null && priceIcon2 != null)
            {
                int rate = StoreProxy.GetMoneyGoodsRate(goods);
                // The badge appears only for a positive rate other than 100. For example, a rate
                // of 80 shows "80%", while 100 or 0 hides it.
                priceIcon2.gameObject.SetActive(rate != 100 && rate > 0);
                if (rate != 100 && rate > 0)
                {
                    priceLabel2.text = string.Format("{0}%", rate);
                }
            }
        }
        else
        {
            priceIcon.spriteName = "goin";
            priceLabel.text = goods.defaultPrice.gCoin.ToString();
            if (priceIcon2 != null)
            {
                priceIcon2.gameObject.SetActive(false);
            }
        }

        if (priceTable != null)
        {
            priceTable.Reposition();
        }
    }

    void Step2ListRenderHandler(GameObject go, object obj)
    {
        ListRenderHandler(go, obj);
    }

    void Step3ListRenderHandler(GameObject go, object obj)
    {
        ListRenderHandler(go, obj);
    }

    /// <summary>
    /// Unlike the shown total, every selected item is sent and checked here, whatever step has been
    /// reached; owned items are sent but not priced in the check.
    /// </summary>
    public void CreateRoomBtnHandler()
    {
        List<int> goodsIDs = new List<int>();

        if (step1List.SelectedData != null)
        {
            goodsIDs.Add((int)(((WeddingItemReader.TInfo)step1List.SelectedData).itemId));
        }
        if (step2List.SelectedData != null)
        {
            goodsIDs.Add((int)(((WeddingItemReader.TInfo)step2List.SelectedData).itemId));
        }
        if (step3List.SelectedData != null)
        {
            goodsIDs.Add((int)(((WeddingItemReader.TInfo)step3List.SelectedData).itemId));
        }

        var info = new Dictionary<uint, uint>();
        foreach (var it in goodsIDs)
        {
            if (Singleton<ItemProxy>.instance.GetItemCountBySuit((uint)it) > 0 ||
                Singleton<ItemProxy>.instance.HaveItemsInParams((uint)it))
            {
                continue;
            }
            info.Add((uint)it, 1);
        }
        // Gives up silently if no price result comes back.
        var goodsPrices = StoreProxy.GetGoodsPriceEx(info);
        if (goodsPrices == null)
        {
            return;
        }

        int gCoin = 0;
        goodsPrices.TryGetValue(AssetType.ASSET_GCOIN, out gCoin);
        // GCoin is checked before money, so only the first shortage found is reported.
        if (SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.GCoin < gCoin)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("coin_not_enough"));
            return;
        }


        int cash = 0;
        goodsPrices.TryGetValue(AssetType.ASSET_CASH, out cash);
        if (SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.Money < cash)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("Money") + Singleton<StringTableReader>.instance.GetItem("not_enough"));
            return;
        }

        // Sends the full list of selected ids, including owned ones.
        SingletonMonoBehaviour<WaitingRoomManager>.instance.CreateWeddingRoom(goodsIDs);
    }
}
