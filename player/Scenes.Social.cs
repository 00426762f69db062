// The start's part of Unity's assets: the prefabs of chat, friends, bottles, fate lots, mail, the
// guild and the lover (a part of Scenes).
using UnityEngine;

public static partial class Scenes
{
    static void RegisterSocialPanels()
    {
        // The full-screen chat: its input (text, send, record and keyboard boxes, the emoticon
        // picker's template and place), the send channel's drop-down (current, big horn, small
        // horn, ultimate horn, guild; its icon), the tabs in ShowChatType's order, the message
        // list's scroll view, the private roles' wrap with its row (photo, unread mark and count,
        // selected mark, delete button, the wobble), the scroll-to-bottom button in its box, the close
        // button.
        LayOut<FullScreenChatPanel>(go =>
        {
            FullScreenChatPanel panel = go.GetComponent<FullScreenChatPanel>();
            LayOutChatInput(panel.chatInput);
            DropDown(panel.dropDownList, "Current", "BigHorn", "SmallHorn", "UltimateHorn", "Guild");
            foreach (string tab in new[] { "AllBtn", "HornBtn", "CurrentBtn", "GuildBtn", "PrivateBtn", "SystemBtn" })
                Add<UIToggle>(panel.toggleGroup.gameObject, tab).startsActive = tab == "AllBtn";
            panel.TextScorllView.gameObject.AddComponent<UIPanel>();
            panel.richText.transform.SetParent(panel.TextScorllView.transform, false);
            panel.privateChatRoleWrap.transform.SetParent(Add<UIScrollView>(go, "PrivateBox/Scroll View").transform, false);
            foreach (GameObject row in Rows(panel.privateChatRoleWrap.gameObject, 5, 100, 0))
            {
                row.AddComponent<TweenRotation>();
                Add<UITexture>(row, "PhotoTexture");
                Add<UILabel>(row, "unRead/UnReadCount");
                Child(row, "selected");
                Child(row, "deleteBtn");
            }
            panel.scrollBottomBtn.transform.SetParent(Child(go, "scrollBottom").transform, false);
            OnClick(go, "CloseBtn", panel, "Close");
        });
        // The auto horn: its input with the emoticon picker, the card kind's drop-down (big,
        // ultimate).
        LayOut<AutoHornPanel>(go =>
        {
            AutoHornPanel panel = go.GetComponent<AutoHornPanel>();
            Bind(panel.chatInput);
            LayOutExpress(panel.chatInput.textInput, panel.chatInput.expressPanelTemp);
            DropDown(panel.chatTypeDropDownList, "BigHorn", "UltimateHorn");
        });
        // The chat filter (a toggle a channel, bound): its close button, which keeps the filters.
        LayOut<ChatFilterPanel>(go => OnClick(go, "CloseBtn", go.GetComponent<ChatFilterPanel>(), "Close"));

        // The friends panel (UIPath.FriendPanel's prefab is NewFriendPanel): the chat's row
        // templates (each a ChatBox) and tables in their scroll views, the input, the lists' row
        // templates (photo, name, gender, level, the role and stamina buttons; a mail's title,
        // time, icon and deletion time; the stamina count; the playmates' list is its own grid),
        // the stamina records' wrap, the mail's text (no emoticons) and attachments wrap, the
        // named buttons and tabs, the clear-chat button, the bottle friends' header (its list
        // refreshed from the bottles), the close button.
        PanelClass<FriendPanel>(UIPath.FriendPanel);
        LayOut<FriendPanel>(go =>
        {
            FriendPanel panel = go.GetComponent<FriendPanel>();
            Bind(panel.temps);
            foreach (GameObject temp in new[] { panel.temps.OtherTemp, panel.temps.OtherRecordTemp, panel.temps.SelfTemp, panel.temps.SelfRecordTemp, panel.temps.SystemTemp, panel.temps.QuestionTemp })
            {
                temp.AddComponent<ChatBox>();
                Add<UIWidget>(temp, "bg");
                Add<UILabel>(temp, "TimeLabel", "MessageLabel", "RoleName", "GroupIcon/Label");
                Add<UISprite>(temp, "GroupIcon");
                Add<UITexture>(temp, "photoBg/Texture");
                temp.SetActive(false);
            }
            LayOutChatInput(panel.input);
            foreach (UITable table in new[] { panel.systemTable, panel.chatTable })
            {
                GameObject view = Child(go, table.name + "View");
                view.AddComponent<UIPanel>();
                view.AddComponent<UIScrollView>();
                view.AddComponent<UIScrollViewControl>();
                table.transform.SetParent(view.transform, false);
            }
            panel.playmateList.grid = panel.playmateList.gameObject.AddComponent<UIGrid>();
            foreach (SelectList list in new[] { panel.playmateList, panel.freeList, panel.friendList, panel.blankListList, panel.BottleFriendList })
            {
                GameObject row = ListRow(list);
                Add<UILabel>(row, "RoleNameTabel/RoleName", "Desc");
                Add<UITable>(row, "RoleNameTabel");
                Add<UISprite>(row, "Gender");
                Add<UIButton>(row, "ControlBtn", "StaminaBtn");
                Add<UITexture>(row, "Photo");
            }
            GameObject mail = ListRow(panel.mailList);
            Add<UILabel>(mail, "TitleLabel", "TimeLabel");
            Add<UISprite>(mail, "MailIcon");
            Add<UILabelTicker>(mail, "DeleteTime");
            Add<UILabel>(ListRow(panel.StaminaList), "ReceiveStaminaCountLabel");
            foreach (SlidePanelViewer viewer in new[] { panel.FriendViewer, panel.BottleFriendViewer, panel.BlackListViewer })
                Bind(viewer);
            foreach (GameObject row in Rows(panel.StaminaStateList.gameObject, 5, 0, 100))
            {
                Add<UITexture>(row, "roleInfo/RolePhoto");
                Add<UILabel>(row, "roleInfo/RoleNameLabel", "StaminaLabel");
                Add<UIButton>(row, "RebateBtn", "ReceiveBtn");
            }
            for (int i = 0; i < 5; i++) Child(panel.MessageViewStackView.gameObject, "view" + i);
            foreach (GameObject row in Rows(panel.mailItemList.gameObject, 4, 100, 0))
            {
                Add<UITexture>(row, "Texture");
                Add<UILabel>(row, "Label", "ItemNameLabel");
            }
            Add<UIButton>(go, "AddFriend", "PersonalSpace", "AddIntimacy", "GetPrize", "GetAllPrize", "AllRebateBtn", "AllReceiveBtn", "AroundFriend");
            panel.mailContent.gameObject.AddComponent<UILabel>();
            panel.mailContent.ShowStr(string.Empty);
            Bind(panel.mailContent);
            panel.mailContent.CustomData.AllCustomNames = new string[0];
            Add<UILabel>(go, "MailCountLabel");
            Add<UIToggle>(go, "playmateTab", "friendTab");
            OnClick(go, "ClearChatBtn", panel, "ClearChatBtnHandler");
            OnClick(panel.BottleFriendViewer.gameObject, "ShowToggle", panel, "RefreshBottleInfo");
            OnClick(go, "CloseBtn", panel, "Close");
        });

        // The friend search: its input's label, the results' wrap with a row (name, level, photo,
        // the add button), the close button.
        LayOut<SearchFriend>(go =>
        {
            SearchFriend panel = go.GetComponent<SearchFriend>();
            panel.searchInput.label = Add<UILabel>(panel.searchInput.gameObject, "Label");
            foreach (GameObject row in Rows(panel.wrap.gameObject, 5, 0, 100))
            {
                Add<UILabel>(row, "RoleName", "Level");
                Add<UITexture>(row, "Photo");
                Add<UIButton>(row, "AddBtn");
            }
            OnClick(go, "CloseBtn", panel, "Close");
        });
        // The friend requests: the list's page of the stack (the other: none) with the requests'
        // wrap, a row a request (name, level, photo, the role button with its tips place, accept
        // and refuse), the close button.
        LayOut<AddFriendRecordPanel>(go =>
        {
            AddFriendRecordPanel panel = go.GetComponent<AddFriendRecordPanel>();
            panel.wrap.transform.SetParent(Child(panel.stackView.gameObject, "List").transform, false);
            Child(panel.stackView.gameObject, "Empty");
            foreach (GameObject row in Rows(panel.wrap.gameObject, 5, 0, 100))
            {
                Add<UILabel>(row, "RoleName", "Desc");
                Add<UITexture>(row, "Photo");
                Child(row, "ControlBtn/tipsPos");
                Add<UIButton>(row, "ControlBtn", "AcceptBtn", "RefuseBtn");
            }
            OnClick(go, "CloseBtn", panel, "Close");
        });
        // The people nearby: the filters (all, male, female), one on at a time; the close button.
        LayOut<Neighbours>(go =>
        {
            Neighbours panel = go.GetComponent<Neighbours>();
            foreach (string filter in new[] { "FilterAll", "FilterMale", "FilterFemale" })
            {
                UIToggle toggle = Add<UIToggle>(go, "Filters/" + filter);
                toggle.group = 1;
                toggle.startsActive = filter == "FilterAll";
                toggle.onChange.Add(new EventDelegate(panel, filter));
            }
            OnClick(go, "CloseBtn", panel, "Close");
        });
        // Picking a friend: the OK button's label, the friends' wrap in its scroll view with a row
        // (check box, level, name, state, gender, photo, intimacy, the gift button), the close
        // button (the opener's close call-back).
        LayOut<SelectFriendPanel>(go =>
        {
            SelectFriendPanel panel = go.GetComponent<SelectFriendPanel>();
            Add<UILabel>(panel.OKBtn.gameObject, "Label");
            panel.scrollView.gameObject.AddComponent<UIPanel>();
            panel.friendList.transform.SetParent(panel.scrollView.transform, false);
            foreach (GameObject row in Rows(panel.friendList.gameObject, 5, 0, 100))
            {
                Add<UIToggle>(row, "cb");
                Add<UILabel>(row, "level", "name", "state", "IntimacyLabel");
                Add<UISprite>(row, "sex");
                Add<UITexture>(row, "Texture");
                Child(row, "GiveBtn");
            }
            OnClick(go, "CloseBtn", panel, "CloseEx");
        });
        // The VIP customer service: the contacts shown to each gender.
        LayOut<VIPCustomerPanel>(go =>
        {
            VIPCustomerPanel panel = go.GetComponent<VIPCustomerPanel>();
            panel.boyGos = new[] { Child(go, "boy") };
            panel.girlGos = new[] { Child(go, "girl") };
        });
        // Choosing items (gifts): the title, the OK button's label, the items' wrap with a row
        // (icon, name, count owned, add and remove buttons, the count chosen on its box).
        LayOut<SelectItemsPanel>(go =>
        {
            SelectItemsPanel panel = go.GetComponent<SelectItemsPanel>();
            Add<UILabel>(go, "Title");
            Add<UILabel>(panel.OKBtn.gameObject, "label");
            foreach (GameObject row in Rows(panel.m_DonateList.gameObject, 4, 0, 100))
            {
                Add<UITexture>(row, "icon");
                Add<UILabel>(row, "nameLabel", "totalCount", "inputbk/selectCount");
                Add<UIButton>(row, "addBtn", "deleteBtn");
            }
        });

        // The mail panel: the mail wrap with a row (the swiped item with its title, content,
        // attachment frame, icon and count, deletion time and read mark; the collect button with
        // its label, the delete button under it), the two views of its stack (no mail, the list),
        // the open mail's close button, the close button.
        LayOut<MailPanel>(go =>
        {
            MailPanel panel = go.GetComponent<MailPanel>();
            foreach (GameObject row in Rows(panel.wrap.gameObject, 4, 0, 120))
            {
                Add<UIDragItem>(row, "dragItem");
                Add<UILabel>(row, "dragItem/TitleLabel", "dragItem/MailContentLabel", "dragItem/ItemBg/ItemCountLabel", "dragItem/GetBtn/Label");
                Add<UISprite>(row, "dragItem/ItemBg", "dragItem/readedState");
                Add<UITexture>(row, "dragItem/ItemBg/ItemIcon");
                Add<UILabelTicker>(row, "dragItem/DeleteTime");
                Add<UIButton>(row, "dragItem/GetBtn", "DeleteBtn");
            }
            Child(panel.stackView.gameObject, "Empty");
            Child(panel.stackView.gameObject, "List");
            OnClick(panel.mailContentPanel, "CloseBtn", panel, "CloseContentPanel");
            OnClick(go, "CloseBtn", panel, "Close");
        });

        // The create-guild panel: its inputs' labels.
        LayOut<CreateGuildPanel>(go => Add<UILabel>(go, "m_NameInput/Label", "m_Declaration/Label"));
        // The join-guild panel: the guilds' wrap with a row (rank, id, name, level, count, leader).
        LayOut<JoinGuildPanel>(go =>
        {
            JoinGuildPanel panel = go.GetComponent<JoinGuildPanel>();
            Add<UIScrollView>(go, "Scroll View").gameObject.AddComponent<UIPanel>();
            panel.m_GuildList.transform.SetParent(go.transform.Find("Scroll View"), false);
            foreach (GameObject row in Rows(panel.m_GuildList.gameObject, 6, 0, 80))
                Add<UILabel>(row, "rank", "id", "name", "level", "count", "leader");
        });
        // The guild panel: the tabs (info, manage, facility, member) over their pages, each page
        // holding its part: the info page's members wrap and titles, the member page's tabs (list,
        // apply, event) over the member list, the applications and the events, the manage page's
        // tabs (post, info) with the posts' and powers' rows, the facility page.
        LayOut<GuildPanel>(go =>
        {
            GuildPanel panel = go.GetComponent<GuildPanel>();
            Tabs(go, "root/page_tab", "info", "manage", "facility", "member");
            panel.infoPage = Place(go, "infoPage", "root/info_page").GetComponent<GuildInfoPage>();
            panel.managepage = Place(go, "managepage", "root/manage_page").GetComponent<GuildManagePage>();
            panel.facilitypage = Place(go, "facilitypage", "root/facility_page").GetComponent<GuildFacilityPage>();
            panel.memberPage = Place(go, "memberPage", "root/member_page").GetComponent<GuildMemberPage>();
            Tabs(go, "root/member_page/page_tab2", "list", "apply", "event");
            panel.memberList = Place(go, "memberList", "root/member_page/list_page").GetComponent<GuildMemberList>();
            panel.applyList = Place(go, "applyList", "root/member_page/apply_page").GetComponent<GuildApplyList>();
            panel.eventList = Place(go, "eventList", "root/member_page/event_page").GetComponent<GuildEventList>();
            panel.postList = Place(go, "postList", "root/manage_page/post_page").GetComponent<GuildPostList>();

            GuildInfoPage info = panel.infoPage;
            Bind(info);
            info.m_Titles = Titles(info.gameObject, "name", "level", "post", "wealth");
            foreach (GameObject row in Rows(info.m_MemberList.gameObject, 6, 0, 40))
            {
                row.AddComponent<UISprite>();
                Add<UILabel>(row, "id", "level", "post", "wealth");
            }
            GuildMemberList members = panel.memberList;
            Bind(members);
            members.m_Titles = Titles(members.gameObject, "id", "level", "profession", "week", "now", "history", "time");
            Add<UILabel>(members.m_Disband, "value");
            foreach (GameObject row in Rows(members.m_MemberList.gameObject, 6, 0, 40))
            {
                row.AddComponent<UISprite>();
                Add<UILabel>(row, "id", "level", "profession", "week", "now", "history", "time", "offline");
            }
            GuildApplyList applies = panel.applyList;
            Bind(applies);
            applies.m_Titles = new GameObject[0];
            foreach (GameObject row in Rows(applies.m_ApplyList.gameObject, 6, 0, 40))
            {
                row.AddComponent<UISprite>();
                Add<UILabel>(row, "name", "level", "intime", "id", "state/value");
                Add<UISprite>(row, "state");
            }
            Bind(panel.eventList);
            foreach (GameObject row in Rows(panel.eventList.m_EventList.gameObject, 6, 0, 40))
            {
                row.AddComponent<UISprite>();
                Add<UILabel>(row, "time", "event");
            }
            GuildManagePage manage = panel.managepage;
            manage.m_Toggle = Tabs(manage.gameObject, "page_tab", "post", "info");
            Bind(manage);
            Child(manage.gameObject, "info_page/create");
            GuildPostList posts = panel.postList;
            Bind(posts);
            posts.m_PostPrefab.transform.SetParent(posts.m_PostList.transform, false);
            posts.m_PostPrefab.AddComponent<UISprite>();
            Add<UILabel>(posts.m_PostPrefab, "level", "count", "title");
            Add<UISprite>(posts.m_PostPrefab, "edit");
            posts.m_PowerPrefab.transform.SetParent(posts.m_PowerList.transform, false);
            posts.m_PowerPrefab.AddComponent<UIWidget>();
            posts.m_PowerPrefab.AddComponent<BoxCollider>();
            Add<UILabel>(posts.m_PowerPrefab, "title", "desc");
            Add<UISprite>(posts.m_PowerPrefab, "arrow");
            Bind(panel.facilitypage);
        });
        // A guild member's menu: the mask that closes it, its place, the entries' template (its
        // label).
        LayOut<MemberMenu>(go =>
        {
            MemberMenu panel = go.GetComponent<MemberMenu>();
            Child(go, "maskbk");
            Child(go, "root");
            Add<UILabel>(panel.m_MemberInteractivePref, "value");
            panel.m_MemberInteractivePref.SetActive(false);
        });
        // The guild's mass message: its input's label.
        LayOut<Massmessage>(go => Add<UILabel>(go.GetComponent<Massmessage>().m_Declaration.gameObject, "Label"));
        // The search box: its title, input and buttons.
        LayOut<SearchPanel>(go =>
        {
            Add<UILabel>(go, "root/Title");
            Add<UIInput>(go, "root/content").label = Add<UILabel>(go, "root/content/Label");
            Child(go, "root/exit");
            Child(go, "root/cancel");
            Child(go, "root/conform");
        });
        // The buy-and-use box of a daily item: its buttons, counts, the item's frame and icon.
        LayOut<GuildBuyPanel>(go =>
        {
            Add<UILabel>(go, "root/ownCount", "root/buyCount", "root/buyBtn/LabelCount");
            Add<UISprite>(go, "root/border");
            Add<UITexture>(go, "root/border/Texture");
            Add<UIButton>(go, "root/buyBtn");
            Child(go, "root/useBtn");
            Child(go, "root/Close");
        });
        // The guild's donate panel: the task bar's value, the donation table's rows (name, icon,
        // count held, the count picked on its box, add and delete).
        LayOut<DonatePanel>(go =>
        {
            DonatePanel panel = go.GetComponent<DonatePanel>();
            Add<UILabel>(panel.bar2.gameObject, "value");
            foreach (GameObject row in Rows(panel.m_DonateList.gameObject, 4, 0, 100))
            {
                Add<UILabel>(row, "name", "count", "inputbk/count");
                Add<UITexture>(row, "icon");
                Add<UIButton>(row, "add", "delete", "inputbk");
            }
        });
        // The guild's emblem picker: the medals' row (its icon), the OK button bound to ConfirmClick.
        LayOut<SelectGuildEmblemPanel>(go =>
        {
            SelectGuildEmblemPanel panel = go.GetComponent<SelectGuildEmblemPanel>();
            Add<UITexture>(ListRow(panel.normalList), "Icon");
            OnClick(go, "OkBtn", panel, "ConfirmClick");
        });
        // The guild task panel: the three tasks' entries (button, background, icon, name, state,
        // taken mark), the complete button (its VIP label, its price), refresh, give up and go to,
        // the two prize slots.
        LayOut<GuildTaskPanel>(go =>
        {
            GuildTaskPanel panel = go.GetComponent<GuildTaskPanel>();
            for (int i = 0; i < 3; i++)
            {
                Add<UIButton>(panel.list, i.ToString());
                Add<UISprite>(panel.list, i + "/bg", i + "/icon");
                Add<UILabel>(panel.list, i + "/Label", i + "/state");
                Child(panel.list, i + "/Sprite");
                Add<UITexture>(panel.Info, "item_" + i + "/Texture");
                Add<UILabel>(panel.Info, "item_" + i + "/Label");
            }
            Add<UILabel>(go, "complete/Label", "complete/Texture/Label");
            Add<UIGrayWidget>(go, "complete", "goto");
            Child(go, "btnRefresh");
            Child(go, "giveup");
        });
        // Asking for help (the guild and lover tasks' invite): the row template (check box, its
        // answer, level, name, gender, photo, state), the wrap on the scroll view's grid that the
        // rows are copied into, the tabs (free players, friends, dancers, lover) and the buttons.
        LayOut<InviteFriends>(go =>
        {
            InviteFriends panel = go.GetComponent<InviteFriends>();
            Add<UIScrollView>(go, "panel/Scroll View").gameObject.AddComponent<UIPanel>();
            Place(go, "m_activesList", "panel/Scroll View/Grid");
            GameObject item = Child(go, "panel/Scroll View/item");
            Add<UIToggle>(item, "cb");
            Add<UILabel>(item, "ask", "level", "name", "state");
            Add<UISprite>(item, "sex");
            Add<UITexture>(item, "Texture");
            Tabs(go, "panel/tab", "freeplayer", "myfriend", "mydance", "mylover");
            foreach (string button in new[] { "btnSelect", "btnRand", "btnStart", "btnclose" })
                Child(go, "panel/bg/" + button);
        });
        // The lover task: its close button, the buttons' labels (refresh, complete with its price,
        // go to), the two prizes' icons and counts, the 3D view of the player.
        LayOut<LoverTaskPanel>(go =>
        {
            LoverTaskPanel panel = go.GetComponent<LoverTaskPanel>();
            Child(go, "bg/btnclose");
            Add<UILabel>(panel.btnRefresh, "Label");
            Add<UILabel>(panel.bnComplete, "Label", "Texture/Label");
            Add<UILabel>(panel.btnGoto, "Label");
            for (int i = 0; i < 2; i++) Add<UILabel>(panel.info, "icon" + i + "/Label");
            Add<UITexture>(panel.info, "icon0", "icon1");
            Move(go, panel.m_Show3D.transform, "AvatarShow/Root");
            panel.m_Show3D.gameObject.AddComponent<BoxCollider>();
            Child(go, "TipPos");
        });

        // The fate panel (the social building): the lots' rows (hidden until dealt), the read
        // lot's text, the refresh, send-a-lot and bottle buttons, the close button.
        LayOut<FatePanel>(go =>
        {
            FatePanel panel = go.GetComponent<FatePanel>();
            foreach (GameObject row in Rows(panel.lotList, 5, 0, 60)) row.SetActive(false);
            OnClick(go, "RefreshBtn", panel, "OnRefreshClick");
            OnClick(go, "SendBtn", panel, "OnSendClick");
            OnClick(go, "BottleBtn", panel, "OnBottleClick");
            OnClick(go, "CloseBtn", panel, "Close");
        });
        // The lot kinds under root: each kind's button (its cool-down mark, hidden, and time)
        // opens its lot's panel; the close button.
        LayOut<RequestLabelPanel>(go =>
        {
            RequestLabelPanel panel = go.GetComponent<RequestLabelPanel>();
            foreach (string kind in new[] { "friend", "marriage", "wish", "bleesing" })
            {
                Add<UILabel>(go, "root/" + kind + "Btn/timeSp/Label");
                Child(go, "root/" + kind + "Btn/timeSp").SetActive(false);
            }
            OnClick(go, "root/friendBtn", panel, "openFriendHandler");
            OnClick(go, "root/marriageBtn", panel, "openMarriageHandler");
            OnClick(go, "root/wishBtn", panel, "openWishHandler");
            OnClick(go, "root/bleesingBtn", panel, "openBlessingHandler");
            OnClick(go, "root/closeBtn", panel, "clickCloseHandler");
        });
        // The wish lot (and the lover lot, without the target's name and picker), under root: the
        // levels' toggles, the text input, the target's name and picker, the cost's icons and
        // count, the levels' backgrounds; send and close.
        LayOut<WishLabelPanel>(go =>
        {
            WishLabelPanel panel = go.GetComponent<WishLabelPanel>();
            LotPanel(go, panel, panel.uiToggleGroup, panel.infoTxt, panel.icon_s, panel.icon_m, panel.moneyTxt);
            Add<UILabel>(go, "root/roleName");
            OnClick(go, "root/choseBtn", panel, "openFateFrindPanelHandler");
        });
        LayOut<MarriageLabelPanel>(go =>
        {
            MarriageLabelPanel panel = go.GetComponent<MarriageLabelPanel>();
            LotPanel(go, panel, panel.uiToggleGroup, panel.infoTxt, panel.icon_s, panel.icon_m, panel.moneyTxt);
        });
        // Adding labels (from the own profile's label rows): the label row template (its toggle
        // and name, hidden) that the grid copies, OK, and the close button where the fate guide
        // points.
        LayOut<AddLabelPanel>(go =>
        {
            AddLabelPanel panel = go.GetComponent<AddLabelPanel>();
            panel.labelPrefab.AddComponent<UIToggle>();
            Add<UILabel>(panel.labelPrefab, "Label");
            panel.labelPrefab.SetActive(false);
            OnClick(go, "root/okBtn", panel, "OnOKClick");
            OnClick(go, "root/bg/btnclose", panel, "Close");
        });

        // The bottle panel: its left menu (a panel of its own, the music box's place), the throw,
        // pick and my-bottles buttons, the close button.
        LayOut<MessengerBottleMain>(go =>
        {
            MessengerBottleMain panel = go.GetComponent<MessengerBottleMain>();
            Add<UIPanel>(go, "LeftMenuComp/LeftMenuComp");
            Child(go, "LeftMenuComp/LeftMenuComp/MusicBoxPos");
            OnClick(go, "ThrowBtn", panel, "OnThrowClick");
            OnClick(go, "PickBtn", panel, "OnPickClick");
            OnClick(go, "MyBottlesBtn", panel, "OnMyBottlesClick");
            OnClick(go, "CloseBtn", panel, "Close");
        });
        // Writing a bottle (the mood bottle): its input's label, the throw button. Answering one:
        // reply and throw back.
        PanelClass<WriteBottle>(UIPath.MoodBottle);
        LayOut<WriteBottle>(go =>
        {
            WriteBottle panel = go.GetComponent<WriteBottle>();
            panel.content.label = Add<UILabel>(panel.content.gameObject, "Label");
            OnClick(go, "ThrowBtn", panel, "OnThrowClick");
        });
        PanelClass<ReplyBottle>(UIPath.ReplyMoodBottle);
        LayOut<ReplyBottle>(go =>
        {
            ReplyBottle panel = go.GetComponent<ReplyBottle>();
            OnClick(go, "ReplyBtn", panel, "OnReplyClick");
            OnClick(go, "ThrowBackBtn", panel, "OnThrowBackClick");
        });

        // A confession's answer, one a card (the confession's hint opens it by the card's id): the
        // lover proxy with its yes and no buttons, who confessed and the words (labels bound to the
        // proxy's RoleName and Message).
        foreach (uint card in new[] { FriendManager.NormalConfessionCardId, FriendManager.LuxuryConfessionCardId })
            PlayerLoop.RegisterPrefab("Perfabs/" + FriendManager.GetLoverConfessionConfirmUIPath(card), () =>
            {
                GameObject go = BuildPanel(typeof(BasePanel));
                LoverProxy lover = go.AddComponent<LoverProxy>();
                OnClick(go, "AcceptBtn", lover, "AcceptConfession");
                OnClick(go, "RefuseBtn", lover, "RefuseConfession");
                ShowProperty(go, "NameLabel", lover, "RoleName");
                ShowProperty(go, "MsgLabel", lover, "Message");
                return go;
            });
        // Writing a confession to a friend: opened for the role (a friend's card, the lover page) with
        // the proxy's own card, the normal one (SelectConfessionPanel), or for the card given from the
        // bag (its LoverConfessionPanel): the lover proxy, the name of the role confessed to (bound to
        // its RoleName), the words' input, the send button (the proxy's ConfessionToTarget with the
        // words, as the inspector binds it) and the close button.
        foreach (string path in new[] { UIPath.SelectConfessionPanel, FriendManager.GetConfessionUIPath(FriendManager.NormalConfessionCardId),
            FriendManager.GetConfessionUIPath(FriendManager.LuxuryConfessionCardId) })
            PlayerLoop.RegisterPrefab("Perfabs/" + path, () =>
            {
                GameObject go = BuildPanel(typeof(BasePanel));
                LoverProxy lover = go.AddComponent<LoverProxy>();
                ShowProperty(go, "NameLabel", lover, "RoleName");
                UIInput words = Add<UIInput>(go, "MsgInput");
                words.label = Add<UILabel>(words.gameObject, "Label");
                EventDelegate send = new EventDelegate(lover, "ConfessionToTarget");
                send.parameters[0] = new EventDelegate.Parameter(words, "value");
                Add<UIButton>(go, "SendBtn").onClick.Add(send);
                OnClick(go, "CloseBtn", go.GetComponent<BasePanel>(), "Close");
                return go;
            });
    }

    // The label at path shows source's property, as an inspector's PropertyBinding binds it.
    static void ShowProperty(GameObject go, string path, Component source, string property)
    {
        PropertyBinding binding = Add<PropertyBinding>(go, path);
        binding.source = new PropertyReference(source, property);
        binding.target = new PropertyReference(Add<UILabel>(go, path), "text");
    }

    // A select list's row template, hidden (the list copies it under its grid).
    static GameObject ListRow(SelectList list)
    {
        Bind(list);
        list.itemPrefab.SetActive(false);
        return list.itemPrefab;
    }

    // The tab buttons under path, in their order, behind a SimpleToggle.
    static SimpleToggle Tabs(GameObject parent, string path, params string[] tabs)
    {
        SimpleToggle toggle = Add<SimpleToggle>(parent, path);
        foreach (string tab in tabs) Add<UIButton>(toggle.gameObject, tab);
        return toggle;
    }

    // A list's column titles under parent's "titles", each a label.
    static GameObject[] Titles(GameObject parent, params string[] titles)
    {
        GameObject[] gos = new GameObject[titles.Length];
        for (int i = 0; i < titles.Length; i++) gos[i] = Add<UILabel>(parent, "titles/" + titles[i]).gameObject;
        return gos;
    }

    // A drop-down's items (their labels' texts), its shown label and its icon.
    static void DropDown(UIDropDownList list, params string[] items)
    {
        list.ItemParent = Child(list.gameObject, "Items").transform;
        foreach (string item in items)
            Add<UILabel>(list.gameObject, "Items/" + item + "/Label").text = item;
        Child(list.gameObject, "icon");
        Bind(list);
    }

    // count rows "0", "1", ... under list, dx and dy apart.
    static GameObject[] Rows(GameObject list, int count, float dx, float dy)
    {
        GameObject[] rows = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            rows[i] = Child(list, i.ToString());
            rows[i].transform.localPosition = new Vector3(i * dx, -i * dy, 0);
        }
        return rows;
    }

    // A chat input's widgets, and its emoticon picker's hidden template (no emoticons: the art is
    // not in the tree).
    static void LayOutChatInput(ChatUIInput input)
    {
        Bind(input);
        LayOutExpress(input.textInput, input.expressPanelTemp);
    }

    static void LayOutExpress(UIInput text, GameObject expressTemp)
    {
        text.label = Add<UILabel>(text.gameObject, "Label");
        ChatExpressPanel express = expressTemp.AddComponent<ChatExpressPanel>();
        Bind(express);
        express.data.AllCustomNames = new string[0];
        expressTemp.SetActive(false);
    }

    // A lot panel's parts, the same in the wish and the lover lot.
    static void LotPanel(GameObject go, MonoBehaviour panel, UIToggleGroup group, UIInput info, UISprite small, UISprite big, UILabel money)
    {
        Move(go, group, "root/cbGrid");
        for (int i = 1; i <= 3; i++)
        {
            Add<UIToggle>(go, "root/cbGrid/cb" + i).onChange.Add(new EventDelegate(panel, "onChanegType"));
            Child(go, "root/bg/bg_" + i);
        }
        Move(go, info, "root/infoTxt");
        info.label = Add<UILabel>(info.gameObject, "Label");
        Move(go, small, "root/icon_s");
        Move(go, big, "root/icon_m");
        Move(go, money, "root/money");
        OnClick(go, "root/sendBtn", panel, "sendLabel");
        OnClick(go, "root/closeBtn", panel, "exit");
    }
}
