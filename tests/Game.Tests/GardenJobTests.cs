using System.Collections.Generic;
using RALSAVO;
using UnityEngine;
using Xunit;

// The garden from the world map's Garden button, against the stand-in server.
[Collection("player loop")]
public class GardenJobTests
{
    // The role's three pots as the server holds them: pot 0 as given, the others empty.
    static void Pots(PotInfo first)
    {
        TestGame.Server.AddToAnswers<RLSGardenInfoResp>(resp => resp.arrPotInfo.AddRange(new List<PotInfo> { first, new PotInfo { id = 1 }, new PotInfo { id = 2 } }));
    }

    // The Garden button once level 2 has unlocked the garden (its notices clicked through; the
    // unlock's button opens the garden, closed here).
    static GameObject GardenButton()
    {
        TestGame.LogIn();
        TestGame.RunUntil(() => TestGame.Panel<WorldMapPanel>(UIPath.WorldMapPanel) != null, "the world map panel");
        WorldMapPanel map = TestGame.Panel<WorldMapPanel>(UIPath.WorldMapPanel);
        if (RoleManager.instance.myPlayerData.publicInfo.Level < 2)
        {
            SignInPanel signIn = TestGame.Panel<SignInPanel>(UIPath.SignInPanel);
            if (signIn != null) TestGame.Click(signIn.close);
            TestGame.Server.Push(new PDBUpdateRoleAssetNoti { arrAssetType = { AssetType.assetTypeLevel }, arrOldAsset = { 1 }, arrNewAsset = { 2 } });
            TestGame.RunUntil(() => TestGame.Panel<LevelUp>(UIPath.LevelUp_prefabName) != null, "the level-up notice");
            TestGame.Click(TestGame.Panel<LevelUp>(UIPath.LevelUp_prefabName).transform.Find("UICamera/Sprite").gameObject);
            TestGame.RunUntil(() => TestGame.Panel<UnLock>(UIPath.UnLock_prefabName) != null, "the unlock notice");
            TestGame.Click(TestGame.Panel<UnLock>(UIPath.UnLock_prefabName).transform.Find("UICamera/btn").gameObject);
            TestGame.RunUntil(() => TestGame.Panel<GardenPanel>(UIPath.GardenPanel) != null, "the garden the unlock opens");
            TestGame.Click(TestGame.Panel<GardenPanel>(UIPath.GardenPanel).transform.Find("CloseBtn").gameObject);
        }
        GameObject button = map.transform.Find("UI/Btns1/panel/grid/GardenBtn").gameObject;
        TestGame.RunUntil(() => button.activeInHierarchy && TestGame.Panel<GardenPanel>(UIPath.GardenPanel) == null, "the Garden button");
        return button;
    }

    // A click on pot 0 once it shows, then on its menu's button.
    static void PotMenu(GardenPanel garden, GameObject button)
    {
        TestGame.Click(garden.m_FlowerPrefab);
        TestGame.RunUntil(() => garden.m_OpRoot.activeSelf, "the pot's menu");
        TestGame.Click(button);
    }

    // Job 49: the Garden button opens the garden with the server's three pots; an empty pot's
    // seed picker lists the seed of the bag, whose click sows it; the pot then wants water, and
    // its menu's water button waters it; ripe, its reap button reaps it. Each request reaches the
    // server with the pot (and the seed).
    [Fact]
    public void PotSownWateredAndReaped()
    {
        GameObject button = GardenButton();
        int now = Singleton<TimeManager>.instance.GetServerSeconds();
        TestGame.Server.Push(new PDBItemUpdateNoti { arrAddedItemUnit = { new ItemUnit { nItemInsID = 900701, nItemID = 3522, nQuantity = 1 } } });
        TestGame.RunUntil(() => Singleton<ItemProxy>.instance.GetItemCountByItemID(3522) == 1, "the seed in the bag");
        Pots(new PotInfo { id = 0 });
        var sent = new List<string>();
        TestGame.Server.AddToAnswers<RLSGardenSowReq, RLSGardenSowResp>((req, resp) =>
        {
            sent.Add("sow " + req.nPotID + " " + req.nSeedID);
            Pots(new PotInfo { id = 0, seedId = 3522, ripeTimestamp = (uint)now + 3600 });
        });
        TestGame.Server.AddToAnswers<RLSGardenWaterReq, RLSGardenWaterResp>((req, resp) =>
        {
            sent.Add("water " + req.nPotID);
            Pots(new PotInfo { id = 0, seedId = 3522, ripeTimestamp = (uint)now - 1, waterCountdownTime = 1800, fruitId = 3523 });
        });
        TestGame.Server.AddToAnswers<RLSGardenReapReq, RLSGardenReapResp>((req, resp) =>
        {
            sent.Add("reap " + req.nPotID);
            Pots(new PotInfo { id = 0 });
        });

        TestGame.Click(button);
        TestGame.RunUntil(() => TestGame.Panel<GardenPanel>(UIPath.GardenPanel) != null, "the garden");
        GardenPanel garden = TestGame.Panel<GardenPanel>(UIPath.GardenPanel);
        TestGame.RunUntil(() => garden.m_FlowerPrefab.activeSelf, "pot 0");
        PlayerLoop.RunFrame();
        TestGame.Click(garden.m_FlowerPrefab);
        TestGame.RunUntil(() => garden.m_SeedRoot.activeSelf && garden.m_SeedPrefab.activeSelf, "the seed picker");
        PlayerLoop.RunFrame();
        Assert.Equal("Rose seed", garden.m_SeedPrefab.GetComponent<SeedItem>().m_SeedName.text);
        TestGame.Click(garden.m_SeedPrefab);
        TestGame.RunUntil(() => garden.m_FlowerPrefab.GetComponent<PotItem>().m_Water.gameObject.activeSelf, "the sown pot wanting water");

        PotMenu(garden, garden.m_OpWater);
        TestGame.RunUntil(() => garden.m_FlowerPrefab.GetComponent<PotItem>().m_Gather.gameObject.activeSelf, "the watered pot ripe");
        PotMenu(garden, garden.m_OpReap);
        TestGame.RunUntil(() => sent.Count == 3 && !garden.m_FlowerPrefab.GetComponent<PotItem>().m_Gather.gameObject.activeSelf, "the reaped pot empty");
        Assert.Equal(new[] { "sow 0 3522", "water 0", "reap 0" }, sent);

        TestGame.Click(garden.transform.Find("CloseBtn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<GardenPanel>(UIPath.GardenPanel) == null, "the garden closed");
    }
}
