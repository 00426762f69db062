// The start's part of Unity's assets: the prefabs of the store, the bag, try-on, pay, activities,
// sign-in and gift codes (a part of Scenes).
using UnityEngine;

public static partial class Scenes
{
    static void RegisterEconomyPanels()
    {
        // The clothes' art that the item table names (Avatar/ + the model, which is the icon's
        // name), installed with the package (no bundle is built).
        foreach (string cloth in new[] { "icon_10101", "icon_10102", "icon_10201", "icon_10301" })
            s_packageFiles.Add(new VersionFileData { file = PathSetting.ConvertToAssetBundleName(PathSetting.AvatarPath + cloth), fileLocalType = FileLocationType.StreamingAssets });
        // The store lobby: a button a store under its root, named 1.. in StoreType's order.
        LayOut<StoreLobbyPanel>(go =>
        {
            GameObject root = go.GetComponent<StoreLobbyPanel>().m_StoreRoot;
            for (int i = 1; i <= (int)StoreType.Total; i++)
                Add<UIButton>(root, i.ToString());
            TopMenu(go, "TopMenu");
        });
        // The store: its group tabs, goods and filter rows, the cart and pay buttons with their
        // counts, the scroll bar, the function buttons and the top bar.
        LayOut<StorePanel>(go =>
        {
            StorePanel panel = go.GetComponent<StorePanel>();
            Place(go, "m_TopTypeToggle", "store/goods/bg/toptype/type");
            for (int i = 1; i <= (int)StoreGroupType.Total; i++)
                Add<UIToggle>(go, "store/goods/bg/toptype/type/" + i);
            GoodsRow(panel.m_GoodsPrefab);
            Row<ItemFilterItem>(panel.m_FilterPrefab);
            panel.m_TypeFilterPoolCount = 12;
            Add<UIScrollBar>(go, "store/goods/bar");
            Child(go, "store/animation");
            Add<UIButton>(go, "store/reset", "store/search", "store/shopcart", "store/pay");
            Add<UILabel>(go, "store/shopcart/count", "store/pay/count");
            TopMenuTigger bar = TopMenu(go, "TopMenu");
            bar.asset1 = RALSAVO.AssetType.AT_GCoin;
            bar.asset3 = RALSAVO.AssetType.AT_STAMINA;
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
