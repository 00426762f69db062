using UnityEngine;
using Xunit;

// The settings, quit box, share and number-board jobs from the world map, against the stand-in
// server and publisher service.
[Collection("player loop")]
public class SettingsJobTests
{
    // Job 48: the settings entry of the world map's right menu opens the settings panel; its
    // music slider, dragged from full to a quarter of its bar, stores the volume and the
    // background music plays at it.
    [Fact]
    public void MusicVolumeSetOnTheSettingsPanelIsStoredAndApplied()
    {
        Economy.RightMenu("Item2/Setting");
        GameSetNewPanel panel = Economy.Opened<GameSetNewPanel>(UIPath.GameSetNewPanel);
        TestGame.RunUntil(() => panel.musicBar.onChange.Count > 0, "the settings panel shown");
        ScreenConsole.Drag(panel.musicBar.gameObject, new Vector2(-120f, 0f));
        Assert.Equal(0.25f, GameSetting.GetBGVolume());
        Assert.Equal(0.25f, SingletonBehaviour<AudioManager>.instance.GetComponents<AudioSource>()[0].volume);
        Economy.Click(panel, "bg/btnclose");
        Economy.Click(TestGame.Panel<LeftMenuPanel>(UIPath.RightMenuPanel), "root/CloseBtn");
        PlayerLoop.RunFrame();
    }

    // The settings guide, forced at the first visit after a log-in, played to the end of
    // its dialog sets the role's data flag, so the next visit is not guided: its close button works
    // at once.
    [Fact]
    public void SettingsGuidePlayedToItsEndIsNotForcedAgain()
    {
        StartTests.SignOutToTheLogInScreen();
        StartTests.EnterAsAda();
        Economy.CloseHints();
        Economy.RightMenu("Item2/Setting");
        GameObject close = Economy.Opened<GameSetNewPanel>(UIPath.GameSetNewPanel).transform.Find("bg/btnclose").gameObject;
        DialogPanel dialog = Economy.Opened<DialogPanel>(UIPath.DialogPanelName);
        for (int line = 0; line <= 3; line++)
            TestGame.Click(dialog.goButtonNext);
        Economy.Closed(UIPath.DialogPanelName);
        TestGame.RunUntil(() => UIEventListener.Get(close).onClick != null, "the close button");
        TestGame.Click(close);
        Economy.Closed(UIPath.GameSetNewPanel);
        PlayerLoop.RunFrame();
        Economy.Click(TestGame.Panel<LeftMenuPanel>(UIPath.RightMenuPanel), "root/box1/List/Item2/Setting");
        close = Economy.Opened<GameSetNewPanel>(UIPath.GameSetNewPanel).transform.Find("bg/btnclose").gameObject;
        Assert.NotNull(UIEventListener.Get(close).onClick);
        Assert.Null(TestGame.Panel<DialogPanel>(UIPath.DialogPanelName));
        TestGame.Click(close);
        Economy.Closed(UIPath.GameSetNewPanel);
        Economy.CloseRightMenu();
    }

    // Job 49: the right menu's photo entry takes a screenshot and opens the share view with a
    // button for each platform of the publisher's share config; the first one shares the shot
    // through the platform SDK, whose refusal is toasted.
    [Fact]
    public void ScreenshotSharedFromTheShareViewsPlatformButton()
    {
        Economy.RightMenu("Item2/Photo");
        ShareView share = Economy.Opened<ShareView>(UIPath.ShareView);
        Economy.Click(share, "platforms/0");
        Economy.Closed(UIPath.ShareView);
        string failed = StringTableReader.instance.GetItem("share_failed");
        TestGame.RunUntil(() => System.Array.Exists(TestGame.Panel<MessagePanel>(UIPath.MessagePanel).table.GetComponentsInChildren<UILabel>(), l => l.text == failed), "the share's answer toasted");
        Economy.Click(TestGame.Panel<LeftMenuPanel>(UIPath.RightMenuPanel), "root/CloseBtn");
        PlayerLoop.RunFrame();
    }

    // Job 49: the count of a store buy's tips opens the number board; its keys type 1, 2, back,
    // 5, the tips show 15 and their price, and OK closes the board.
    [Fact]
    public void NumberBoardTypesTheBuyCount()
    {
        StorePanel store = Economy.OpenStore(StoreGroupType.Item);
        TestGame.Click(store.m_GoodsList.GetComponentInChildren<GoodsItem>().buy.gameObject);
        ItemTipsPanel tips = Economy.Opened<ItemTipsPanel>(UIPath.ItemTipsPanel);
        TestGame.Click(tips.m_Input);
        NumberBoardPanel board = Economy.Opened<NumberBoardPanel>(UIPath.NumberBoardPanel);
        foreach (string key in new[] { "1", "2", "back", "5" })
            Economy.Click(board, "bk/grid/" + key);
        Assert.Equal("15", tips.m_Count.text);
        Assert.Equal("450", tips.transform.Find("root/itemarea/price/value1").GetComponent<UILabel>().text);
        Economy.Click(board, "bk/grid/ok");
        Economy.Closed(UIPath.NumberBoardPanel);
        Economy.Click(tips, "m_Exit");
        Economy.CloseStore(store);
    }
}

// The quit job, which ends the test run's game: it runs last (the "quit" collection).
[Collection("quit")]
public class QuitJobTests
{
    // Told when the game quits.
    class QuitWatch : MonoBehaviour
    {
        public bool quit;
        void OnApplicationQuit() { quit = true; }
    }

    // Job 48: the back key asks whether to quit; Cancel closes the box and the game goes on, OK
    // quits the game: at the frame's end its objects are destroyed (a confession's answer panel
    // open and another's hint queued, without an exception), and the network manager's net
    // thread with them closes the connection.
    [Fact]
    public void BackKeyQuitBoxCancelledThenConfirmed()
    {
        Economy.Map();
        QuitWatch watch = new GameObject("QuitWatch").AddComponent<QuitWatch>();
        PlayerLoop.PressKey(KeyCode.Escape);
        Assert.Equal("Sure_quit_game", Economy.Opened<MessageBoxPanel>(UIPath.MessageBox).transform.Find("Content").GetComponent<UILabel>().text);
        Economy.AnswerBox("CancleBtn");
        Assert.False(watch.quit);

        Economy.CloseHints();
        foreach (long confesser in new[] { 20031L, 20032L })
            TestGame.Server.Push(new RALSAVO.RLSConfessNoti { confesserID = confesser, confesseeID = RoleManager.instance.RoleId, confessIDCard = FriendManager.NormalConfessionCardId });
        SocialJobTests.Opened<BasePanel>(FriendManager.GetLoverConfessionConfirmUIPath(FriendManager.NormalConfessionCardId));
        PlayerLoop.PressKey(KeyCode.Escape);
        NetMessageManager net = NetMessageManager.Instance;
        Assert.True(net.Connected);
        Assert.Empty(WorldMapTests.Exceptions(() => Economy.Click(Economy.Opened<MessageBoxPanel>(UIPath.MessageBox), "OKBtn"), 1));
        Assert.True(watch.quit);
        Assert.True(net == null && SingletonBehaviour<GameManager>.instance == null);
        TestGame.RunUntil(() => !net.Connected, "the connection closed");
    }
}
