/*
 * Runs the world-map HUD: the menu buttons, the welfare dropdown, one line of chat, and the
 * player's name, photo, level, VIP and power. Awake caches the grids, creates the MenuBtnProxy and
 * subscribes to menu and chat events. Start fills in the role info, binds button clicks,
 * subscribes to role events, lays the menus out once and shows the newest chat. Buttons are looked
 * up by name as the MenuType name plus "Btn". The chat handlers share currentChat, and Update
 * closes the welfare dropdown when the selection moves outside it.
 */
using UnityEngine;

public class WorldMapPanel : BasePanel, IMenuBtnProxy
{
    private MenuBtnProxy proxy;

    public GameObject menuObj;
    public UIRichTextAdvanced chatText;
    public Transform menuGrid;
    public Transform welfareGrid;
    public GameObject ChatTextBox;
    public UIToggle welfareToggle;

    /// <summary>
    /// Collected with inactive children included, so grids under hidden objects are also flagged
    /// for relayout in MenusChangedHandler.
    /// </summary>
    UIGrid[] menuGrids;

    /// <summary>
    /// Holds the message currently shown in ChatTextBox. OnRemoveChat and OnChatFilterChange clear
    /// it only when it matches by reference or stops passing the filter.
    /// </summary>
    ChatVO currentChat;

    protected override void Awake()
    {
        //获取菜单包下所有格子组件
        menuGrids = menuObj.GetComponentsInChildren<UIGrid>(true);

        // Created in Awake because AddMenuEvents, called from Start, hands proxy.OpenChat to the
        // chat button, and Unity runs Awake before Start.
        proxy = base.gameObject.AddComponent<MenuBtnProxy>();
        // These subscriptions are registered before Start runs MenusChangedHandler, so menu
        // changes raised afterwards also refresh the buttons.
        WeakAction.Add(SingletonMonoBehaviour<WorldMapManager>.instance.OnMenusChangeAction, MenusChangedHandler);
        WeakAction.Add<WorldMapManager.MenuType>(SingletonMonoBehaviour<WorldMapManager>.instance.OnMenuTipsChangeAction, MenusTipsChangedHandler);

        WeakAction.Add<ChatVO>(SingletonMonoBehaviour<ChatManager>.instance.OnGotNewMessageAction, OnGotNewChat);
        WeakAction.Add<ChatVO>(SingletonMonoBehaviour<ChatManager>.instance.OnRemoveMessageAction, OnRemoveChat);
        WeakAction.Add(SingletonMonoBehaviour<ChatManager>.instance.OnChatFilterChangeAction, OnChatFilterChange);
        UIEventListener.Get(chatText.bg.gameObject).onClick += OnChatClickHandler;
        chatText.OnURLClickAction += ChatManager.RichTextClickHandler;
    }

    /// <summary>
    /// 菜单提示显示或隐藏
    /// </summary>
    /// <param name="type"></param>
    private void MenusTipsChangedHandler(WorldMapManager.MenuType type)
    {
        // For example, Mail looks for "MailBtn". If the button or its "tips" child is missing,
        // nothing changes, not even the effect. Empty tips hide the badge, and a nonzero
        // effectIndex plays the button's EffectTrigger.
        string name = type.ToString() + "Btn";
        GameObject btnGO = GameUtils.FindGameObjectInChildrenByName(menuObj, name);
        if (btnGO != null)
        {
            GameObject tips1 = GameUtils.FindGameObjectInChildrenByName(btnGO, "tips");

            if (tips1 != null)
            {
                WorldMapManager.BtnMessage btnMsg = SingletonMonoBehaviour<WorldMapManager>.instance.GetMenuMessage(type);
                if (string.IsNullOrEmpty(btnMsg.tips))
                {
                    Utility.Hide(tips1);
                }
                else
                {
                    Utility.Show(tips1);
                    UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(tips1, "TipsLabel");
                    if (label != null)
                    {
                        label.text = btnMsg.tips;
                    }
                }
                EffectTrigger effectTrigger = btnGO.GetComponent<EffectTrigger>();
                if (effectTrigger != null)
                {
                    if (btnMsg.effectIndex != 0)
                    {
                        effectTrigger.Play();
                    }
                    else
                    {
                        effectTrigger.Stop();
                    }
                }
            }
        }
    }
    protected override void OnEnable()
    {
        base.OnEnable();
    }
    private void OnChatClickHandler(GameObject go)
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ChatPanel);
    }

    void OnRemoveChat(ChatVO chat)
    {
        // A removed message that is not the one on screen leaves the box unchanged.
        if (chat == currentChat)
        {
            currentChat = null;
            chatText.text = string.Empty;
            Utility.Hide(ChatTextBox);
        }
    }

    void OnChatFilterChange()
    {
        // Nothing replaces a message that no longer passes the filter; the box stays hidden until
        // OnGotNewChat accepts a new one.
        if (currentChat != null && !SingletonMonoBehaviour<ChatManager>.instance.ChatIsNotInFilter(currentChat))
        {
            currentChat = null;
            chatText.text = string.Empty;
            Utility.Hide(ChatTextBox);
        }
    }

    void OnGotNewChat(ChatVO chat)
    {
        // 如果在过滤器内
        if (SingletonMonoBehaviour<ChatManager>.instance.ChatIsNotInFilter(chat))
        {
            currentChat = chat;
            Utility.Show(ChatTextBox);
            chatText.text = ChatBoxControl.GetChatStr(chat);
            chatText.ScrollToTop(true);
        }
    }

    /// <summary>
    /// 菜单个数变动
    /// </summary>
    private void MenusChangedHandler()
    {
        // Each visible button other than Menu is first moved into menuGrid, and count tallies the
        // visible welfare buttons. With Sign and Mail visible, count is 2, so every welfare button
        // is then moved into welfareGrid and WelfareBtn is shown. With only Mail visible, count is
        // 1, so Mail stays in menuGrid and WelfareBtn is hidden.
        WorldMapManager.MenuType[] allMenus = WorldMapManager.AllMenus;
        WorldMapManager.MenuType[] currentMenus = SingletonMonoBehaviour<WorldMapManager>.instance.CurrentMenus;
        WorldMapManager.MenuType[] welfareMenus = { WorldMapManager.MenuType.CumulativeLogin,//放进福利按钮里的菜单
                                                    WorldMapManager.MenuType.Sign,       
                                                    WorldMapManager.MenuType.Mail,       
                                                    WorldMapManager.MenuType.WeChat,     
                                                    WorldMapManager.MenuType.InviteCode
                                                  };
        int count = 0;
        foreach (WorldMapManager.MenuType type in allMenus)
        {
            string name = type.ToString() + "Btn";
            GameObject go = GameUtils.FindGameObjectInChildrenByName(menuObj, name);
            if (go != null)
            {
                if (System.Array.IndexOf<WorldMapManager.MenuType>(currentMenus, type) == -1)
                {
                    Utility.Hide(go);
                }
                else
                {
                    Utility.Show(go);
                    // Hidden welfare buttons do not count toward grouping.
                    if (System.Array.IndexOf<WorldMapManager.MenuType>(welfareMenus, type) != -1)//放进福利按钮的菜单个数计数
                    {
                        count += 1;
                    }
                    if (type != WorldMapManager.MenuType.Menu)//菜单按钮需要依然放置在那个格子内
                    {
                        go.transform.parent = menuGrid;
                    }
                    MenusTipsChangedHandler(type);
                }
            }
        }

        GameObject btn = GameUtils.FindGameObjectInChildrenByName(menuObj, "WelfareBtn");
        // The toggle is cleared before hiding WelfareBtn so that Update's dropdown logic sees it
        // closed.
        if (count <= 1)
        {
            UIToggle tgl = btn.GetComponent<UIToggle>();
            if (tgl != null)
            {
                tgl.value = false;
            }
            Utility.Hide(btn);
        }
        else
        {
            //放进福利按钮里的按钮
            foreach (WorldMapManager.MenuType type in welfareMenus)
            {
                string name = type.ToString() + "Btn";
                GameObject go = GameUtils.FindGameObjectInChildrenByName(menuObj, name);
                go.transform.parent = welfareGrid;
            }
            Utility.Show(btn);
        }

        //刷新所有格子，重新定位菜单和格子中的按钮
        foreach (UIGrid ui in menuGrids)
        {
            ui.repositionNow = true;
        }
    }

    void Update()
    {
        //引导中
        if (Singleton<GuideProxy>.instance.curType != GuideType.TypeNull) return;

        // The open dropdown stays open while the selected object is inside welfareGrid or is the
        // toggle itself. Selecting anything else, or nothing, closes it.
        if (welfareToggle.value)
        {
            if (UICamera.selectedObject != null &&
                NGUITools.IsChild(welfareGrid.transform, UICamera.selectedObject.transform))//判断是否点击了福利按钮下某按钮
            {
                return;
            }

            if (UICamera.selectedObject == null || UICamera.selectedObject.gameObject != welfareToggle.gameObject)
                welfareToggle.value = false;
        }
    }

    void Start()
    {
        // MenusChangedHandler runs here once after AddMenuEvents so the first layout reflects
        // CurrentMenus. Later changes arrive through the Awake subscriptions.
        setMyinfo();
        RoleAssetUpdate();
        AddMenuEvents();
        WeakAction.Add<PlayerPublicInfo>(SingletonMonoBehaviour<RoleManager>.instance.OnPlayerInfoChangeAction, RoleInfoUpdate);
        WeakAction.Add(SingletonMonoBehaviour<RoleManager>.instance.OnRoleAssetUpdate, RoleAssetUpdate);
        MenusChangedHandler();
        //加载最新的聊天记录
        ChatVO[] chats = SingletonMonoBehaviour<ChatManager>.instance.GetAllChats(50);
        if (chats.Length > 0)
        {
            OnGotNewChat(chats[chats.Length - 1]);
            Utility.Show(ChatTextBox);
        }
        else
        {
            Utility.Hide(ChatTextBox);
        }
    }

    private void AddMenuEvents()
    {
        WorldMapManager.MenuType[] allMenus = WorldMapManager.AllMenus;
        foreach (WorldMapManager.MenuType type in allMenus)
        {
            string name = type.ToString() + "Btn";
            GameObject go = GameUtils.FindGameObjectInChildrenByName(menuObj, name);
            if (go != null)
            {
                // Assigning onClick replaces any earlier handler. The MenuType stored as parameter
                // is cast back in MenuBtnClickHandler and sent to proxy.ClickMenu.
                UIEventListener.Get(go).onClick = MenuBtnClickHandler;
                UIEventListener.Get(go).parameter = type;
            }
        }

        UIButton btn = GameUtils.GetComponentInChildrenByName<UIButton>(gameObject, "ChatBtn");
        // A child named "ChatBtn" with a UIButton must exist, since btn is used without a check.
        EventDelegate.Add(btn.onClick, proxy.OpenChat);
    }

    /// 点击菜单
    private void MenuBtnClickHandler(GameObject go)
    {
        WorldMapManager.MenuType type = (WorldMapManager.MenuType)UIEventListener.Get(go).parameter;
        proxy.ClickMenu(type);
    }

    private void RoleInfoUpdate(PlayerPublicInfo data)
    {
        // Updates about other players are ignored. Only the local role's info refreshes the name
        // and photo.
        if (data.RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
        {
            setMyinfo();
        }
    }

    public void ShowMyInfo() {
        Singleton<EventManager>.instance.showMyInfo();
    }
    private void setMyinfo()
    {
        // Until the player data and its publicInfo exist, the labels keep their previous text.
        PlayerData data = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
        if (data == null) return;
        PlayerPublicInfo info = data.publicInfo;
        if (info == null) return;

        UILabel name = GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, "RoleName");
        if (name != null)
        {
            name.text = info.Nick;
        }
        UITexture photo = GameUtils.GetComponentInChildrenByName<UITexture>(gameObject, "PhotoIcon");
        if (photo != null)
        {
            //半身像
            NGUIUtil.SetRolePhotoIcon(photo, info.RoleID, false);
        }
        RoleAssetUpdate();
    }

    public void OpenVip()
    {
        Singleton<VipPayProxy>.instance.ShowVipPanel();
    }

    /// 个人信息更新
    private void RoleAssetUpdate()
    {
        PlayerData data = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
        if (data == null) return;
        PlayerPublicInfo info = data.publicInfo;
        if (info == null) return;

        UILabel level = GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, "RoleLevel");
        if (level != null)
        {
            level.text = info.Level.ToString();
        }

        GameObject vip = GameUtils.FindGameObjectInChildrenByName(gameObject, "VipBtn");
        if (vip != null)
        {
            UILabel viplevel = GameUtils.GetComponentInChildrenByName<UILabel>(vip, "VipLevel");
            // For example, VipLevel 3 is shown as "VIP3".
            viplevel.text = string.Format("VIP{0}", info.VipLevel);
        }

        UILabel strength = GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, "powerLabel");
        if (strength != null)
        {
            // The power label is the localized ComprehensiveStrength text followed by nPower, or
            // by "0" when the nested publicInfo is null.
            if (info.publicInfo != null)
            {
                strength.text = Singleton<StringTableReader>.instance.GetItem("ComprehensiveStrength") + info.publicInfo.nPower.ToString();
            }
            else
            {
                strength.text = Singleton<StringTableReader>.instance.GetItem("ComprehensiveStrength") + "0";
            }
        }
    }
}
