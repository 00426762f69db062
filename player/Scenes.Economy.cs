// The start's part of Unity's assets: the prefabs of the store, the bag, try-on, pay, activities,
// sign-in and gift codes (a part of Scenes).
using UnityEngine;

public static partial class Scenes
{
    static void RegisterEconomyPanels()
    {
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
        // The try-on panel: its try-on count.
        LayOut<AvatarStylePanel>(go => Add<UILabel>(go, "style/grade/save/count"));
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
