using RALSAVO;
using UnityEngine;
using Xunit;

// The item jobs after log-in: buying stamina, trying avatars on, activity prizes and gift codes,
// against the stand-in game server.
[Collection("player loop")]
public class ItemJobTests
{
    // Job 35: a stamina unit bought as the stamina panel's buy button sends it (PDBBuyAssetReq, one
    // unit); the answer counts it in today's stamina buys, from which the panel shows the buys left
    // and the next price.
    [Fact]
    public void BoughtStaminaCountsInTodaysBuys()
    {
        TestGame.LogIn();
        PhysicalBuyProxy buy = SingletonMonoBehaviour<PhysicalBuyProxy>.instance;
        buy.curBuyType = AssetType.ASSETTYPE_STAMINA;
        int bought = buy.getAssetBuyCount();
        buy.AssetBuyReq(new PDBBuyAssetReq { nRoleID = RoleManager.instance.RoleId, assetType = (int)AssetType.ASSETTYPE_STAMINA, nCount = 1 });
        TestGame.RunUntil(() => buy.getAssetBuyCount() == bought + 1, "the stamina buy counted");
    }

    // Job 41: a gift code typed in the CDKey page and confirmed goes to the server (ACSCDKeyReq);
    // the answer's items show in the reward view and the page's input is cleared.
    [Fact]
    public void UsedGiftCodeShowsItsRewardsAndClearsTheInput()
    {
        TestGame.LogIn();
        TestGame.Server.AddToAnswers<ACSCDKeyResp>(resp => resp.arrItem.Add(new ItemBase { nItemID = 30001, nQuantity = 1 }));
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.CdkGift_prefabName);
        TestGame.RunUntil(() => TestGame.Panel<CdkGift>(UIPath.CdkGift_prefabName) != null, "the CDKey page");
        CdkGift page = TestGame.Panel<CdkGift>(UIPath.CdkGift_prefabName);
        page.m_Declaration.value = "GIFT2026";
        TestGame.Click(page.m_OK);
        TestGame.RunUntil(() => TestGame.Panel<RewardView>(UIPath.RewardView_prefabName) != null, "the reward view");
        Assert.Equal("", page.m_Declaration.value);
    }

    // Job 39: the activity list holds a gift activity (the server's data); fetching its prize, as
    // the gift page's receive button does (ActGiftPanel.Action_Reveive), closes the activity and
    // shows the prize from the activity table (ActConfig) in the reward view.
    [Fact]
    public void FetchedActivityPrizeClosesItAndShowsThePrize()
    {
        TestGame.LogIn();
        TestGame.Server.AddToAnswers<ACSGetActivityInfoResp>(resp =>
        {
            resp.arrFrameInfo.Add(new ActivityFrameInfo { BigType = (int)ActBigtype.EActivity, Type = 5 });
            resp.arrActivityInfo.Add(new ActivityInfo { ID = 5001, BigType = (int)ActBigtype.EActivity, Type = 5, State = ActivityState.Complete });
        });
        ActProxy acts = Singleton<ActProxy>.instance;
        CoroutineProvider.instance.StartCoroutine(acts.GetActivityInfoReq());
        TestGame.RunUntil(() => acts.GetActivityInfo(5001) != null, "the activity list");
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.RewardGiftView);
        CoroutineProvider.instance.StartCoroutine(acts.GetPrizeInfoReq(5001));
        TestGame.RunUntil(() => TestGame.Panel<RewardGiftView>(UIPath.RewardGiftView) != null, "the reward view");
        Assert.Equal(ActivityState.AS_State_Close, acts.GetActivityInfo(5001).State);
    }

    // Job 37: with the style panel open, an owned jacket clicked in its bag list (the row's
    // Action_ClickedBagItem) is tried on (and the outfit sent to the server for grading); undo (the proxy's
    // RevertBack) takes it off again, back to the panel's starting outfit. The panel's close
    // (Action_Exit) ends the try-on.
    [Fact]
    public void TriedOnJacketIsTakenOffByUndo()
    {
        TestGame.LogIn();
        uint now = (uint)Singleton<TimeManager>.instance.GetServerSeconds();
        TestGame.Server.Push(new PDBItemUpdateNoti { arrAddedItemUnit = { new ItemUnit { nItemInsID = 900301, nItemID = 10101, nQuantity = 86400, nOwnTick = now } } });
        TestGame.RunUntil(() => ItemProxy.instance.GetItemUnit(900301) != null, "the jacket in the bag");
        AvatarStyleProxy style = Singleton<AvatarStyleProxy>.instance;
        style.ShowAvatarStylePanel();
        TestGame.RunUntil(() => TestGame.Panel<AvatarStylePanel>(UIPath.AvatarStylePanel) != null, "the style panel");
        AvatarStylePanel panel = TestGame.Panel<AvatarStylePanel>(UIPath.AvatarStylePanel);
        PlayerLoop.RunFrame();   // the panel's Start lays out its widgets

        style.ClickedItem(new System.Collections.Hashtable { { "index", 0 }, { "insId", 900301UL } });
        Assert.True(ItemProxy.instance.tryAvatars.ContainsKey(900301));
        style.RevertBack();
        Assert.Empty(ItemProxy.instance.tryAvatars);
        panel.Close();
        TestGame.RunUntil(() => TestGame.Panel<AvatarStylePanel>(UIPath.AvatarStylePanel) == null, "the style panel closed");
    }
}
