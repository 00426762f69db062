using UnityEngine;
using Xunit;

// The world map after log-in: its panel shows the role and a button per menu; the menu button opens
// the right menu.
[Collection("player loop")]
public class WorldMapTests
{
    static WorldMapPanel Map()
    {
        TestGame.LogIn();
        TestGame.RunUntil(() => TestGame.Panel<WorldMapPanel>(UIPath.WorldMapPanel) != null, "the world map panel");
        PlayerLoop.RunFrame();
        return TestGame.Panel<WorldMapPanel>(UIPath.WorldMapPanel);
    }

    static string Text(Component panel, string path)
    {
        return panel.transform.Find(path).GetComponent<UILabel>().text;
    }

    // Job 12: the role's name, level and VIP, a shown button for each current menu, the welfare
    // menus in the welfare box behind its button.
    [Fact]
    public void WorldMapShowsTheRoleAndAButtonPerMenu()
    {
        WorldMapPanel map = Map();
        PlayerPublicInfo me = RoleManager.instance.myPlayerData.publicInfo;
        Assert.Equal("Ada", Text(map, "UI/RoleInfo/RoleName"));
        Assert.Equal(me.Level.ToString(), Text(map, "UI/RoleInfo/RoleLevel"));
        Assert.Equal("VIP" + me.VipLevel, Text(map, "UI/RoleInfo/VipBtn/VipLevel"));
        foreach (WorldMapManager.MenuType type in WorldMapManager.AllMenus)
        {
            GameObject button = GameUtils.FindGameObjectInChildrenByName(map.menuObj, type + "Btn");
            bool current = System.Array.IndexOf(SingletonMonoBehaviour<WorldMapManager>.instance.CurrentMenus, type) >= 0;
            Assert.Equal(current, button.activeSelf);
        }
        Assert.Equal(map.welfareGrid, GameUtils.FindGameObjectInChildrenByName(map.menuObj, "SignBtn").transform.parent);
        Assert.True(map.welfareToggle.gameObject.activeSelf);
    }

    // The Menu button opens the right menu; its close button closes it.
    [Fact]
    public void MenuButtonOpensTheRightMenuAndItsCloseButtonClosesIt()
    {
        WorldMapPanel map = Map();
        TestGame.Click(map.transform.Find("UI/Btns1/panel/MenuBtn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<LeftMenuPanel>(UIPath.RightMenuPanel) != null, "the right menu");
        LeftMenuPanel menu = TestGame.Panel<LeftMenuPanel>(UIPath.RightMenuPanel);
        TestGame.Click(menu.transform.Find("root/CloseBtn").gameObject);
        TestGame.RunUntil(() => !SingletonBehaviour<UIManager>.instance.IsPanelActive(UIPath.RightMenuPanel), "the right menu closed");
    }
}
