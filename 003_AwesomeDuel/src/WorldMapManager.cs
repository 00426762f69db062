using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The world map, the hub after log-in: which menu buttons its panel shows (proxies add and remove
/// them as activities open and close) with their tips, and the WorldMap state of GameManager's
/// state machine.
/// </summary>
public class WorldMapManager : SingletonMonoBehaviour<WorldMapManager>
{
    /// <summary>
    /// The panel's buttons are named after these values plus "Btn".
    /// </summary>
    public enum MenuType
    {
        Mail,
        DailyActive,
        Compensate,
        FirstPay,
        Carnival,
        Recharge,
        Sign,
        Raffle,
        Activity,
        Menu,
        CumulativeLogin,
        RechargeActive,
        OpenActive,
        OnePay,
        CumulativeOnline,
        OnTimeOnline,
        WeChat,
        InviteCode,
        Garden,
        DoubleDance,
        DoubleExp,
        DoubleGift,
    }

    /// <summary>
    /// A button's tip text (empty hides the badge) and effect (non-zero plays it).
    /// </summary>
    public class BtnMessage
    {
        public string tips = string.Empty;
        public int effectIndex = 0;
    }

    public static MenuType[] AllMenus
    {
        get { return (MenuType[])Enum.GetValues(typeof(MenuType)); }
    }

    /// <summary>
    /// Shown until a proxy removes them; the others wait for their activity to add them.
    /// </summary>
    private List<MenuType> mMenus = new List<MenuType>
    {
        MenuType.Mail, MenuType.Compensate, MenuType.Sign, MenuType.Raffle, MenuType.Menu,
        MenuType.CumulativeLogin, MenuType.RechargeActive, MenuType.OpenActive, MenuType.WeChat,
    };

    private Dictionary<MenuType, BtnMessage> mMessages = new Dictionary<MenuType, BtnMessage>();

    public List<Action> OnMenusChangeAction = new List<Action>();
    public List<Action<MenuType>> OnMenuTipsChangeAction = new List<Action<MenuType>>();

    public MenuType[] CurrentMenus
    {
        get { return mMenus.ToArray(); }
    }

    public void AddMenu(MenuType type)
    {
        if (!mMenus.Contains(type))
        {
            mMenus.Add(type);
            WeakAction.Execute(OnMenusChangeAction);
        }
    }

    public void RemoveMenu(MenuType type)
    {
        if (mMenus.Remove(type))
        {
            WeakAction.Execute(OnMenusChangeAction);
        }
    }

    public BtnMessage GetMenuMessage(MenuType type)
    {
        BtnMessage msg;
        if (!mMessages.TryGetValue(type, out msg))
        {
            msg = new BtnMessage();
            mMessages.Add(type, msg);
        }
        return msg;
    }

    public void UpdateMenuTips(MenuType type, BtnMessage message)
    {
        BtnMessage msg = GetMenuMessage(type);
        msg.tips = message.tips;
        msg.effectIndex = message.effectIndex;
        WeakAction.Execute<MenuType>(OnMenuTipsChangeAction, type);
    }

    public void UpdateMenuTips(MenuType type, string tips)
    {
        GetMenuMessage(type).tips = tips;
        WeakAction.Execute<MenuType>(OnMenuTipsChangeAction, type);
    }

    /// <summary>
    /// The scene of the world map: the first scene of the scene table that is not a room, game,
    /// show-time, hidden or leisure scene.
    /// </summary>
    public static int GetWorldMapSceneID()
    {
        foreach (var item in Singleton<SceneReader>.instance.datas)
        {
            if (item.Value.type == (int)RalsavoSceneManager.SceneType.Common)
            {
                return item.Value.key.id;
            }
        }
        return RalsavoSceneManager.Invalid_Scene_ID;
    }

    /// <summary>
    /// Entering the world map loads its scene, the player's avatar and the world map panel, then
    /// shows them with the camera fixed on the map.
    /// </summary>
    public class ChageStateControl : BaseStateChangeControl
    {
        public ChageStateControl(GameState lastState)
            : base(GameState.WorldMap, lastState)
        {
        }

        protected override void CollectNeedAssets()
        {
            base.CollectNeedAssets();
            mNeedLoadUIAssets.Add(UIPath.WorldMapPanel);
        }

        /// <summary>
        /// The panels the game marked for restoring come back with the map once it shows: the
        /// mission map after its match, the amusement centre (and the part of it played) after
        /// its game.
        /// </summary>
        public override void PendingEnter()
        {
            base.PendingEnter();
            if (Singleton<MissionProxy>.instance.isNeedRestorePanel)
            {
                subStateList.Add(GameSubState.Mission);
            }
            if (SingletonMonoBehaviour<AmusementCenterManager>.instance.CanRestore)
            {
                subStateList.Add(GameSubState.AmusementCenter);
            }
        }

        protected override void PreLoadAssets()
        {
            base.PreLoadAssets();
            int sceneId = GetWorldMapSceneID();
            if (sceneId != RalsavoSceneManager.Invalid_Scene_ID)
            {
                SingletonMonoBehaviour<RalsavoSceneManager>.instance.BGLoadGameScene(sceneId);
            }
            SingletonMonoBehaviour<RoleManager>.instance.PreloadMyAvatar();
            foreach (string panel in mNeedLoadUIAssets)
            {
                SingletonBehaviour<UIManager>.instance.PreLoadPanel(panel);
            }
        }

        protected override void ShowGameObjects()
        {
            SingletonBehaviour<EntityManager>.instance.HideEntity();
            SingletonMonoBehaviour<RalsavoSceneManager>.instance.AddGameScene();
            SingletonMonoBehaviour<RalsavoSceneManager>.instance.ShowGameScene(true);
            foreach (string panel in mNeedLoadUIAssets)
            {
                SingletonBehaviour<UIManager>.instance.AddPanelAsync(panel);
            }
            SingletonBehaviour<CameraManager>.instance.SetCameraState(CameraManager.CameraState.Fixed);
            base.ShowGameObjects();
        }

        public override void Quit()
        {
            SingletonMonoBehaviour<RalsavoSceneManager>.instance.RemoveGameScene();
            base.Quit();
        }
    }
}
