/*
 * Routes menu button presses to the proxy or panel load that shows each feature, and holds the
 * small actions behind other buttons: friend, task, settings, store, flying and screenshot
 * sharing. ClickMenu maps a MenuType to one of the Open methods or straight to an activity panel
 * request, so callers need only the enum value. Several openers first check the current guide type
 * and do nothing while the fate guide runs. Screenshot sharing runs as a coroutine on the shared
 * CoroutineProvider: it waits for the frame to finish, captures it with the main camera and, if
 * present, the head-text camera, then hands the image to the share view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;
using ProtoBuf;
using static WorldMapManager;

public partial class MenuBtnProxy : BaseProxy<IMenuBtnProxy>
{
    void Start()
    {
    }

    void Update()
    {

    }

    #region 菜单处理
    /// <summary>
    /// 遵循为preload的公共panel，其他的都预加载panel
    /// </summary>
    /// <param name="type">菜单按纽类型</param>
    public void ClickMenu(MenuType type)
    {
        // MenuType values with no case here do nothing. Activity cases build an ActivityAllInfokey
        // from a big type plus an index; some indices are fixed literals, others are read from
        // another proxy at the moment of the click.
        switch (type)
        {
            case MenuType.Mail:
                OpenMail();
                break;
            case MenuType.DailyActive:
                OpenDailyActive();
                break;
            case MenuType.Compensate:
                OpenCompensate();
                break;
            case MenuType.FirstPay:
                OpenFirstPay();
                break;
            case MenuType.Carnival:
                OpenCarnival();
                break;
            case MenuType.Recharge:
                OpenRecharge();
                break;
            case MenuType.Sign:
                OpenSign();
                break;
            case MenuType.Raffle:
                OpenRaffle();
                break;
            case MenuType.Activity:
                OpenActivity();
                break;
            case MenuType.Menu:
                OpenMenu();
                break;
            case MenuType.CumulativeLogin:
                OpenCumulativeLogin();
                break;
            case MenuType.RechargeActive://新活动的充值
                OpenRechargeActive();
                break;
            case MenuType.OpenActive://开服活动
                OpenActive();
                break;
            case MenuType.OnePay:
                // The index 4 is passed as written under the recharge-activity big type and is
                // shown through ActRechangeProxy, not ActProxy.
                Singleton<ActRechangeProxy>.instance.ShowActivityPanel(new ActivityAllInfokey(ActBigtype.EActivityRechangeAct, 4));
                break;
            case MenuType.CumulativeOnline://累积在线
                // The index is read from ActGiftProxy when the button is pressed and cast to int,
                // so it follows whatever that proxy holds at that time.
                Singleton<ActProxy>.instance.ShowActivityPanel(new ActivityAllInfokey(ActBigtype.EActivity, (int)Singleton<ActGiftProxy>.instance.ActIndex));
                break;
            //新的运营活动
            case MenuType.WeChat:
                Singleton<ActProxy>.instance.ShowActivityPanel(new ActivityAllInfokey(ActBigtype.EActivity, 17));
                break;
            //新的运营活动
            case MenuType.InviteCode:
                Singleton<ActProxy>.instance.ShowActivityPanel(new ActivityAllInfokey(ActBigtype.EActivity, 22));
                break;
            case MenuType.Garden:
                Singleton<GardenProxy>.instance.ShowGardenPanel(false);
                break;
            case MenuType.DoubleDance:
                // The three Double cases share the same call shape and differ only in which
                // TitleGiftProxy index property they read.
                Singleton<ActProxy>.instance.ShowActivityPanel(new ActivityAllInfokey(ActBigtype.EActivity, Singleton<TitleGiftProxy>.instance.DoubelIndex21));
                break;
            case MenuType.DoubleExp:
                Singleton<ActProxy>.instance.ShowActivityPanel(new ActivityAllInfokey(ActBigtype.EActivity, Singleton<TitleGiftProxy>.instance.DoubelIndex19));
                break;
            case MenuType.DoubleGift:
                Singleton<ActProxy>.instance.ShowActivityPanel(new ActivityAllInfokey(ActBigtype.EActivity, Singleton<TitleGiftProxy>.instance.DoubelIndex20));
                break;
        }
    }
    #endregion 菜单处理

    // friend
    public void OpenFriend()
    {
        // While the fate guide is active, the friend panel is not opened.
        if (Singleton<GuideProxy>.instance.curType == GuideType.FateGuide)
        {
            return;
        }
        Singleton<EventManager>.instance.showFriend();
    }

    // task
    public void OpenTask()
    {
        if (Singleton<GuideProxy>.instance.curType == GuideType.FateGuide)
        {
            return;
        }
        // Tasks and daily activity open the same DailyActiveProxy panel; tasks pass 0 here and
        // OpenDailyActive passes 1.
        Singleton<DailyActiveProxy>.instance.ShowPanel(0);
    }

    #region 运营活动

    public void OpenActive()
    { //弹窗-废弃
    }

    public void OpenRechargeActive()
    { //充值活动
    }

    #endregion

    public void OpenMenu()
    {
        if (Singleton<GuideProxy>.instance.curType == GuideType.FateGuide)
        {
            return;
        }
        // For these three guide types the screen is locked before the panel load is requested, so
        // the lock is already in place while the panel loads.
        if (Singleton<GuideProxy>.instance.curType == GuideType.AddPlayerInfo ||
            Singleton<GuideProxy>.instance.curType == GuideType.AvatarLevelUpGuide ||
            Singleton<GuideProxy>.instance.curType == GuideType.CompositeGuide)
        {
            Singleton<GuideProxy>.instance.TryLockAllScreen();
        }
        // The load is asynchronous, so OpenMenu returns before the right menu panel exists; the
        // callback runs only once it has loaded.
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.RightMenuPanel, (go) =>
        {
            switch (Singleton<GuideProxy>.instance.curType)
            {
                case GuideType.AddPlayerInfo:
                    {
                        break;
                    }
                default: break;
            }
        });
    }

    public void OpenMail()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.MailPanel);
    }

    public void OpenCompensate()
    {
        // Compensation reuses the mail panel, but passes UIData<bool>(true), while OpenMail opens
        // the same panel with no data.
        SingletonBehaviour<UIManager>.instance.AddPanelAsync<bool>(UIPath.MailPanel, new UIData<bool>(true));
    }

    public void OpenDailyActive()
    {
        Singleton<DailyActiveProxy>.instance.ShowPanel(1);
    }
    public void OpenInviteFriends()
    {
        // A WeddingRoomInfo room gets wedding invitations; any other room info, null included,
        // falls to the common mode, since a null value fails the type test.
        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo is WeddingRoomInfo)
        {
            Singleton<InviteFriendsProxy>.instance.ShowInvView(RALSAVO.GameMeans.GAMEMEANS_WEDDING);
        }
        else
        {
            Singleton<InviteFriendsProxy>.instance.ShowInvView(RALSAVO.GameMeans.GAMEMEANS_COMMON);
        }
    }

    public void OpenActivity()
    {
        // A key of big type None with index 0 opens the activity panel without naming a specific
        // activity.
        Singleton<ActProxy>.instance.ShowActivityPanel(new ActivityAllInfokey(ActBigtype.None, 0));
    }

    public void OpenCumulativeLogin()
    {
        Singleton<ActivityCumulativeLoginProxy>.instance.ShowPanel();
    }

    public void OpenWelfare()
    {
        // Welfare opens no panel; it only calls ShowYetOpen.
        ShowYetOpen();
    }
    /// <summary>
    /// 显示个人信息
    /// </summary>
    public void OpenMyInfo()
    {
        Singleton<EventManager>.instance.showMyInfo();
    }

    public void OpenStore()
    {
        Singleton<EventManager>.instance.showStorePanel();
    }

    public void OpenBag()
    {
        Singleton<ItemProxy>.instance.PendingShowBagPanel();
    }

    //商城，时装
    public void OpenStyleBag()
    {
        Singleton<AvatarStyleProxy>.instance.SwitchStyleShow(StylePanelTarget.Bag);
    }
    public void OpenStyleStore()
    {
        Singleton<AvatarStyleProxy>.instance.SwitchStyleShow(StylePanelTarget.Store);
    }

    public void OpenPrestStore()
    {
        Singleton<StoreLobbyProxy>.instance.SelectStore(StoreType.Prest);
    }

    public void OpenGuild()
    {
        Singleton<EventManager>.instance.showGuild();
    }

    public void OpenSetting()
    {
        Singleton<GameSetProxy>.instance.ShowNewGameSetPanel();
    }

    public void OpenFirstPay()
    {
        Singleton<VipPayProxy>.instance.ShowFirstPayPanel();
    }

    public void OpenCarnival()
    {
        Singleton<ActiveHappy7DayProxy>.instance.ShowPanel();
    }

    public void OpenRecharge()
    {
        Singleton<VipPayProxy>.instance.ShowPayPanel(true);
    }

    // 每日签到，活动
    public void OpenSign()
    {
        Singleton<SignInProxy>.instance.ShowSignInPanel();
    }
    public void OpenRaffle()
    {
        Singleton<LuckyDrawMngProxy>.instance.ShowPanel();
    }

    public void OpenChat()
    {
        Singleton<EventManager>.instance.showChatPanel();
    }
    #region 截图
    public void TakePhoto()
    {
        OnScreenShot();
    }
    #endregion

    #region 飞行

    public void SetFly(bool fly)
    {
        // Nothing is sent when the player's CanFly already equals the requested value, so
        // RoleManager.SetFly is called only on a real change.
        if (SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.CanFly == fly)
        {
            return;
        }
        SingletonMonoBehaviour<RoleManager>.instance.SetFly(fly);
    }
    #endregion
    #region 截图分享

    public void OnScreenShot()
    {
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(ScreenShotAndShare());
    }
    public IEnumerator ScreenShotAndShare()
    {
        // Waiting for the end of the frame means the capture reads a fully rendered frame rather
        // than one still being drawn.
        yield return new WaitForEndOfFrame();
        // The main camera goes into the list first; the head-text camera is added only when that
        // panel currently exists.
        List<Camera> cams = new List<Camera>();
        cams.Add(SingletonBehaviour<CameraManager>.instance.MainCamera);
        GameObject goHeadText = SingletonBehaviour<UIManager>.instance.GetPanel(UIPath.RoomHeadTextPanel);
        if (goHeadText != null)
        {
            cams.Add(goHeadText.GetComponentInChildren<Camera>());
        }
        // The capture covers the whole screen at its current pixel size.
        Texture2D screen = TakeScreenShot.CaptureImage(cams, Screen.width, Screen.height);
        if (screen == null)
        {
            // A failed capture ends the coroutine without opening the share view.
            yield break;
        }

        // The share text comes from the string table under the key sharecontent.
        string sharecontent = Singleton<StringTableReader>.instance.GetItem("sharecontent");
        ShareProxy.ShowScreenshotView(screen, sharecontent);
    }
    #endregion
}
