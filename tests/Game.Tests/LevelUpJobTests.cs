using RALSAVO;
using UnityEngine;
using Xunit;

// The level-up and unlock notices after log-in, against the stand-in server.
[Collection("player loop")]
public class LevelUpJobTests
{
    // Job 47: the server raises the role a level; the level-up notice shows the new level, and
    // closing it brings the notice of the module that level unlocks (openModule.xml: the garden
    // at level 2, the keepsakes at 3; the garden's test may have raised the role to 2 before),
    // whose button shows the module: the garden opens.
    [Fact]
    public void LevelUpShowsItsNoticeThenTheModuleItUnlocks()
    {
        TestGame.LogIn();
        // The notices wait their turn behind the sign-in panel that the log-in shows.
        SignInPanel signIn = TestGame.Panel<SignInPanel>(UIPath.SignInPanel);
        if (signIn != null) TestGame.Click(signIn.close);
        int level = RoleManager.instance.myPlayerData.publicInfo.Level + 1;
        Assert.InRange(level, 2, 3);
        TestGame.Server.Push(new PDBUpdateRoleAssetNoti { arrAssetType = { AssetType.assetTypeLevel }, arrOldAsset = { level - 1 }, arrNewAsset = { level } });
        TestGame.RunUntil(() => TestGame.Panel<LevelUp>(UIPath.LevelUp_prefabName) != null, "the level-up notice");
        LevelUp notice = TestGame.Panel<LevelUp>(UIPath.LevelUp_prefabName);
        Assert.Equal(level.ToString(), notice.transform.Find("levelnum/Label").GetComponent<UILabel>().text);

        TestGame.Click(notice.transform.Find("UICamera/Sprite").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<UnLock>(UIPath.UnLock_prefabName) != null, "the unlock notice");
        UnLock unlock = TestGame.Panel<UnLock>(UIPath.UnLock_prefabName);
        Assert.Equal(level == 2 ? "Garden" : "Keepsakes", unlock.transform.Find("UICamera/lock/Label").GetComponent<UILabel>().text);
        Assert.True(Singleton<NoticProxy>.instance.IsUnLockForLockIndex(level == 2 ? LockIndex.Garden : LockIndex.LoveToken));

        TestGame.Click(unlock.transform.Find("UICamera/btn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<UnLock>(UIPath.UnLock_prefabName) == null, "the unlock notice closed");
        if (level == 2)
        {
            TestGame.RunUntil(() => TestGame.Panel<GardenPanel>(UIPath.GardenPanel) != null, "the garden shown");
            TestGame.Click(TestGame.Panel<GardenPanel>(UIPath.GardenPanel).transform.Find("CloseBtn").gameObject);
            TestGame.RunUntil(() => TestGame.Panel<GardenPanel>(UIPath.GardenPanel) == null, "the garden closed");
        }
    }
}
