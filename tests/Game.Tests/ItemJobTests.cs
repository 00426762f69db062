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

    // An item the server puts in the bag (its push): count of item (for clothes, seconds left; for
    // a permanent one int.MaxValue), at rank, with its attributes.
    static void InBag(ulong insId, int item, uint count, int rank = 1)
    {
        TestGame.LogIn();
        TestGame.Server.Push(new PDBItemUpdateNoti { arrAddedItemUnit = { new ItemUnit { nItemInsID = insId, nItemID = item, nQuantity = count,
            nOwnTick = (uint)Singleton<TimeManager>.instance.GetServerSeconds(), nRank = rank, stItemAttr = new AttrInfo() } } });
        TestGame.RunUntil(() => ItemProxy.instance.GetItemUnit(insId) != null, "item " + item + " in the bag");
    }

    // The bag (the right menu's Bag entry) on its group tab, and the row of the item insId there.
    static BagPanel OpenBag(BagGroupType group)
    {
        Economy.RightMenu("Item1/Bag");
        BagPanel bag = Economy.Opened<BagPanel>(UIPath.BagPanel);
        Economy.Click(bag, "bag/goods/bg/toptype/type/" + ((int)group + 1));
        return bag;
    }

    static ItemItem BagRow(BagPanel bag, ulong insId)
    {
        return bag.m_ItemsList.GetComponentsInChildren<ItemItem>().First(r => UserData.Get(r.root).obj is ulong id && id == insId);
    }

    static void CloseBag(BagPanel bag)
    {
        Economy.Back(bag);
        Economy.Closed(UIPath.BagPanel);
        Economy.CloseRightMenu();
    }

    // Job 36: a permanent rank-2 hairpin's details offer its recycling, which opens its breakdown: what it
    // gives back (its chips, and the feathers of its rank-up of itemRankUp.xml) for the coins of
    // its rank's row (decom.xml); confirmed, the breakdown reaches the server, whose answer closes it.
    [Fact]
    public void ClothesAreBrokenDownForTheirMaterials()
    {
        Economy.SetAsset(AssetType.ASSETTYPE_GCOIN, 1000);
        InBag(900501, 10301, int.MaxValue, 2);
        ulong broken = 0;
        TestGame.Server.AddToAnswers<PDBDecomItemReq, PDBDecomItemResp>((req, resp) => broken = (ulong)req.nItemInsID);
        BagPanel bag = OpenBag(BagGroupType.Cloth);
        TestGame.Click(BagRow(bag, 900501).root);
        TestGame.Click(BagRow(bag, 900501).op1);
        Economy.Click(Economy.Opened<ItemTipsPanel>(UIPath.ItemTipsPanel), "root/itemarea/button/button_3_3");
        DestroyItemExPanel breakdown = Economy.Opened<DestroyItemExPanel>(UIPath.DestroyItemExPanel);
        Assert.Equal("200", breakdown.m_NeedMoney.text);
        // 100 chips of a permanent hairpin at its rarity, 2 feathers of its rank-up from rank 1.
        Assert.Equal(new[] { "100", "2" }, breakdown.m_MaterialList.GetComponentsInChildren<UILabel>().Where(l => l.name == "count").Select(l => l.text));
        TestGame.Click(breakdown.m_OK);
        Economy.AnswerBox("OKBtn");
        TestGame.RunUntil(() => broken == 900501, "the breakdown answered");
        Economy.Closed(UIPath.DestroyItemExPanel);
        CloseBag(bag);
    }

    // A permanent hairpin's details offer its refining, which opens; the refine panel's close
    // button leaves it for the details.
    [Fact]
    public void RefiningIsLeftByItsCloseButton()
    {
        InBag(936001, 10301, int.MaxValue, 2);
        BagPanel bag = OpenBag(BagGroupType.Cloth);
        TestGame.Click(BagRow(bag, 936001).root);
        TestGame.Click(BagRow(bag, 936001).op1);
        ItemTipsPanel tips = Economy.Opened<ItemTipsPanel>(UIPath.ItemTipsPanel);
        Economy.Click(tips, "root/itemarea/button/button_3_2");
        Economy.Click(Economy.Opened<RefinePanel>(UIPath.RefinePanel), "CloseBtn");
        Economy.Closed(UIPath.RefinePanel);
        Economy.Click(tips, "m_Exit");
        CloseBag(bag);
    }

    // Job 36: a permanent pair of wings (item.xml) in the bag offers its flight upgrade (its
    // itemAdvance.xml row: five feathers); with the feathers owned, the upgrade confirmed reaches
    // the server, whose answer is told.
    [Fact]
    public void WingsAreAdvancedWithTheirFeathers()
    {
        InBag(900502, 10401, int.MaxValue);
        InBag(900503, 3601, 5);
        ulong advanced = 0;
        TestGame.Server.AddToAnswers<PDBAdvanceItemReq, PDBAdvanceItemResp>((req, resp) => advanced = (ulong)req.nItemInsID);
        BagPanel bag = OpenBag(BagGroupType.Beauty);
        TestGame.Click(BagRow(bag, 900502).root);
        ItemItem wings = BagRow(bag, 900502);
        Assert.True(wings.op2.activeSelf);
        Assert.Equal(StringTableReader.instance.GetItem("up_fly"), wings.opValue2.text);
        TestGame.Click(wings.op2);
        Economy.AnswerBox("OKBtn");
        TestGame.RunUntil(() => advanced == 900502, "the upgrade answered");
        SocialJobTests.Toast(StringTableReader.instance.GetItem("levelup_success"));
        CloseBag(bag);
    }

    // Job 36: a hairpin chip (item.xml: its compose button and the hairpin it makes) is composed
    // from its details: the server is asked for it and the composition is told.
    [Fact]
    public void ChipsAreComposedFromTheirDetails()
    {
        InBag(900504, 10311, 10);
        int composed = 0;
        TestGame.Server.AddToAnswers<PDBSynthItemReq, PDBSynthItemResp>((req, resp) => composed = req.nItemID);
        BagPanel bag = OpenBag(BagGroupType.Clip);
        TestGame.Click(BagRow(bag, 900504).root);
        Economy.Click(Economy.Opened<ItemTipsPanel>(UIPath.ItemTipsPanel), "root/itemarea/button/button_1_1");
        TestGame.RunUntil(() => composed == 10311, "the composition answered");
        SocialJobTests.Toast(StringTableReader.instance.GetItem("composition_ok"));
        CloseBag(bag);
    }

    // The world map's Activity button: the activity panel, open on the page of the activity named
    // name (its row in the list).
    static ActivityPanel OpenActivities(string name)
    {
        TestGame.Click(GameUtils.FindGameObjectInChildrenByName(Economy.Map().menuObj, "ActivityBtn"));
        ActivityPanel panel = Economy.Opened<ActivityPanel>(UIPath.ActivityPanel);
        TestGame.Click(panel.m_ActivityList.GetComponentsInChildren<UILabel>().First(l => l.name == "value" && l.text == name).transform.parent.gameObject);
        return panel;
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
        TestGame.LogIn();
        TestGame.Server.AddToAnswers<ACSCDKeyResp>(resp => resp.arrItem.Add(new ItemBase { nItemID = 30001, nQuantity = 1 }));
        ActivityPanel panel = OpenActivities("Gift code");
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
        ActivityPanel panel = OpenActivities("Gift");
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

    // Job 39: a month card not bought yet shows its price on the cards page; its button opens the
    // pay list (the first pay closed), not a prize claim.
    [Fact]
    public void UnboughtCardsButtonOpensThePayList()
    {
        Economy.Activities((3101, ActivityState.Not_Buy), (5101, ActivityState.AS_State_Close));
        ActivityPanel panel = OpenActivities("Cards");
        CardGift page = Economy.Opened<CardGift>(UIPath.CardGift_prefabName);
        Assert.Equal(StringTableReader.instance.GetItem("CardMonthBuy"), page.transform.Find("panel/leftbtn/receive").GetComponent<UILabel>().text);
        Economy.Click(page, "panel/leftbtn");
        Economy.Click(Economy.Opened<PayPanel>(UIPath.PayPanel), "CloseBtn");
        Economy.Closed(UIPath.PayPanel);
        CloseActivities(panel);
    }

    // Job 40: the sign-in button of the world map's welfare box (kept open while the welfare button
    // or a button of its box is selected) opens the sign-in panel on the server's month; clicking
    // today's day signs in, and the answer counts the day on the panel. Its close closes the box.
    [Fact]
    public void SigningInTodayCountsTheDayOnThePanel()
    {
        WorldMapPanel map = Economy.Map();
        Economy.CloseHints();
        TestGame.Click(map.welfareToggle.gameObject);
        PlayerLoop.RunFrame();
        TestGame.Click(GameUtils.FindGameObjectInChildrenByName(map.menuObj, "SignBtn"));
        SignInPanel panel = Economy.Opened<SignInPanel>(UIPath.SignInPanel);
        Assert.True(map.welfareToggle.value);
        Assert.StartsWith("Signed in 0 days", panel.m_SignCount.text);
        Transform today = panel.m_SignsList.transform.Find((DateTime.Now.Day - 1).ToString());
        TestGame.Click(today.Find("icon").gameObject);
        TestGame.RunUntil(() => panel.m_SignCount.text.StartsWith("Signed in 1 days"), "today counted as signed");
        TestGame.Click(panel.close);
        Economy.Closed(UIPath.SignInPanel);
        TestGame.RunUntil(() => !map.welfareToggle.value, "the welfare box closed");
    }

    // Job 40: with the daily points among the server's activities (30 points reached), the world
    // map's daily button opens the task panel on its points tab, whose chests show the points
    // they need; the first chest opens its prize's confirmation, whose get button fetches the
    // prize into the reward view.
    [Fact]
    public void DailyPointsChestGivesItsPrize()
    {
        Economy.Activities((2201, ActivityState.ACT_CAN_TAKE), (2202, ActivityState.created), (2203, ActivityState.created),
            (2204, ActivityState.created), (2101, ActivityState.ACT_TAKEN));
        WorldMapPanel map = Economy.Map();
        Economy.CloseHints();
        TestGame.Click(GameUtils.FindGameObjectInChildrenByName(map.menuObj, "DailyActiveBtn"));
        DailyActivePanel daily = Economy.Opened<DailyActivePanel>(UIPath.DailyActivePanel);
        Transform chests = daily.transform.Find("rootdaily/treasures");
        Assert.Equal(new[] { "30", "60", "90", "120" }, Enumerable.Range(0, 4).Select(i => chests.Find("treasure_" + i + "/NeedTxt").GetComponent<UILabel>().text));
        TestGame.Click(chests.Find("treasure_0").gameObject);
        DailyActiveConfirmPanel confirm = Economy.Opened<DailyActiveConfirmPanel>(UIPath.DailyActiveConfirmPanel);
        Assert.Equal("Reach 30 points", confirm.transform.Find("root/Desc").GetComponent<UILabel>().text);
        Economy.Click(confirm, "root/GetBtn");
        RewardGiftView reward = Economy.Opened<RewardGiftView>(UIPath.RewardGiftView);
        Economy.Click(reward, "root/bg/Sprite");
        Economy.Closed(UIPath.RewardGiftView);
        Economy.Click(daily, "closebtn");
        Economy.Closed(UIPath.DailyActivePanel);
    }

    // Job 40: the points tab's rows show their daily activity: its title and progress.
    [Fact]
    public void DailyPointsRowShowsItsActivity()
    {
        WorldMapPanel map = Economy.Map();
        Economy.CloseHints();
        TestGame.Click(GameUtils.FindGameObjectInChildrenByName(map.menuObj, "DailyActiveBtn"));
        DailyActivePanel daily = Economy.Opened<DailyActivePanel>(UIPath.DailyActivePanel);
        TestGame.RunUntil(() => daily.transform.Find("rootdaily/m_activesList/0") != null, "the daily rows");
        Assert.Equal("Play one song", daily.transform.Find("rootdaily/m_activesList/0/titleTxt").GetComponent<UILabel>().text);
        Assert.Equal("0/1", daily.transform.Find("rootdaily/m_activesList/0/progressTxt").GetComponent<UILabel>().text);
        Economy.Click(daily, "closebtn");
        Economy.Closed(UIPath.DailyActivePanel);
    }

    // Job 41: with the lucky draw open among the server's special activities, the world map's
    // lucky-draw building opens the draw; its coin draw button draws, and the prize the server
    // answers shows in the reward view once the chest has opened.
    [Fact]
    public void LuckyDrawDrawsAPrize()
    {
        TestGame.LogIn();
        TestGame.Server.AddToAnswers<ACSSpecialActionResp>(resp => resp.stSpecialActInfo = new SpecialActInfo
        {
            actType = SpecialActType.Action_Pray_CoinRaffle_1_Free, ifOpen = 1, itemsToGet = { new ItemBase { nItemID = 30001, nQuantity = 1 } },
        });
        TestGame.RunUntil(() => Singleton<ActProxy>.instance.GetSpecialActInfo(SpecialActType.Action_Pray_CoinRaffle_1_Free)?.ifOpen == 1, "the lucky draw open");

        Economy.Map();
        TestGame.RunUntil(() => SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>() != null, "the world map");
        TestGame.TapBuilding(WorldMapView.BuildingType.LuckyDraw);
        LuckyDrawMng draw = Economy.Opened<LuckyDrawMng>(UIPath.LuckyDrawMng_prefabName);
        TestGame.Click(draw.generone);
        RewardView reward = Economy.Opened<RewardView>(UIPath.RewardView_prefabName);
        TestGame.RunUntil(() => reward.transform.Find("panel/bg/Sprite").GetComponent<BoxCollider>().enabled, "the prize shown");
        Assert.Contains("Gift box", reward.GetComponentsInChildren<UILabel>().Where(l => l.name == "name").Select(l => l.text));
        Economy.Click(reward, "panel/bg/Sprite");
        Economy.Closed(UIPath.RewardView_prefabName);
        Economy.Click(draw, "CloseBtn");
        Economy.Closed(UIPath.LuckyDrawMng_prefabName);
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

        AvatarStylePanel style = OpenTryOn();
        Func<ItemItem> jacket = () => style.m_ItemsList.GetComponentsInChildren<ItemItem>().First(r => UserData.Get(r.root).obj is ulong id && id == 900301);
        TestGame.Click(jacket().root);
        Assert.True(jacket().onxx.gameObject.activeSelf);
        TestGame.RunUntil(() => style.QuickAttr().m_Score.text.EndsWith(":88"), "the grade shown");

        TestGame.Click(style.m_Revert);
        Assert.False(jacket().onxx.gameObject.activeSelf);
        Economy.Back(style);
        Economy.Closed(UIPath.AvatarStylePanel);
        foreach (string path in new[] { UIPath.ArenaPanel, UIPath.AmusementCenterPanel })
        {
            Economy.Back(TestGame.Panel<BasePanel>(path));
            Economy.Closed(path);
        }
    }

    // The try-on panel, from the arena's fitting room.
    static AvatarStylePanel OpenTryOn()
    {
        Economy.Map();
        TestGame.RunUntil(() => SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>() != null, "the world map");
        TestGame.TapBuilding(WorldMapView.BuildingType.Amusement);
        Economy.Click(Economy.Opened<BasePanel>(UIPath.AmusementCenterPanel), "ArenaBtn");
        Economy.Click(Economy.Opened<ArenaPanel>(UIPath.ArenaPanel), "FittingRoomBtn");
        return Economy.Opened<AvatarStylePanel>(UIPath.AvatarStylePanel);
    }

    // The try-on panel's settings button opens the settings, its store button the store
    // lobby.
    [Fact]
    public void TryOnPanelOpensTheSettingsAndTheStore()
    {
        AvatarStylePanel style = OpenTryOn();
        Economy.Click(style, "style/GotoSettingBtn");
        // The first time, the settings guide holds the close button back for 3 seconds.
        GameObject close = Economy.Opened<GameSetNewPanel>(UIPath.GameSetNewPanel).transform.Find("bg/btnclose").gameObject;
        TestGame.RunUntil(() => UIEventListener.Get(close).onClick != null, "the close button");
        TestGame.Click(close);
        Economy.Closed(UIPath.GameSetNewPanel);
        Economy.Click(style, "style/GotoStoreBtn");
        Economy.Back(Economy.Opened<StoreLobbyPanel>(UIPath.StoreLobbyPanel));
        Economy.Closed(UIPath.StoreLobbyPanel);
        foreach (string path in new[] { UIPath.AvatarStylePanel, UIPath.ArenaPanel, UIPath.AmusementCenterPanel })
        {
            Economy.Back(TestGame.Panel<BasePanel>(path));
            Economy.Closed(path);
        }
    }
}
