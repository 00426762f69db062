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

    // The world map's Activity button: the activity panel, open on its first activity's page.
    static ActivityPanel OpenActivities()
    {
        TestGame.Click(GameUtils.FindGameObjectInChildrenByName(Economy.Map().menuObj, "ActivityBtn"));
        return Economy.Opened<ActivityPanel>(UIPath.ActivityPanel);
    }

    static void CloseActivities(ActivityPanel panel)
    {
        Economy.Click(panel, "CloseBtn");
        Economy.Closed(UIPath.ActivityPanel);
    }

    // Job 41: with the gift-code activity open, the activity panel shows its page; a code typed
    // there and confirmed goes to the server, whose answer's items show in the reward view, and
    // the page's input is cleared.
    [Fact]
    public void GiftCodeShowsItsRewardsAndClearsTheInput()
    {
        Economy.Activities((1001, ActivityState.created));
        TestGame.Server.AddToAnswers<ACSCDKeyResp>(resp => resp.arrItem.Add(new ItemBase { nItemID = 30001, nQuantity = 1 }));
        ActivityPanel panel = OpenActivities();
        CdkGift page = Economy.Opened<CdkGift>(UIPath.CdkGift_prefabName);
        page.m_Declaration.value = "GIFT2026";
        TestGame.Click(page.m_OK);
        RewardView reward = Economy.Opened<RewardView>(UIPath.RewardView_prefabName);
        Assert.Equal("", page.m_Declaration.value);
        TestGame.RunUntil(() => reward.transform.Find("panel/bg/Sprite").GetComponent<BoxCollider>().enabled, "the rewards shown");
        Economy.Click(reward, "panel/bg/Sprite");
        Economy.Closed(UIPath.RewardView_prefabName);
        CloseActivities(panel);
    }

    // Job 39: with the gift activity's prize ready, the activity panel (dated today) shows the
    // gift's page with its row; the row's receive button fetches the prize, which shows in the
    // reward view, and closes the activity.
    [Fact]
    public void ActivityPageFetchesItsPrize()
    {
        Economy.Activities((5001, ActivityState.Get));
        ActivityPanel panel = OpenActivities();
        Assert.Equal(DateTimeUtils.UnixTimestampToDateTime(Singleton<TimeManager>.instance.GetServerSeconds()).ToString("yyyy-MM-dd"), panel.m_Time.text);
        ActGiftPanel page = Economy.Opened<ActGiftPanel>(UIPath.ActGiftPanelActive);
        Transform row = page.m_activesList.transform.Find("0");
        Assert.Equal("1", row.Find("Scroll View/Grid/0/num").GetComponent<UILabel>().text);
        TestGame.Click(row.Find("receive").gameObject);
        RewardGiftView reward = Economy.Opened<RewardGiftView>(UIPath.RewardGiftView);
        Assert.Equal(ActivityState.AS_State_Close, Singleton<ActProxy>.instance.GetActivityInfo(5001).State);
        Economy.Click(reward, "root/bg/Sprite");
        Economy.Closed(UIPath.RewardGiftView);
        CloseActivities(panel);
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
