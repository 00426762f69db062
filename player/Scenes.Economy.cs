// The start's part of Unity's assets: the prefabs of the store, the bag, try-on, pay, activities,
// sign-in and gift codes (a part of Scenes).
using UnityEngine;

public static partial class Scenes
{
    static void RegisterEconomyPanels()
    {
        // The clothes' art that the item table names (Avatar/ + the model, which is the icon's
        // name), installed with the package (no bundle is built).
        foreach (string cloth in new[] { "icon_10101", "icon_10102", "icon_10201", "icon_10301", "icon_10401" })
            s_packageFiles.Add(new VersionFileData { file = PathSetting.ConvertToAssetBundleName(PathSetting.AvatarPath + cloth), fileLocalType = FileLocationType.StreamingAssets });
        // The store lobby: a button a store under its root, named 1.. in StoreType's order, and the
        // top bar, whose quick button opens the bag.
        LayOut<StoreLobbyPanel>(go =>
        {
            GameObject root = go.GetComponent<StoreLobbyPanel>().m_StoreRoot;
            for (int i = 1; i <= (int)StoreType.Total; i++)
                Add<UIButton>(root, i.ToString());
            TopMenu(go, "TopMenu").quickBtnType = TopMenuTigger.QuickBtnType.Bag;
        });
        // The store: its group tabs, goods and filter rows, the cart and pay buttons (the pay
        // button its m_PayRoot) with their counts, the scroll bar (its bar sprite; a change of its
        // value runs BarValueChanged), the function buttons and the top bar (its quick button the bag).
        LayOut<StorePanel>(go =>
        {
            StorePanel panel = go.GetComponent<StorePanel>();
            Place(go, "m_TopTypeToggle", "store/goods/bg/toptype/type");
            for (int i = 1; i <= (int)StoreGroupType.Total; i++)
                Add<UIToggle>(go, "store/goods/bg/toptype/type/" + i);
            GoodsRow(panel.m_GoodsPrefab);
            Row<ItemFilterItem>(panel.m_FilterPrefab);
            panel.m_TypeFilterPoolCount = 12;
            UIScrollBar goodsBar = Add<UIScrollBar>(go, "store/goods/bar");
            goodsBar.foregroundWidget = Add<UISprite>(goodsBar.gameObject, "Foreground");
            goodsBar.onChange.Add(new EventDelegate(panel, "BarValueChanged"));
            Child(go, "store/animation");
            Place(go, "m_PayRoot", "store/pay");
            Add<UIButton>(go, "store/reset", "store/search", "store/shopcart", "store/pay");
            Add<UILabel>(go, "store/shopcart/count", "store/pay/count");
            TopMenuTigger bar = TopMenu(go, "TopMenu");
            bar.asset1 = RALSAVO.AssetType.AT_GCoin;
            bar.asset3 = RALSAVO.AssetType.AT_STAMINA;
            bar.quickBtnType = TopMenuTigger.QuickBtnType.Bag;
        });
        // The special stores: the goods row, the sort, store-type, reset and search buttons (each
        // with its sprite and label), the settle button and count, and the top bar.
        LayOut<StoreSpecPanel>(go =>
        {
            GoodsRow(go.GetComponent<StoreSpecPanel>().m_GoodsPrefab);
            foreach (string button in new[] { "itemtype", "storetype" })
            {
                Add<UISprite>(go, "store/function/" + button + "/Sprite");
                Add<UILabel>(go, "store/function/" + button + "/Label");
            }
            Add<UIButton>(go, "store/function/reset", "store/function/search", "store/settle");
            Add<UILabel>(go, "store/settle/count");
            TopMenu(go, "m_TopMenu");
        });
        // The sort list: a row an ItemFilterType (sprite and label) and the exit button.
        LayOut<AvatarSortPanel>(go =>
        {
            Add<UIButton>(go, "root/exit");
            for (int i = 1; i <= 13; i++)
            {
                Add<UISprite>(go, "root/table/grid/" + i + "/Sprite");
                Add<UILabel>(go, "root/table/grid/" + i + "/Label");
            }
        });
        // The quick buy: exit, buy and vow buttons, four quantities, the goods' name, price and
        // icon.
        LayOut<BuyPanel>(go =>
        {
            Add<UIButton>(go, "bg/exit", "bg/bottom/buy", "bg/bottom/vow");
            for (int i = 1; i <= 4; i++)
                Add<UIButton>(go, "bg/goods/grid/quantity" + i);
            Add<UILabel>(go, "bg/goods/name", "bg/goods/moneyvalue");
            Add<UISprite>(go, "bg/goods/moneytype");
            Add<UITexture>(go, "bg/goods/icon");
        });
        // The bag slots' buy: its three options (the toggle's buttons) and the chosen slot's text,
        // price, icon and rarity.
        LayOut<BuyBagPanel>(go =>
        {
            Place(go, "m_BagToggle", "root/itemroot/option");
            Add<UIGrayWidget>(go, "root/itemroot/option/1", "root/itemroot/option/2", "root/itemroot/option/3");
            Add<UILabel>(go, "root/itemroot/desc", "root/itemroot/moneyvalue");
            Add<UISprite>(go, "root/itemroot/moneytype", "root/itemroot/rarity");
            Add<UITexture>(go, "root/itemroot/icon");
        });
        // Refining: the level-up and rank-up pages with their six attribute rows, the rank-up's
        // four materials, the two tabs, the close button.
        LayOut<RefinePanel>(go =>
        {
            RefinePanel panel = go.GetComponent<RefinePanel>();
            Bind(panel.levelUpPage);
            Bind(panel.rankUpPage);
            foreach (Component page in new Component[] { panel.levelUpPage, panel.rankUpPage })
                for (int i = 1; i <= 6; i++)
                    Add<UILabel>(page.gameObject, "tipsarea/attr/" + i + "/desc", "tipsarea/attr/" + i + "/current", "tipsarea/attr/" + i + "/next");
            for (int i = 1; i <= 4; i++)
            {
                Add<UITexture>(panel.rankUpPage.gameObject, "itemarea/material/" + i + "/icon");
                Add<UISprite>(panel.rankUpPage.gameObject, "itemarea/material/" + i + "/rarity", "itemarea/material/" + i + "/clip");
                Add<UILabel>(panel.rankUpPage.gameObject, "itemarea/material/" + i + "/count");
            }
            Child(panel.m_Tabs.gameObject, "levelup");
            Child(panel.m_Tabs.gameObject, "rankup");
            OnClick(go, "CloseBtn", panel, "Close");
        });
        // Breaking down or selling clothes: the decompose and sell tabs, the material slots (the
        // template the first of them, in their list).
        LayOut<DestroyItemExPanel>(go =>
        {
            DestroyItemExPanel panel = go.GetComponent<DestroyItemExPanel>();
            Child(panel.m_DestroyToggle.gameObject, "decom");
            Child(panel.m_DestroyToggle.gameObject, "sell");
            Place(go, "m_MaterialPrefab", "m_MaterialList/m_MaterialPrefab");
            Add<UISprite>(panel.m_MaterialPrefab, "rarity");
            Add<UITexture>(panel.m_MaterialPrefab, "icon");
            Add<UILabel>(panel.m_MaterialPrefab, "count");
        });
        // The item tips: its one to three menu buttons (button_N_K, the K-th of N) with their
        // labels, two price slots and the box contents' row.
        LayOut<ItemTipsPanel>(go =>
        {
            ItemTipsPanel panel = go.GetComponent<ItemTipsPanel>();
            for (int n = 1; n <= 3; n++)
                for (int k = 1; k <= n; k++)
                    Add<UILabel>(go, "root/itemarea/button/button_" + n + "_" + k + "/Label");
            panel.m_MoneySprites = new[] { Add<UISprite>(go, "root/itemarea/price/money1"), Add<UISprite>(go, "root/itemarea/price/money2") };
            panel.m_MoneyValues = new[] { Add<UILabel>(go, "root/itemarea/price/value1"), Add<UILabel>(go, "root/itemarea/price/value2") };
            Row<BoxItem>(panel.m_BoxItemPrefab);
            panel.m_BoxPoolsCount = 4;
        });
        // The store's cart, the pay list and the ask-for request: a row a goods, the price slots.
        LayOut<CartPanel>(go =>
        {
            CartRow(go.GetComponent<CartPanel>().m_GoodsPrefab);
            PriceSlots(go, "bottom/price", 2);
        });
        LayOut<AskForPanel>(go =>
        {
            AskForPanel panel = go.GetComponent<AskForPanel>();
            CartRow(panel.m_GoodsPrefab);
            panel.ms_PoolsCount = 5;
        });
        LayOut<PayGoodsPanel>(go =>
        {
            PayGoodsPanel panel = go.GetComponent<PayGoodsPanel>();
            CartRow(panel.m_GoodsPrefab);
            panel.ms_PoolsCount = 5;
            PriceSlots(go, "bottom/price", 2);
        });
        // The stamina (and energy) buy: its buy and use buttons, the owned count, the item's
        // border and icon, the close button and its labels, all found under root.
        LayOut<PhysicalBuyPanel>(go =>
        {
            Add<UIButton>(go, "root/buyBtn", "root/useBtn", "root/Close");
            Add<UILabel>(go, "root/ownCount", "root/addNum", "root/buyType", "root/Desc", "root/buyCount", "root/buyBtn/LabelCount");
            Add<UISprite>(go, "root/border");
            Add<UITexture>(go, "root/border/Texture");
        });
        // The game-coin buy's confirmation: the money it takes, the coins it gives, its title and
        // its three buttons, under root.
        LayOut<BuyGCoinConfirmPanel>(go =>
        {
            Add<UILabel>(go, "root/NeedMoney", "root/GetGCoin", "root/titleLabel");
            Add<UIButton>(go, "root/Close", "root/OKBtn", "root/CancelBtn");
        });
        // The bag: its group tabs, the item, filter and beauty rows, a slot per cloth part, the
        // quick attributes and the top bar.
        LayOut<BagPanel>(go =>
        {
            BagPanel panel = go.GetComponent<BagPanel>();
            Place(go, "m_TopTypeToggle", "bag/goods/bg/toptype/type");
            for (int i = 1; i <= (int)BagGroupType.Total; i++)
                Add<UIToggle>(go, "bag/goods/bg/toptype/type/" + i);
            Row<ItemItem>(panel.m_ItemPrefab).go = panel.m_ItemPrefab;
            Row<ItemFilterItem>(panel.m_FilterPrefab);
            panel.m_TypeFilterPoolCount = 12;
            Row<WearInfoItem>(panel.m_BeautyPrefab);
            panel.m_BeautyPoolCount = 8;
            for (int i = 1; i <= (int)WearAvatarSlot.Body + 1; i++)
                Bind(Add<WearInfoItem>(go, "bag/wearing/cloth/bk/" + i));
            panel.m_QuickAttrPrefab = QuickAttr(panel.m_QuickAttrPrefab);
            TopMenu(go, "TopMenu");
        });
        // The sell box: the item's name, prices, icon and rarity under root/itemarea/itemroot.
        LayOut<DestroyItemPanel>(go =>
        {
            Add<UILabel>(go, "root/itemarea/itemroot/name", "root/itemarea/itemroot/moneyvalue", "root/itemarea/itemroot/moneyvalue2");
            Add<UISprite>(go, "root/itemarea/itemroot/moneytype", "root/itemarea/itemroot/moneytype2", "root/itemarea/itemroot/rarity");
            Add<UITexture>(go, "root/itemarea/itemroot/icon");
        });
        // The first pay: the player shown wearing its prizes, a row a prize in the grid (name,
        // count, icon), the pay and close buttons.
        LayOut<FirstPayPanel>(go =>
        {
            FirstPayPanel panel = go.GetComponent<FirstPayPanel>();
            Add<UIShow3D>(go, "AvatarShow/Root");
            Add<UILabel>(panel.m_FirstPrefab, "name", "count");
            Add<UITexture>(panel.m_FirstPrefab, "icon");
            OnClick(go, "CloseBtn", panel, "Close");
        });
        // The pay list: a row a recharge (PayItem), six rows in the list, and the close button.
        LayOut<PayPanel>(go =>
        {
            PayPanel panel = go.GetComponent<PayPanel>();
            Bind(panel.ContentItemView);
            panel.ContentItemView.Viewer.itemCount = 6;
            Row<PayItem>(panel.ContentItemView.ChildPrefab);
            OnClick(go, "CloseBtn", panel, "Close");
        });
        // The VIP panel's close button.
        LayOut<VipPanel>(go => OnClick(go, "CloseBtn", go.GetComponent<VipPanel>(), "Close"));
        // The activity panel: five activity rows (button, icon, name, tip) in its list and its close
        // button.
        LayOut<ActivityPanel>(go =>
        {
            ActivityPanel panel = go.GetComponent<ActivityPanel>();
            for (int i = 0; i < 5; i++)
            {
                GameObject row = Child(panel.m_ActivityList.gameObject, i.ToString());
                row.AddComponent<UIButton>();
                Add<UITexture>(row, "icon");
                Add<UILabel>(row, "value");
                Child(row, "tip");
            }
            OnClick(go, "CloseBtn", panel, "Close");
        });
        // An activity's gift page: three rows of its sub-activities in the list.
        LayOut<ActGiftPanel>(go =>
        {
            for (int i = 0; i < 3; i++)
                ActRow(Child(go.GetComponent<ActGiftPanel>().m_activesList.gameObject, i.ToString()));
        });
        // The other activity pages: their rows (ActRow) and widgets found by path.
        PanelClass<LevelGift>(UIPath.LevelGift_prefabNameActive);
        LayOut<LevelGift>(go => ActRows(Place(go, "m_activesList", "panel/Scroll View/Grid"), "", 4));
        LayOut<InvGiftPanel>(go => ActRows(Place(go, "m_activesList", "panel/Scroll View/Grid"), "", 4));
        LayOut<ShareGift>(go => ActRows(Place(go, "m_activesList", "Scroll View/Grid"), "", 4));
        LayOut<GuildDonatActPanel>(go =>
        {
            foreach (GameObject row in ActRows(Place(go, "m_activesList", "panel/Scroll View/Grid"), "", 5))
            {
                Add<UITexture>(row, "Texture");
                Add<UISprite>(row, "RankIcon");
                Add<UILabel>(row, "RankNum");
            }
        });
        LayOut<MoneyRankActPanel>(go =>
        {
            for (int i = 0; i < 4; i++)
            {
                GameObject row = Child(go.GetComponent<MoneyRankActPanel>().m_Childroot, i.ToString());
                Add<UITexture>(row, "Texture");
                Add<UISprite>(row, "RankIcon");
                Add<UILabel>(row, "RankNum", "name", "limit", "pro");
                Add<UIWrapContentEx>(row, "Scroll View/Grid");
                for (int cell = 0; cell < 6; cell++)
                {
                    Add<UILabel>(row, "Scroll View/Grid/" + cell + "/num");
                    Add<UITexture>(row, "Scroll View/Grid/" + cell + "/iconsmall");
                }
            }
        });
        LayOut<InvBindPanel>(go =>
        {
            for (int i = 0; i < 8; i++)
            {
                GameObject row = Child(go.GetComponent<InvBindPanel>().m_activesList.gameObject, i.ToString());
                Add<UILabel>(row, "name", "ttl");
                Add<UITexture>(row, "Texture");
                Child(row, "btn");
            }
        });
        LayOut<GiftInfoPanel>(go => PrizeBox(go, "root/GameObject"));
        LayOut<WishingStarpanel>(go =>
        {
            for (int i = 0; i < 15; i++)
            {
                Add<UIButton>(go, "list/" + i);
                Child(go, "list/" + i + "/fx_Wishing");
            }
            Add<UILabel>(go.GetComponent<WishingStarpanel>().Receive, "value");
        });
        LayOut<PowerGift>(go =>
        {
            Add<UIButton>(go, "panel/receive");
            Add<UILabel>(go, "panel/power/Label");
        });
        LayOut<CardGift>(go =>
        {
            Add<UILabel>(go, "panel/bmleftdesc", "panel/bmrightdesc", "panel/icon1Texture/Label", "panel/icon2Texture/Label", "panel/leftbtn/receive", "panel/rightbtn/receive");
            Add<UIButton>(go, "panel/leftbtn", "panel/rightbtn");
        });
        LayOut<OpenGift>(go =>
        {
            ActRow(Child(go, "panel/item")).SetActive(false);
            Add<UILabel>(go, "panel/buybg/num", "panel/ttl", "panel/188/desc", "panel/189/desc", "panel/buybtn/Label");
            Add<UIButton>(go, "panel/buybtn");
            Add<UITexture>(go, "panel/188", "panel/189");
            Child(go, "panel/Scroll View/Grid");
            Add<SimpleToggle>(go, "panel/tab");
            Child(go, "panel/tab/allbtn");
            Child(go, "panel/tab/openbtn");
        });
        LayOut<RandGift>(go =>
        {
            Child(go, "panel/zuan/select");
            for (int i = 0; i < 10; i++)
                Child(go, "panel/zuan/" + i);
            Add<UIButton>(go, "panel/btn");
            Add<UILabel>(go, "panel/num", "panel/expend/num", "panel/highest/num", "panel/btn/last/num", "panel/time/lbl");
        });
        LayOut<TigerGift>(go =>
        {
            for (int reel = 1; reel <= 3; reel++)
            {
                Add<TweenPosition>(go, "Scroll View/" + reel);
                for (int i = 0; i < 4; i++)
                {
                    Add<UISprite>(go, "Scroll View/" + reel + "/" + i);
                    Add<UILabel>(go, "Scroll View/" + reel + "/" + i + "/Label");
                }
            }
            Child(go, "bg/btn1");
            Child(go, "bg/btn2");
            Add<UIButton>(go, "bg/btn");
            Add<UISprite>(go, "text/Sprite");
            Add<UILabel>(go, "text/num", "text/count");
        });
        // The seven-day carnival: a button a day (with its sign mark) and the effect copied onto
        // each, the level-gift page it holds.
        LayOut<ActiveHappy7DayPanel>(go =>
        {
            ActiveHappy7DayPanel panel = go.GetComponent<ActiveHappy7DayPanel>();
            for (int i = 1; i <= 7; i++)
            {
                Add<UIButton>(panel.m_ActivityList.gameObject, i.ToString());
                Add<UISprite>(panel.m_ActivityList.gameObject, i + "/sign_bu");
            }
            panel.m_Effect.AddComponent<RenderQueueControl>();
            panel.m_Effect.SetActive(false);
            panel.GiftGameObj.AddComponent<LevelGift>();
            Bind(panel.GiftGameObj.GetComponent<LevelGift>());
            ActRows(panel.GiftGameObj, "panel/Scroll View/Grid", 4);
            panel.GiftGameObj.SetActive(false);
        });
        LayOut<SeeGiftView>(go =>
        {
            Child(go, "root/Scroll View/item");
            Child(go, "root/Scroll View2/item");
            Add<UIButton>(go, "root/bg/Sprite");
        });
        // The invitation to a friend's room: the friend row template, its list and the buttons.
        LayOut<InviteForAsk>(go =>
        {
            GameObject row = Child(go, "panel/Scroll View/item");
            Add<UILabel>(row, "ask", "level", "name", "state");
            Add<UISprite>(row, "sex");
            Add<UITexture>(row, "Texture");
            row.SetActive(false);
            Child(go, "panel/Scroll View/Grid");
            Add<UIButton>(go, "panel/bg/btnStart", "panel/bg/btnclose");
            Add<UIButton>(go.GetComponent<InviteForAsk>().btnCanel);
        });
        // The cumulative log-in: seven day buttons (label, the got mark "1", the effect copied
        // onto each), the prizes of the day, the player shown, the get button and the count.
        PanelClass<ActivityCumulativeLoginPanel>(UIPath.ActivityCumulativeLogin);
        LayOut<ActivityCumulativeLoginPanel>(go =>
        {
            for (int i = 0; i < 7; i++)
            {
                Add<UILabel>(go, "btnGrid/" + i + "/Label");
                Child(go, "btnGrid/" + i + "/1");
            }
            for (int i = 0; i < 8; i++)
            {
                Add<UILabel>(go, "Items/item_" + i + "/Label");
                Add<UITexture>(go, "Items/item_" + i + "/Texture");
            }
            Add<UIShow3D>(go, "AvatarShow/Root");
            Add<UILabel>(go, "GetBtn/Label", "LoginCount");
            go.GetComponent<ActivityCumulativeLoginPanel>().m_Effect.SetActive(false);
        });
        PanelClass<GodRaffleMng>(UIPath.GodRaffleMng);
        PanelClass<OnePayPanel>(UIPath.oneBuy);
        LayOut<OnePayPanel>(go =>
        {
            OnePayPanel panel = go.GetComponent<OnePayPanel>();
            Add<UILabel>(panel.m_Pay, "desc");
            Add<UILabel>(panel.m_FirstPrefab, "name", "count");
            Add<UITexture>(panel.m_FirstPrefab, "icon");
        });
        // The task panel: its three tabs, the main tasks' (with their row) and the daily list's
        // grids, the link task, the close button, and the daily points (RootDaily): its task rows,
        // four chests, the bar and the score.
        LayOut<DailyActivePanel>(go =>
        {
            Add<UITable>(go, "type");
            Add<UIToggle>(go, "type/tab_0", "type/tab_1", "type/tab_2");
            Add<CustomGrid>(go, "rootdaily/list/grid", "mainTask/list/grid");
            Child(go, "LinkTask");
            Add<UIButton>(go, "closebtn");
            RootDaily daily = Add<RootDaily>(go, "rootdaily");
            Bind(daily);
            for (int i = 0; i < 5; i++)
                TaskRow(Child(daily.m_activesList.gameObject, i.ToString()));
            // The main tasks' row (DailyActiveItem), the grid's first child, hidden: a task row with
            // its prize title's label.
            GameObject task = TaskRow(Child(go, "mainTask/list/grid/task"));
            task.AddComponent<DailyActiveItem>();
            Child(task, "prizeContainer/title/Label");
            task.SetActive(false);
            for (int i = 0; i < 4; i++)
            {
                GameObject treasure = Child(go, "rootdaily/treasures/treasure_" + i);
                treasure.AddComponent<UIButton>();
                treasure.AddComponent<TweenRotation>();
                Add<UILabel>(treasure, "NeedTxt");
                Child(treasure, "gou");
            }
            Add<UISlider>(go, "rootdaily/ProgressBar");
            Add<UILabel>(go, "rootdaily/CurrentScore");
        });
        // A prize's confirmation (the daily chests', the sign-in's): its title, text, get and close
        // buttons and four prize cells in its table.
        PanelClass<DailyActiveConfirmPanel>(UIPath.DailyActiveConfirmPanel);
        LayOut<DailyActiveConfirmPanel>(go =>
        {
            PrizeBox(go, "root/tabel");
            Add<UILabel>(go, "root/Label");
        });
        // The lucky draw: the coin and premium draws' item counts, their previews, the count-down
        // labels each in its own box, and the close button.
        LayOut<LuckyDrawMng>(go =>
        {
            Add<UILabel>(go, "root/gener/Label", "root/up/Label");
            Child(go, "root/bg/gen");
            Child(go, "root/bg/up");
            Place(go, "gentick", "root/gentime/gentick");
            Place(go, "uptick", "root/uptime/uptick");
            OnClick(go, "CloseBtn", go.GetComponent<LuckyDrawMng>(), "Close");
        });
        // The draw's opening chest: the single and the tenfold chest, each with its two textured
        // halves.
        LayOut<LuckyDrawGift>(go =>
        {
            LuckyDrawGift gift = go.GetComponent<LuckyDrawGift>();
            Add<MeshRenderer>(gift.one, "fx_baoxiang_02/baoxiang_rotate/baoxiang_01", "fx_baoxiang_02/baoxiang_rotate/baoxiang_02");
            Add<MeshRenderer>(gift.ten, "fx_baoxiang_01/baoxiang_rotate/baoxiang_01", "fx_baoxiang_01/baoxiang_rotate/baoxiang_02");
            gift.Effect = new GameObject[0];
        });
        // SignInPanel finds its chests and progress bar by path and its day items' parts by name.
        LayOut<SignInPanel>(go =>
        {
            SignInPanel panel = go.GetComponent<SignInPanel>();
            Add<UILabel>(panel.m_SignsPrefab, "title", "count", "vip/text", "vip/vip");
            Add<UISprite>(panel.m_SignsPrefab, "mask", "sign", "sign_bu", "vip");
            Add<UIButton>(panel.m_SignsPrefab, "bg");
            Add<UITexture>(panel.m_SignsPrefab, "icon");
            Child(panel.m_SignsPrefab, "fx");
            panel.m_SignsPrefab.SetActive(false);
            for (int i = 0; i < 4; i++)
            {
                GameObject treasure = Child(go, "root2/treasures/treasure_" + i);
                treasure.AddComponent<UIButton>();
                treasure.AddComponent<TweenRotation>();
                Add<UILabel>(treasure, "NeedTxt");
                Child(treasure, "gou");
            }
            Add<UISlider>(go, "root2/ProgressBar");
        });
        // The gift-code page: its input's label.
        PanelClass<CdkGift>(UIPath.CdkGift_prefabName);
        LayOut<CdkGift>(go => Add<UILabel>(go, "m_Declaration/Label"));
        // The try-on panel: the bag's group tabs and item rows, the store's group tabs and goods
        // rows, their filter rows, the try-on count, the quick attributes and the top bar.
        LayOut<AvatarStylePanel>(go =>
        {
            AvatarStylePanel panel = go.GetComponent<AvatarStylePanel>();
            Place(go, "m_BagGroupToggle", "style/bagroot/group/type");
            for (int i = 1; i <= (int)BagGroupType.Total; i++)
                Add<UIToggle>(go, "style/bagroot/group/type/" + i);
            Place(go, "m_StoreGroupToggle", "style/storeroot/group/type");
            Add<UIToggle>(go, "style/storeroot/group/type/1", "style/storeroot/group/type/2");
            Row<ItemItem>(panel.m_ItemPrefab).go = panel.m_ItemPrefab;
            GoodsRow(panel.m_GoodsPrefab);
            Row<ItemFilterItem>(panel.m_BagFilterPrefab);
            Row<ItemFilterItem>(panel.m_StoreFilterPrefab);
            panel.m_TypeFilterPoolCount = 12;
            Add<UILabel>(go, "style/grade/save/count");
            // The store and settings buttons (the panel's GotoStore, GotoSetting).
            OnClick(go, "style/GotoStoreBtn", panel, "GotoStore");
            OnClick(go, "style/GotoSettingBtn", panel, "GotoSetting");
            panel.m_QuickAttrPrefab = QuickAttr(panel.m_QuickAttrPrefab);
            TopMenu(go, "TopMenu");
        });
    }

    // A list's row template: a T with its own widget fields bound, hidden until its list shows a
    // copy.
    static T Row<T>(GameObject template) where T : Component
    {
        T row = template.GetComponent<T>() ?? template.AddComponent<T>();
        Bind(row);
        template.SetActive(false);
        return row;
    }

    static GameObject s_QuickAttr;

    // The quick attributes' prefab (ItemQuickAttr) that the bag and the style panel copy in place
    // of their bound child: six attribute labels ("N/state" under its attribute root) and the
    // skill rows, the first of which is the template itself, in their list.
    static GameObject QuickAttr(GameObject bound)
    {
        Object.DestroyImmediate(bound);
        return s_QuickAttr ?? (s_QuickAttr = PlayerLoop.BuildPrefab(() =>
        {
            GameObject go = new GameObject("QuickAttr");
            ItemQuickAttr attr = go.AddComponent<ItemQuickAttr>();
            Bind(attr);
            for (int i = 1; i <= 6; i++)
                Add<UILabel>(attr.m_AttrRoot, i + "/state");
            Place(go, "m_SkillPrefab", "m_SkillList/m_SkillPrefab");
            Add<UIGrayWidget>(attr.m_SkillPrefab, "icon");
            Add<UITexture>(attr.m_SkillPrefab, "icon");
            Add<UISprite>(attr.m_SkillPrefab, "rarity", "tag");
            return go;
        }));
    }

    // A goods row (GoodsItem), as the store lists them.
    static GoodsItem GoodsRow(GameObject template)
    {
        GoodsItem row = Row<GoodsItem>(template);
        row.lightEffect = null;
        return row;
    }

    // A cart row (CartPanel, PayGoodsPanel, AskForPanel): name, icon, rarity, delete, two prices,
    // the time options 0-3 with their values and the count box.
    static void CartRow(GameObject template)
    {
        Add<UILabel>(template, "name", "value1", "value2", "count/inputbk/count");
        Add<UISprite>(template, "rarity", "delete", "money1", "money2", "count/add", "count/minus", "count/inputbk");
        Add<UITexture>(template, "icon");
        Add<SimpleToggle>(template, "time");
        Add<UITable>(template, "time");
        for (int i = 0; i < 4; i++)
        {
            Add<UISprite>(template, "time/" + i);
            Add<UILabel>(template, "time/" + i + "/value");
        }
        template.SetActive(false);
    }

    // An activity's row: its description and progress, the receive button and its label (with
    // three label styles), four prize cells (icon and count) in its own wrapped list.
    static GameObject ActRow(GameObject row)
    {
        Add<UILabel>(row, "desc", "pro", "receive/receive");
        Add<UIButton>(row, "receive");
        Add<UISprite>(row, "receive");
        Add<UILabelStyles>(row, "receive/receive").styles = new[] { new UILabelStyles.Style(), new UILabelStyles.Style(), new UILabelStyles.Style() };
        Add<UIWrapContentEx>(row, "Scroll View/Grid");
        for (int cell = 0; cell < 4; cell++)
        {
            Add<UILabel>(row, "Scroll View/Grid/" + cell + "/num");
            Add<UITexture>(row, "Scroll View/Grid/" + cell + "/iconsmall");
        }
        return row;
    }

    // A task row: its title, progress, score and completion labels, the get button with its label
    // (two label styles), four prize cells (icon and count).
    static GameObject TaskRow(GameObject row)
    {
        Add<UILabel>(row, "titleTxt", "progressTxt", "prizeContainer/title/scoreTxt", "completeword", "Sprite/Label (1)", "getBtn/Label");
        Add<UISprite>(row, "getBtn");
        Add<UIButton>(row, "getBtn");
        Add<UILabelStyles>(row, "getBtn/Label").styles = new[] { new UILabelStyles.Style(), new UILabelStyles.Style() };
        for (int n = 1; n <= 4; n++)
        {
            Add<UITexture>(row, "prizeContainer/gift/Texture" + n);
            Add<UILabel>(row, "prizeContainer/gift/moneyTxt" + n);
        }
        return row;
    }

    // A prize box: its close and get buttons, its text and four prize cells (count, icon, rarity)
    // "GameObject_N" in the table at path.
    static void PrizeBox(GameObject go, string table)
    {
        Add<UIButton>(go, "root/Close", "root/GetBtn");
        Add<UILabel>(go, "root/Desc");
        Add<UITable>(go, table);
        for (int i = 0; i < 4; i++)
        {
            Add<UILabel>(go, table + "/GameObject_" + i + "/Label");
            Add<UITexture>(go, table + "/GameObject_" + i + "/Texture");
            Add<UISprite>(go, table + "/GameObject_" + i + "/Sprite");
        }
    }

    // count activity rows "0".. under the list at path.
    static GameObject[] ActRows(GameObject go, string path, int count)
    {
        GameObject list = path == "" ? go : Child(go, path);
        GameObject[] rows = new GameObject[count];
        for (int i = 0; i < count; i++)
            rows[i] = ActRow(Child(list, i.ToString()));
        return rows;
    }

    // The price slots money1/value1.. under path.
    static void PriceSlots(GameObject go, string path, int count)
    {
        for (int i = 1; i <= count; i++)
        {
            Add<UISprite>(go, path + "/money" + i);
            Add<UILabel>(go, path + "/value" + i);
        }
    }
}
