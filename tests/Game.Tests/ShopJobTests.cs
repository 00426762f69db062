using System;
using System.Linq;
using RALSAVO;
using UnityEngine;
using Xunit;

// The store, bag, pay and sign-in jobs, from the logged-in session against the stand-in server.
[Collection("player loop")]
public class ShopJobTests
{
    const uint GiftBox = 30001;   // goods.xml: sold for 30 of currency 1; item.xml: "Gift box"

    // The server credits money (its asset push), then the buy goes as the item tips' buy button
    // sends it (Req_BuySingle, with the tips' exit as callback): the money covers the price, the
    // request goes, and the answer runs the callback and shows the buy-success effect. (The tips'
    // own buy button stays grayed here: the table's items carry no gender bits in their type.)
    [Fact]
    public void BuyingAGoodWithMoneyAnswersWithTheSuccessEffect()
    {
        TestGame.LogIn();
        int money = RoleManager.instance.myPlayerData.privateInfo.Money + 100;
        TestGame.Server.Push(new PDBUpdateRoleAssetNoti { arrAssetType = { AssetType.assetTypeMoney }, arrOldAsset = { 0 }, arrNewAsset = { money } });
        TestGame.RunUntil(() => RoleManager.instance.myPlayerData.privateInfo.GetAssetValue(AssetType.ASSET_MONEY) == money, "the credit");
        Util.SetInt("nontHintUseMoney", 1);   // the player's "don't ask again" for spending money
        bool closed = false;
        StoreProxy.instance.Req_BuySingle(0, GiftBox, 1, () => closed = true);
        TestGame.RunUntil(() => closed, "the buy answer");
        TestGame.RunUntil(() => TestGame.Panel<MessagePanel>(UIPath.MessagePanel) != null
            && TestGame.Panel<MessagePanel>(UIPath.MessagePanel).table.transform.childCount > 0, "the buy-success effect");
    }

    // An item arrives in the bag as the server's item push (as a buy or a prize delivers it); the
    // bag counts it, and using it (Req_UseItem, as the stamina panel and friends' gifts do) sends
    // the owned unit: the answer puts "<item> used" in the system chat.
    [Fact]
    public void AnItemThatArrivesInTheBagCanBeUsed()
    {
        TestGame.LogIn();
        int owned = ItemProxy.instance.GetItemCountByItemID((int)GiftBox);
        TestGame.Server.Push(new PDBItemUpdateNoti { arrAddedItemUnit = { new ItemUnit { nItemInsID = 900001, nItemID = (int)GiftBox, nQuantity = 1 } } });
        TestGame.RunUntil(() => ItemProxy.instance.GetItemCountByItemID((int)GiftBox) == owned + 1, "the item in the bag");

        int before = ChatManager.instance.GetAllChats().Length;
        CoroutineProvider.instance.StartCoroutine(ItemProxy.instance.Req_UseItem(RoleManager.instance.RoleId, new[] { (int)GiftBox }, new uint[] { 1 }));
        TestGame.RunUntil(() => ChatManager.instance.GetAllChats().Length > before, "the use answer");
        ChatVO chat = ChatManager.instance.GetAllChats().Last();
        Assert.Equal(ChatType.System, chat.type);
        Assert.StartsWith("Gift box ", chat.message);
    }

    // A recharge goes to the platform SDK as the pay list's item does (VipPayProxy.ClickedPay);
    // the SDK stand-in answers cancelled and nothing is credited.
    [Fact]
    public void ACancelledPayGrantsNothing()
    {
        TestGame.LogIn();
        RolePrivateInfo role = RoleManager.instance.myPlayerData.privateInfo.privateInfo;
        int money = role.nMoney, gcoin = role.nGCoin, vip = RoleManager.instance.myPlayerData.publicInfo.VipLevel;
        Assert.Equal(-1, PlatformSdk.PayCode);
        int calls = PlatformSdk.PayCalls;
        SDKManager.instance.pay(1001, 6, RoleManager.instance.RoleId.ToString(), "Ada", "1");
        Assert.Equal(calls + 1, PlatformSdk.PayCalls);
        for (int i = 0; i < 20; i++)
            PlayerLoop.RunFrame();
        Assert.Equal(money, RoleManager.instance.myPlayerData.privateInfo.privateInfo.nMoney);
        Assert.Equal(gcoin, RoleManager.instance.myPlayerData.privateInfo.privateInfo.nGCoin);
        Assert.Equal(vip, RoleManager.instance.myPlayerData.publicInfo.VipLevel);
    }

    // The sign-in panel lists the server's month; clicking today's day signs in (ACSSignReq) and
    // the answer counts the day on the panel.
    [Fact]
    public void SigningInTodayCountsTheDayOnThePanel()
    {
        TestGame.LogIn();
        if (TestGame.Panel<SignInPanel>(UIPath.SignInPanel) == null)
            SignInProxy.instance.ShowSignInPanel();
        TestGame.RunUntil(() => TestGame.Panel<SignInPanel>(UIPath.SignInPanel) != null, "the sign-in panel");
        SignInPanel panel = TestGame.Panel<SignInPanel>(UIPath.SignInPanel);
        Assert.StartsWith("Signed in 0 days", panel.m_SignCount.text);
        Transform today = panel.m_SignsList.transform.Find((DateTime.Now.Day - 1).ToString());
        TestGame.Click(today.Find("icon").gameObject);
        TestGame.RunUntil(() => panel.m_SignCount.text.StartsWith("Signed in 1 days"), "today counted as signed");
    }
}
