using RALSAVO;
using UnityEngine;
using Xunit;

// The level-up and unlock notices after log-in, against the stand-in server.
[Collection("player loop")]
public class LevelUpJobTests
{
    // Job 47: the server raises the role to level 2; the level-up notice shows the new level, and
    // closing it brings the notice of the module that level 2 unlocks (openModule.xml), whose
    // button closes it.
    [Fact]
    public void LevelUpShowsItsNoticeThenTheModuleItUnlocks()
    {
        TestGame.LogIn();
        // The notices wait their turn behind the sign-in panel that the log-in shows.
        SignInPanel signIn = TestGame.Panel<SignInPanel>(UIPath.SignInPanel);
        if (signIn != null) TestGame.Click(signIn.close);
        int level = RoleManager.instance.myPlayerData.publicInfo.Level;
        Assert.Equal(1, level);
        TestGame.Server.Push(new PDBUpdateRoleAssetNoti { arrAssetType = { AssetType.assetTypeLevel }, arrOldAsset = { 1 }, arrNewAsset = { 2 } });
        TestGame.RunUntil(() => TestGame.Panel<LevelUp>(UIPath.LevelUp_prefabName) != null, "the level-up notice");
        LevelUp notice = TestGame.Panel<LevelUp>(UIPath.LevelUp_prefabName);
        Assert.Equal("2", notice.transform.Find("levelnum/Label").GetComponent<UILabel>().text);

        TestGame.Click(notice.transform.Find("UICamera/Sprite").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<UnLock>(UIPath.UnLock_prefabName) != null, "the unlock notice");
        UnLock unlock = TestGame.Panel<UnLock>(UIPath.UnLock_prefabName);
        Assert.Equal("Garden", unlock.transform.Find("UICamera/lock/Label").GetComponent<UILabel>().text);
        Assert.True(Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.Garden));

        TestGame.Click(unlock.transform.Find("UICamera/btn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<UnLock>(UIPath.UnLock_prefabName) == null, "the unlock notice closed");
    }
}
