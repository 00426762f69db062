using System;
using System.Linq;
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

    // The buy-success effects the toast panel plays, one a bought answer.
    public static int BuyEffects()
    {
        MessagePanel toast = TestGame.Panel<MessagePanel>(UIPath.MessagePanel);
        return toast == null ? 0 : toast.table.GetComponentsInChildren<Transform>().Count(t => t.parent == toast.table.transform);
    }
}

// The store, bag, pay and sign-in jobs, from the world map against the stand-in server.
[Collection("player loop")]
public class ShopJobTests
{
    // The normal store, from the right menu's Store entry and the lobby's first store, showing the
    // group tab (1-based, StoreGroupType's order).
    static StorePanel OpenStore(StoreGroupType group)
    {
        Economy.RightMenu("Item1/Store");
        StoreLobbyPanel lobby = Economy.Opened<StoreLobbyPanel>(UIPath.StoreLobbyPanel);
        TestGame.Click(lobby.m_StoreRoot.transform.Find("1").gameObject);
        StorePanel store = Economy.Opened<StorePanel>(UIPath.StorePanel);
        Economy.Click(store, "store/goods/bg/toptype/type/" + ((int)group + 1));
        PlayerLoop.RunFrame();
        return store;
    }

    static void CloseStore(StorePanel store)
    {
        Economy.Back(store);
        Economy.Closed(UIPath.StorePanel);
        Economy.Back(TestGame.Panel<StoreLobbyPanel>(UIPath.StoreLobbyPanel));
        Economy.Closed(UIPath.StoreLobbyPanel);
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.RightMenuPanel);
    }

    static GoodsItem Row(StorePanel store, string name)
    {
        return store.m_GoodsList.GetComponentsInChildren<GoodsItem>().First(row => row.namex.text.StartsWith(name));
    }

    // The goods row's buy button opens its tips; the tips' buy button buys one.
    static void Buy(StorePanel store, string name)
    {
        TestGame.Click(Row(store, name).buy.gameObject);
        Economy.Click(Economy.Opened<ItemTipsPanel>(UIPath.ItemTipsPanel), "root/itemarea/button/button_1_1");
    }

    // Job 34: the item tab's gift box (30 money) is refused with 10 money (the recharge prompt,
    // cancelled) and bought with 100 once the spend is confirmed: the tips close and the buy
    // effect plays.
    [Fact]
    public void StoreGoodsIsRefusedWithTooLittleMoneyAndBoughtWithEnough()
    {
        Economy.SetAsset(AssetType.ASSET_MONEY, 10);
        StorePanel store = OpenStore(StoreGroupType.Item);
        int effects = Economy.BuyEffects();
        Buy(store, "Gift box");
        Assert.Equal(StringTableReader.instance.GetItem("ShowRechangePaneldesc"), Economy.Opened<MessageBoxPanel>(UIPath.MessageBox).transform.Find("Content").GetComponent<UILabel>().text);
        Economy.AnswerBox("CancleBtn");
        Assert.Equal(effects, Economy.BuyEffects());

        Economy.SetAsset(AssetType.ASSET_MONEY, 100);
        Economy.Click(TestGame.Panel<ItemTipsPanel>(UIPath.ItemTipsPanel), "root/itemarea/button/button_1_1");
        Economy.AnswerBox("OKBtn");
        TestGame.RunUntil(() => Economy.BuyEffects() > effects, "the buy-success effect");
        Economy.Closed(UIPath.ItemTipsPanel);
        CloseStore(store);
    }

    // Job 34: the role's jacket or shirt (7 days for 50 money, all of it payable in gift money) and
    // the hairpin (7 days for 300 coins) are tried on (a click on their rows) and put in the cart
    // (the row's cart button); the cart lists both with the total of each currency, and its rows'
    // delete buttons empty it.
    [Fact]
    public void TriedOnClothesAreListedInTheCartWithTheirTotal()
    {
        StorePanel store = OpenStore(StoreGroupType.Cloth);
        uint top = RoleManager.instance.myPlayerData.publicInfo.Gender == GenderPolicy.MALE ? 10201u : 10101u;
        foreach (uint id in new[] { top, 10301u })
        {
            GoodsItem row = store.m_GoodsList.GetComponentsInChildren<GoodsItem>().First(r => (uint)UserData.Get(r.root).obj == id);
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
        CloseStore(store);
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

    // Job 34: a game-coin goods (the action card, 100 coins) is bought with 500 coins, with no
    // spend to confirm.
    [Fact]
    public void GameCoinGoodsIsBoughtWithCoins()
    {
        Economy.SetAsset(AssetType.ASSETTYPE_GCOIN, 500);
        StorePanel store = OpenStore(StoreGroupType.Item);
        int effects = Economy.BuyEffects();
        TestGame.Click(store.m_GoodsList.GetComponentsInChildren<GoodsItem>().First(row => row.moneyValue1.text == "100").buy.gameObject);
        Economy.Click(Economy.Opened<ItemTipsPanel>(UIPath.ItemTipsPanel), "root/itemarea/button/button_1_1");
        TestGame.RunUntil(() => Economy.BuyEffects() > effects, "the buy-success effect");
        Economy.Closed(UIPath.ItemTipsPanel);
        CloseStore(store);
    }
}
