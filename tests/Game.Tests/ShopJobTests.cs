using System;
using System.Linq;
using System.Threading;
using RALSAVO;
using UnityEngine;
using Xunit;

// The way a user reaches the economy panels: from the world map, its menu buttons, the right
// menu's entries and the top bars; and the server's pushes that change the role's assets.
public static class Economy
{
    public static WorldMapPanel Map()
    {
        TestGame.LogIn();
        TestGame.RunUntil(() => TestGame.Panel<WorldMapPanel>(UIPath.WorldMapPanel) != null, "the world map panel");
        PlayerLoop.RunFrame();
        return TestGame.Panel<WorldMapPanel>(UIPath.WorldMapPanel);
    }

    // The panels that the log-in shows as hints (the sign-in panel), closed as a user closes them,
    // so that a later hint shows.
    public static void CloseHints()
    {
        SignInPanel signIn = TestGame.Panel<SignInPanel>(UIPath.SignInPanel);
        if (signIn != null && signIn.gameObject.activeInHierarchy)
        {
            TestGame.Click(signIn.close);
            Closed(UIPath.SignInPanel);
        }
    }

    public static void Click(Component panel, string path)
    {
        TestGame.Click(panel.transform.Find(path).gameObject);
    }

    // The panel at path once it is open, started and filled by its opener (a frame after Start).
    public static T Opened<T>(string path) where T : Component
    {
        TestGame.RunUntil(() => TestGame.Panel<T>(path) != null && TestGame.Panel<T>(path).gameObject.activeInHierarchy, path);
        for (int i = 0; i < 3; i++)
            PlayerLoop.RunFrame();
        return TestGame.Panel<T>(path);
    }

    public static void Closed(string path)
    {
        TestGame.RunUntil(() => !SingletonBehaviour<UIManager>.instance.IsPanelActive(path), path + " closed");
    }

    // An entry of the right menu, which the world map's Menu button opens.
    public static void RightMenu(string entry)
    {
        Click(Map(), "UI/Btns1/panel/MenuBtn");
        Click(Opened<LeftMenuPanel>(UIPath.RightMenuPanel), "root/box1/List/" + entry);
    }

    // The back button of a panel's top bar.
    public static void Back(Component panel)
    {
        TestGame.Click(GameUtils.FindGameObjectInChildrenByName(panel.gameObject, "BackBtn"));
    }

    // The server sets one of the role's assets (its asset push).
    public static void SetAsset(AssetType type, int value)
    {
        TestGame.LogIn();
        TestGame.Server.Push(new PDBUpdateRoleAssetNoti { arrAssetType = { type }, arrOldAsset = { 0 }, arrNewAsset = { value } });
        TestGame.RunUntil(() => RoleManager.instance.myPlayerData.privateInfo.GetAssetValue(type) == value, type + " set to " + value);
    }

    // The message box's button (OKBtn, CancleBtn, CloseBtn) once the box is open.
    public static void AnswerBox(string button)
    {
        Click(Opened<MessageBoxPanel>(UIPath.MessageBox), button);
        Closed(UIPath.MessageBox);
    }

    // The normal store, from the right menu's Store entry and the lobby's first store, showing the
    // group tab (1-based, StoreGroupType's order).
    public static StorePanel OpenStore(StoreGroupType group)
    {
        RightMenu("Item1/Store");
        StoreLobbyPanel lobby = Opened<StoreLobbyPanel>(UIPath.StoreLobbyPanel);
        TestGame.Click(lobby.m_StoreRoot.transform.Find("1").gameObject);
        StorePanel store = Opened<StorePanel>(UIPath.StorePanel);
        Click(store, "store/goods/bg/toptype/type/" + ((int)group + 1));
        PlayerLoop.RunFrame();
        return store;
    }

    public static void CloseStore(StorePanel store)
    {
        Back(store);
        Closed(UIPath.StorePanel);
        Back(TestGame.Panel<StoreLobbyPanel>(UIPath.StoreLobbyPanel));
        Closed(UIPath.StoreLobbyPanel);
        CloseRightMenu();
    }

    // The right menu's close button.
    public static void CloseRightMenu()
    {
        Click(TestGame.Panel<LeftMenuPanel>(UIPath.RightMenuPanel), "root/CloseBtn");
        Closed(UIPath.RightMenuPanel);
    }

    // The server's activities from now on, (ID, state) each (the state of the stand-in's own entry
    // of that ID): the server tells the client to fetch the list again, which it does.
    public static void Activities(params (int id, ActivityState state)[] activities)
    {
        TestGame.LogIn();
        TestGame.Server.AddToAnswers<ACSGetActivityInfoResp>(resp =>
        {
            foreach (var (id, state) in activities)
                resp.arrActivityInfo.Find(a => a.ID == id).State = state;
        });
        int fetched = activities[0].id;
        ActivityInfo before = Singleton<ActProxy>.instance.GetActivityInfo(fetched);
        TestGame.Server.Push(new ACSReGetActNoti());
        TestGame.RunUntil(() => Singleton<ActProxy>.instance.GetActivityInfo(fetched) != before
            && Singleton<ActProxy>.instance.GetActivityInfo(fetched).State == activities[0].state, "the activity list fetched");
    }

    // The buys the server answers from now on.
    public static Func<int> Buys()
    {
        int buys = 0;
        TestGame.Server.AddToAnswers<PDBBuyResp>(resp => Interlocked.Increment(ref buys));
        return () => Volatile.Read(ref buys);
    }
}

// The store, bag, pay and sign-in jobs, from the world map against the stand-in server.
[Collection("player loop")]
public class ShopJobTests
{
    static GoodsItem Row(StorePanel store, string name)
    {
        return store.m_GoodsList.GetComponentsInChildren<GoodsItem>().First(row => row.namex.text.StartsWith(name));
    }

    static GoodsItem Row(StorePanel store, uint id)
    {
        return store.m_GoodsList.GetComponentsInChildren<GoodsItem>().First(row => (uint)UserData.Get(row.root).obj == id);
    }

    // The store's jacket (a woman's) or shirt (a man's), 7 days for 50 money.
    static uint RoleTop()
    {
        return RoleManager.instance.myPlayerData.publicInfo.Gender == GenderPolicy.MALE ? 10201u : 10101u;
    }

    // The goods row's buy button opens its tips; the tips' buy button buys one.
    static void Buy(StorePanel store, string name)
    {
        TestGame.Click(Row(store, name).buy.gameObject);
        Economy.Click(Economy.Opened<ItemTipsPanel>(UIPath.ItemTipsPanel), "root/itemarea/button/button_3_3");
    }

    // Job 34: the item tab's gift box (30 money) is refused with 10 money (the recharge prompt,
    // whose OK opens the pay list, closed; nothing sent) and bought with 100 once the spend is
    // confirmed: the server answers the buy and the answer closes the tips.
    [Fact]
    public void StoreGoodsIsRefusedWithTooLittleMoneyAndBoughtWithEnough()
    {
        Economy.Activities((5101, ActivityState.AS_State_Close));
        Economy.SetAsset(AssetType.ASSET_MONEY, 10);
        StorePanel store = Economy.OpenStore(StoreGroupType.Item);
        Func<int> buys = Economy.Buys();
        Buy(store, "Gift box");
        Assert.Equal(StringTableReader.instance.GetItem("ShowRechangePaneldesc"), Economy.Opened<MessageBoxPanel>(UIPath.MessageBox).transform.Find("Content").GetComponent<UILabel>().text);
        Economy.AnswerBox("OKBtn");
        Economy.Click(Economy.Opened<PayPanel>(UIPath.PayPanel), "CloseBtn");
        Economy.Closed(UIPath.PayPanel);
        Assert.Equal(0, buys());

        Economy.SetAsset(AssetType.ASSET_MONEY, 100);
        Economy.Click(TestGame.Panel<ItemTipsPanel>(UIPath.ItemTipsPanel), "root/itemarea/button/button_3_3");
        Economy.AnswerBox("OKBtn");
        TestGame.RunUntil(() => buys() == 1, "the buy answered");
        Economy.Closed(UIPath.ItemTipsPanel);
        Economy.CloseStore(store);
    }

    // A gift box the store sold arrives with the store's item notice: the rewards view shows it.
    [Fact]
    public void ItemBoughtInTheStoreShowsInTheRewardsView()
    {
        TestGame.LogIn();
        TestGame.Server.Push(new PDBItemUpdateNoti { source = SourceChannel.ChannelShop, arrAddedItemUnit = { new ItemUnit { nItemInsID = 900403, nItemID = 30001, nQuantity = 1 } } });
        RewardGiftView reward = Economy.Opened<RewardGiftView>(UIPath.RewardGiftView);
        TestGame.RunUntil(() => reward.GetComponentsInChildren<UILabel>().Any(l => l.name == "name" && l.text == "Gift box"), "the gift box shown");
        Economy.Click(reward, "root/bg/Sprite");
        Economy.Closed(UIPath.RewardGiftView);
    }

    // A special store (the lobby's welfare store): its back button leaves it and the lobby.
    [Fact]
    public void ASpecialStoreIsLeftWithItsLobby()
    {
        Economy.RightMenu("Item1/Store");
        TestGame.Click(Economy.Opened<StoreLobbyPanel>(UIPath.StoreLobbyPanel).m_StoreRoot.transform.Find("2").gameObject);
        Economy.Back(Economy.Opened<StoreSpecPanel>(UIPath.StoreSpecPanel));
        Economy.Closed(UIPath.StoreSpecPanel);
        Economy.Closed(UIPath.StoreLobbyPanel);
        Economy.CloseRightMenu();
    }

    // A clothes goods' tips read its attributes at strength level 0 before its price: the tips of
    // the role's jacket or shirt show its 50 money.
    [Fact]
    public void ClothesGoodsTipsShowTheirPrice()
    {
        StorePanel store = Economy.OpenStore(StoreGroupType.Cloth);
        TestGame.Click(Row(store, RoleTop()).buy.gameObject);
        ItemTipsPanel tips = Economy.Opened<ItemTipsPanel>(UIPath.ItemTipsPanel);
        Assert.Equal("50", tips.transform.Find("root/itemarea/price/value1").GetComponent<UILabel>().text);
        Economy.Click(tips, "m_Exit");
        Economy.Closed(UIPath.ItemTipsPanel);
        Economy.CloseStore(store);
    }

    // Job 34: the role's jacket or shirt (7 days for 50 money, all of it payable in gift money) and
    // the hairpin (7 days for 300 coins) are tried on (a click on their rows) and put in the cart
    // (the row's cart button); the cart lists both with the total of each currency, and its rows'
    // delete buttons empty it.
    [Fact]
    public void TriedOnClothesAreListedInTheCartWithTheirTotal()
    {
        StorePanel store = Economy.OpenStore(StoreGroupType.Cloth);
        uint top = RoleTop();
        foreach (uint id in new[] { top, 10301u })
        {
            GoodsItem row = Row(store, id);
            TestGame.Click(row.root);
            Assert.True(row.onxx.gameObject.activeSelf);
            TestGame.Click(row.addCart.gameObject);
        }
        UILabel count = store.transform.Find("store/shopcart/count").GetComponent<UILabel>();
        TestGame.RunUntil(() => count.text == "2", "two goods in the cart");

        Economy.Click(store, "store/shopcart");
        CartPanel cart = Economy.Opened<CartPanel>(UIPath.CartPanel);
        Assert.Equal(new[] { ItemReader.instance.GetItem(top).Name, "Star hairpin" }.OrderBy(n => n), cart.m_GoodsList.GetComponentsInChildren<UILabel>().Where(l => l.name == "name").Select(l => l.text).OrderBy(n => n));
        Assert.Equal(new[] { "300", "50" }, cart.transform.Find("bottom/price").GetComponentsInChildren<UILabel>().Select(l => l.text).OrderBy(v => v));

        foreach (Transform row in cart.m_GoodsList.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).ToList())
            TestGame.Click(row.Find("delete").gameObject);
        TestGame.RunUntil(() => count.text == "", "the cart emptied");
        Economy.Click(cart, "m_Exit");
        Economy.Closed(UIPath.CartPanel);
        Economy.CloseStore(store);
    }

    // Job 34: the role's jacket or shirt tried on (a click on its row), the store's pay button
    // lists it with its price; with 100 money its buy button buys it once the spend is confirmed.
    [Fact]
    public void TriedOnClothesArePaidFromTheStoresPayButton()
    {
        Economy.SetAsset(AssetType.ASSET_MONEY, 100);
        StorePanel store = Economy.OpenStore(StoreGroupType.Cloth);
        TestGame.Click(Row(store, RoleTop()).root);
        Func<int> buys = Economy.Buys();
        Economy.Click(store, "store/pay");
        PayGoodsPanel pay = Economy.Opened<PayGoodsPanel>(UIPath.PayGoodsPanel);
        Assert.Equal(ItemReader.instance.GetItem(RoleTop()).Name, pay.m_GoodsList.GetComponentsInChildren<UILabel>().Single(l => l.name == "name").text);
        Assert.Equal("50", pay.transform.Find("bottom/price/value1").GetComponent<UILabel>().text);
        TestGame.Click(pay.m_Buy);
        Economy.AnswerBox("OKBtn");
        TestGame.RunUntil(() => buys() == 1, "the buy answered");
        Economy.Closed(UIPath.PayGoodsPanel);
        Economy.CloseStore(store);
    }

    // Job 34: a friend's ask-for (the server's push) shows the asked goods and its sender; paying
    // answers it (the asker the friend, the askee the player) and gives the goods, which closes
    // the request.
    [Fact]
    public void AskForFromAFriendIsAnsweredByPaying()
    {
        Economy.Map();
        Economy.CloseHints();
        long asker = 0, askee = 0;
        TestGame.Server.AddToAnswers<PDBAnswerAskForResp>(resp => { asker = resp.nAskerID; askee = resp.nAskeeID; });
        TestGame.Server.Push(new PDBAskForNoti
        {
            nAskeeID = RoleManager.instance.RoleId,
            stAskerPublicInfo = new RolePublicInfo { nRoleID = 4242, szRoleName = "Bob" },
            szMsg = "Buy me this?",
            szAskTransID = "ask-1",
            arrGoodsInfo = { new ItemExtra { nItemID = 30001, nQuantity = 1 } },
        });
        AskForPanel ask = Economy.Opened<AskForPanel>(UIPath.AskForPanel);
        Assert.Equal("Bob", ask.m_TargetName.text);
        Assert.Equal("Gift box", ask.m_GoodsList.GetComponentsInChildren<UILabel>().First(l => l.name == "name").text);
        TestGame.Click(ask.m_Pay);
        Economy.Closed(UIPath.AskForPanel);
        Assert.Equal(4242, asker);
        Assert.Equal(RoleManager.instance.RoleId, askee);
    }

    // Job 36: in the bag (the right menu's Bag entry), the role's jacket or shirt (a server push
    // puts it there) is worn by a click on its row and the save button (the outfit the server is
    // sent holds it) and taken off by a second click and save; the item tab's gift box is used
    // from its tips (the system chat tells it was used) and sold from them (the sell box's sell
    // button; the answer closes the box and the tips).
    [Fact]
    public void BagItemsAreWornTakenOffUsedAndSold()
    {
        TestGame.LogIn();
        int top = RoleManager.instance.myPlayerData.publicInfo.Gender == GenderPolicy.MALE ? 10201 : 10101;
        uint now = (uint)Singleton<TimeManager>.instance.GetServerSeconds();
        TestGame.Server.Push(new PDBItemUpdateNoti { arrAddedItemUnit = {
            new ItemUnit { nItemInsID = 900401, nItemID = top, nQuantity = 7 * 86400, nOwnTick = now },
            new ItemUnit { nItemInsID = 900402, nItemID = 30001, nQuantity = 2 } } });
        TestGame.RunUntil(() => ItemProxy.instance.GetItemUnit(900402) != null, "the items in the bag");
        Economy.RightMenu("Item1/Bag");
        BagPanel bag = Economy.Opened<BagPanel>(UIPath.BagPanel);
        Economy.Click(bag, "bag/goods/bg/toptype/type/" + ((int)BagGroupType.Cloth + 1));
        Func<ulong, ItemItem> item = insId => bag.m_ItemsList.GetComponentsInChildren<ItemItem>().First(r => UserData.Get(r.root).obj is ulong id && id == insId);
        Func<ulong, GameObject> row = insId => item(insId).root;
        foreach (bool worn in new[] { true, false })
        {
            TestGame.Click(row(900401));
            Assert.Equal(worn, item(900401).onxx.gameObject.activeSelf);
            Assert.True(bag.m_Save.activeSelf);
            TestGame.Click(bag.m_Save);
            TestGame.RunUntil(() => !bag.m_Save.activeSelf, "the outfit saved");
        }

        Economy.Click(bag, "bag/goods/bg/toptype/type/" + ((int)BagGroupType.Item + 1));
        int chats = ChatManager.instance.GetAllChats().Length;
        TestGame.Click(row(900402));
        Economy.Click(Economy.Opened<ItemTipsPanel>(UIPath.ItemTipsPanel), "root/itemarea/button/button_2_1");
        TestGame.RunUntil(() => ChatManager.instance.GetAllChats().Length > chats, "the use answer");
        Assert.StartsWith("Gift box ", ChatManager.instance.GetAllChats().Last().message);
        if (TestGame.Panel<ItemTipsPanel>(UIPath.ItemTipsPanel) == null)
            TestGame.Click(row(900402));
        Economy.Click(Economy.Opened<ItemTipsPanel>(UIPath.ItemTipsPanel), "root/itemarea/button/button_2_2");
        TestGame.Click(Economy.Opened<DestroyItemPanel>(UIPath.DestroyItemPanel).m_Sell.gameObject);
        Economy.Closed(UIPath.DestroyItemPanel);
        Economy.Closed(UIPath.ItemTipsPanel);
        Economy.Back(bag);
        Economy.Closed(UIPath.BagPanel);
        Economy.CloseRightMenu();
    }

    // Job 38: with the first pay and the recharges among the server's activities, the world map's
    // first-pay button opens the first-pay panel, whose pay button opens the pay list with a row a
    // recharge; a recharge's buy button sends the pay to the SDK with its price (in cents) and its
    // product; the SDK answers cancelled and nothing is granted.
    [Fact]
    public void RechargeReachesTheSdkWithItsPriceAndACancelledPayGrantsNothing()
    {
        Economy.Activities((5101, ActivityState.created), (3101, ActivityState.created), (3102, ActivityState.created),
            (5301, ActivityState.created), (5302, ActivityState.created), (5303, ActivityState.created), (5304, ActivityState.created));
        WorldMapPanel map = Economy.Map();
        TestGame.Click(GameUtils.FindGameObjectInChildrenByName(map.menuObj, "FirstPayBtn"));
        FirstPayPanel first = Economy.Opened<FirstPayPanel>(UIPath.FirstPayPanel);
        TestGame.Click(first.m_Pay);
        PayPanel pay = Economy.Opened<PayPanel>(UIPath.PayPanel);
        PayItem[] rows = pay.ContentItemView.Viewer.GetComponentsInChildren<PayItem>().OrderBy(r => r.RealIndex).ToArray();
        Assert.Equal(new[] { "Month card", "Year card", "60 diamonds", "300 diamonds" }, rows.Select(r => r.name1.text));

        RolePrivateInfo role = RoleManager.instance.myPlayerData.privateInfo.privateInfo;
        int money = role.nMoney, vip = RoleManager.instance.myPlayerData.publicInfo.VipLevel;
        int calls = PlatformSdk.PayCalls;
        TestGame.Click(rows[2].OnBuy.gameObject);
        Assert.Equal(calls + 1, PlatformSdk.PayCalls);
        Assert.Contains("\"amount\":600,", PlatformSdk.LastPay);
        Assert.Contains("\"productId\":\"5303\"", PlatformSdk.LastPay);
        for (int i = 0; i < 20; i++)
            PlayerLoop.RunFrame();
        Assert.Equal(money, role.nMoney);
        Assert.Equal(vip, RoleManager.instance.myPlayerData.publicInfo.VipLevel);
        Economy.Click(pay, "CloseBtn");
        Economy.Closed(UIPath.PayPanel);
        Economy.Click(first, "CloseBtn");
        Economy.Closed(UIPath.FirstPayPanel);
    }

    // Job 38: with the first pay closed (as the stand-in lists it), the world map's recharge
    // button opens the pay list, whose recharge's buy button reaches the SDK, which answers
    // cancelled; the VIP panel's pay button opens the pay list too, and its close button closes it.
    [Fact]
    public void RechargeButtonAndVipPayOpenThePayList()
    {
        Economy.Activities((5101, ActivityState.AS_State_Close));
        WorldMapPanel map = Economy.Map();
        Economy.CloseHints();
        TestGame.Click(GameUtils.FindGameObjectInChildrenByName(map.menuObj, "RechargeBtn"));
        PayPanel pay = Economy.Opened<PayPanel>(UIPath.PayPanel);
        int calls = PlatformSdk.PayCalls;
        TestGame.Click(pay.ContentItemView.Viewer.GetComponentsInChildren<PayItem>().Single(r => r.RealIndex == 3).OnBuy.gameObject);
        Assert.Equal(calls + 1, PlatformSdk.PayCalls);
        Assert.Contains("\"productId\":\"5304\"", PlatformSdk.LastPay);
        Economy.Click(pay, "CloseBtn");
        Economy.Closed(UIPath.PayPanel);

        Economy.Click(map, "UI/RoleInfo/VipBtn");
        VipPanel vip = Economy.Opened<VipPanel>(UIPath.VipPanel);
        TestGame.Click(vip.m_Pay);
        Economy.Click(Economy.Opened<PayPanel>(UIPath.PayPanel), "CloseBtn");
        Economy.Closed(UIPath.PayPanel);
        Economy.Click(vip, "CloseBtn");
        Economy.Closed(UIPath.VipPanel);
    }

    // Job 34: a game-coin goods (the action card, 100 coins) is bought with 500 coins, with no
    // spend to confirm.
    [Fact]
    public void GameCoinGoodsIsBoughtWithCoins()
    {
        Economy.SetAsset(AssetType.ASSETTYPE_GCOIN, 500);
        StorePanel store = Economy.OpenStore(StoreGroupType.Item);
        Func<int> buys = Economy.Buys();
        TestGame.Click(store.m_GoodsList.GetComponentsInChildren<GoodsItem>().First(row => row.moneyValue1.text == "100").buy.gameObject);
        Economy.Click(Economy.Opened<ItemTipsPanel>(UIPath.ItemTipsPanel), "root/itemarea/button/button_3_3");
        TestGame.RunUntil(() => buys() == 1, "the buy answered");
        Economy.Closed(UIPath.ItemTipsPanel);
        Economy.CloseStore(store);
    }
}
