using System;
using System.Linq;
using RALSAVO;
using UnityEngine;
using Xunit;

// The item jobs after log-in: buying stamina, trying avatars on, activity prizes and gift codes,
// against the stand-in game server.
[Collection("player loop")]
public class ItemJobTests
{
    // Job 35: in the store's top bar, the stamina slot's add button opens the stamina buy (two buys
    // a day at VIP 0, the first for 20 money), which buys one once the spend is confirmed; the
    // game-coin slot's opens the game-coin buy (5000 coins for 10 money), which buys on its
    // confirmation panel's OK. Each answer counts in the buys left today.
    [Fact]
    public void StaminaAndGameCoinAreBoughtFromTheTopBar()
    {
        Economy.SetAsset(AssetType.ASSET_MONEY, 100);
        StorePanel store = Economy.OpenStore(StoreGroupType.New);
        TopMenuUI bar = store.GetComponentInChildren<TopMenuUI>();

        TestGame.Click(GameUtils.FindGameObjectInChildrenByName(bar.asset3, "AddBtn"));
        PhysicalBuyPanel stamina = Economy.Opened<PhysicalBuyPanel>(UIPath.PhysicalBuyPanel);
        UILabel left = stamina.transform.Find("root/buyCount").GetComponent<UILabel>();
        Assert.Equal("2", left.text);
        Assert.Equal("20", stamina.transform.Find("root/buyBtn/LabelCount").GetComponent<UILabel>().text);
        Economy.Click(stamina, "root/buyBtn");
        Economy.AnswerBox("OKBtn");
        TestGame.RunUntil(() => left.text == "1", "the stamina buy counted");
        Economy.Click(stamina, "root/Close");
        Economy.Closed(UIPath.PhysicalBuyPanel);

        TestGame.Click(GameUtils.FindGameObjectInChildrenByName(bar.asset1, "AddBtn"));
        BuyGCoinPanel coins = Economy.Opened<BuyGCoinPanel>(UIPath.GCoinBuyPanel);
        Assert.Equal(new[] { "2", "10", "5000" }, new[] { coins.m_BuyCount.text, coins.m_Cost.text, coins.m_GCoin.text });
        TestGame.Click(coins.m_BuyBtn);
        BuyGCoinConfirmPanel confirm = Economy.Opened<BuyGCoinConfirmPanel>(UIPath.GCoinBuyConfirmPanel);
        Assert.Equal("10", confirm.transform.Find("root/NeedMoney").GetComponent<UILabel>().text);
        Economy.Click(confirm, "root/OKBtn");
        TestGame.RunUntil(() => coins.m_BuyCount.text == "1", "the game-coin buy counted");
        TestGame.Click(coins.m_CloseBtn);
        Economy.Closed(UIPath.GCoinBuyPanel);
        Economy.CloseStore(store);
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

    // Job 37: the arena's fitting room (the world map's amusement centre, its arena) opens the
    // style panel; an owned jacket clicked in its bag list is tried on and graded (the server's
    // grade shows in the quick attributes); the undo button takes it off again. The top bar's
    // back button ends the try-on.
    [Fact]
    public void TriedOnJacketIsGradedAndTakenOffByUndo()
    {
        TestGame.LogIn();
        int top = RoleManager.instance.myPlayerData.publicInfo.Gender == GenderPolicy.MALE ? 10201 : 10101;
        uint now = (uint)Singleton<TimeManager>.instance.GetServerSeconds();
        TestGame.Server.Push(new PDBItemUpdateNoti { arrAddedItemUnit = { new ItemUnit { nItemInsID = 900301, nItemID = top, nQuantity = 86400, nOwnTick = now } } });
        TestGame.RunUntil(() => ItemProxy.instance.GetItemUnit(900301) != null, "the jacket in the bag");
        TestGame.Server.AddToAnswers<PDBGradeAvatarResp>(resp => resp.stAvatarInfo.nScore = 88);

        Economy.Map();
        TestGame.RunUntil(() => SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>() != null, "the world map");
        TestGame.TapBuilding(WorldMapView.BuildingType.Amusement);
        Economy.Click(Economy.Opened<BasePanel>(UIPath.AmusementCenterPanel), "ArenaBtn");
        Economy.Click(Economy.Opened<ArenaPanel>(UIPath.ArenaPanel), "FittingRoomBtn");
        AvatarStylePanel style = Economy.Opened<AvatarStylePanel>(UIPath.AvatarStylePanel);
        Func<ItemItem> jacket = () => style.m_ItemsList.GetComponentsInChildren<ItemItem>().First(r => UserData.Get(r.root).obj is ulong id && id == 900301);
        TestGame.Click(jacket().root);
        Assert.True(jacket().onxx.gameObject.activeSelf);
        TestGame.RunUntil(() => style.QuickAttr().m_Score.text.EndsWith(":88"), "the grade shown");

        TestGame.Click(style.m_Revert);
        Assert.False(jacket().onxx.gameObject.activeSelf);
        Economy.Back(style);
        Economy.Closed(UIPath.AvatarStylePanel);
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.ArenaPanel);
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.AmusementCenterPanel);
    }
}
