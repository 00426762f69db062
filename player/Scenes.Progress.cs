// The start's part of Unity's assets: the prefabs of the profile, ranking, level-up, settings,
// share and notices, the garden, arena and league, missions and chain quests (a part of Scenes).
using UnityEngine;

public static partial class Scenes
{
    static void RegisterProgressPanels()
    {
        RegisterMissionLevels();
        // The rank panel: its player row template with the parts RankPanelItem finds by path.
        LayOut<RankPanel>(go =>
        {
            GameObject row = go.GetComponent<RankPanel>().m_RolePrefab;
            row.AddComponent<UISprite>();
            Add<UILabel>(row, "RankNum", "RoleName", "RankValue", "Zone", "UpState/RankChangeNum");
            Add<UISprite>(row, "RankIcon", "balance", "UpState", "sex");
            Add<UITexture>(row, "photoBg/Texture");
            row.SetActive(false);
            RankPanel panel = go.GetComponent<RankPanel>();
            // The rank types' menu: buttons named by RankProxy's menu index.
            for (int i = 1; i <= 8; i++) Child(panel.m_MenuGrid, "Menu_" + i);
            // The lover row: the couple's names and VIPs, the rank, the value and its move.
            GameObject lover = panel.m_LoverPrefab;
            Bind(lover.AddComponent<RankPanelLoveItem>());
            lover.AddComponent<UISprite>();
            Add<UILabel>(lover, "RankNum", "RankValue", "Zone", "UpState/RankChangeNum");
            Add<UISprite>(lover, "RankIcon", "iconUp", "iconDown", "balance", "UpState");
            lover.SetActive(false);
            // The guild row: the guild's name, level, value, rank and zone, its badge.
            GameObject guild = panel.m_GuildPrefab;
            guild.AddComponent<UISprite>();
            Add<UILabel>(guild, "RankNum", "RoleName", "RankValue", "guildLv", "Zone");
            Add<UISprite>(guild, "RankIcon");
            Add<UITexture>(guild, "photoBg/Texture");
            guild.SetActive(false);
        });
        // The level-up notice: its close button and level label by path.
        LayOut<LevelUp>(go =>
        {
            Child(go, "UICamera/Sprite");
            Add<UILabel>(go, "levelnum/Label");
        });
        // The unlock notice: its see button with its label, the module's name and icon.
        LayOut<UnLock>(go =>
        {
            Add<UILabel>(go, "UICamera/btn/Label", "UICamera/lock/Label");
            Add<UITexture>(go, "UICamera/icon");
        });
        // The number board: its keys, OK, back and the mask behind it.
        LayOut<NumberBoardPanel>(go =>
        {
            Add<UISprite>(go, "bk");
            for (int i = 0; i <= 9; i++) Child(go, "bk/grid/" + i);
            Child(go, "bk/grid/ok");
            Child(go, "bk/grid/back");
            Child(go, "maskbk");
        });
        // The beginner or experienced choice: the two choices, OK and the description.
        LayOut<NewProcess>(go =>
        {
            Child(go, "xinshou/value");
            Child(go, "dashen/value");
            Child(go, "ok");
            Add<UILabel>(go, "desc");
        });
        // The stage result with the try-on: goods row, the six score digits, the 3D view, the
        // three stars, the pass and fail marks.
        LayOut<DuplicaterListPanel>(go =>
        {
            Child(go, "PlayerList/goods/Grid/item");
            for (int i = 1; i <= 6; i++) Add<UISprite>(go, "PlayerList/score/numlist" + i + "/Sprite0");
            Add<UIShow3D>(go, "AvatarShow/Root");
            Add<BoxCollider>(go, "AvatarShow/Root");
            for (int i = 1; i <= 3; i++) Child(go, "PlayerList/bg/start/star" + i);
            Child(go, "PlayerList/bg/startbg");
            Child(go, "PlayerList/bg/faild");
            Child(go, "PlayerList/bg/success");
        });
        // The arena: the 3D view, the try-on and buy buttons, the buy and attack marks, the own
        // rank, the tips place and the opponent rows (five); the top bar.
        LayOut<ArenaPanel>(go =>
        {
            Add<UIShow3D>(go, "UIShow3D");
            Add<UIButton>(go, "FittingRoomBtn", "BuyBtn");
            Child(go, "Buy");
            Child(go, "CanAttack");
            Add<UILabel>(go, "MyRankLabel");
            Child(go, "tipsPos");
            for (int i = 0; i < 5; i++)
            {
                GameObject row = Child(go, "wrap/" + i);
                Add<UISprite>(row, "RankSprite");
                Add<UILabel>(row, "RankLabel", "ComprehensiveLabel", "RoleLevelLabel", "RoleNameLabel");
                Add<UITexture>(row, "photoBg/IconTexture");
                Add<UIButton>(row, "StartBtn");
            }
            TopMenu(go, "TopMenu");
        });
        // The tour map: its points "point1".."point5", the point template (its name's background
        // and label, a collider) and its rows (four), each opening the gate; the top bar.
        LayOut<TourPanel>(go =>
        {
            GameObject point = go.GetComponent<TourPanel>().PointRenderTemp;
            point.AddComponent<UISprite>();
            point.AddComponent<BoxCollider>();
            Add<UISprite>(point, "nameBg");
            Add<UILabel>(point, "nameLabel");
            for (int i = 1; i <= 5; i++) Child(go, "point" + i);
            for (int i = 0; i < 4; i++) Child(go, "wrap/" + i);
            TopMenu(go, "TopMenu");
        });
        // A tour point's gate: its start button (bound) and the top bar.
        LayOut<TourGatePanel>(go => TopMenu(go, "TopMenu"));
        // The garden: the pot template (its PotItem's parts, the pot itself its clicked root) and
        // the places "2".."12" of the other pots, the seed template (its SeedItem's parts, the seed
        // itself its clicked root) and the places "2".."4" of the seed page; the close button.
        LayOut<GardenPanel>(go =>
        {
            GardenPanel garden = go.GetComponent<GardenPanel>();
            PotItem pot = garden.m_FlowerPrefab.AddComponent<PotItem>();
            pot.m_Root = pot.gameObject;
            Bind(pot);
            for (int i = 2; i <= 12; i++) Child(garden.m_FlowerRoot, i.ToString());
            SeedItem seed = garden.m_SeedPrefab.AddComponent<SeedItem>();
            seed.m_Root = seed.gameObject;
            Bind(seed);
            for (int i = 2; i <= 4; i++) Child(garden.m_Grid, i.ToString());
            OnClick(go, "CloseBtn", garden, "Close");
        });
        // The stage map: its three full-star chests (each with its tag and rotation) and the top bar.
        LayOut<MissionPanel>(go =>
        {
            MissionPanel panel = go.GetComponent<MissionPanel>();
            panel.m_Treasures = new GameObject[3];
            panel.m_TreasureTags = new GameObject[3];
            panel.m_TreasureRotation = new TweenRotation[3];
            for (int i = 0; i < 3; i++)
            {
                panel.m_TreasureRotation[i] = Add<TweenRotation>(go, "treasures/" + i);
                Add<BoxCollider>(go, "treasures/" + i);
                panel.m_Treasures[i] = panel.m_TreasureRotation[i].gameObject;
                panel.m_TreasureTags[i] = Child(go, "treasures/" + i + "/tag");
            }
            TopMenu(go, "TopMenu");
        });
        // The stage lobby: its stage row (StageItem: its parts, the slide-in tween on the row) and
        // the top bar.
        LayOut<MissionLobbyPanel>(go =>
        {
            TopMenu(go, "TopMenu");
            MissionLobbyPanel panel = go.GetComponent<MissionLobbyPanel>();
            StageItem row = panel.m_StageItemPrefab.AddComponent<StageItem>();
            row.tweenPos = panel.m_StageItemPrefab.AddComponent<TweenPosition>();
            row.tweenPlay = panel.m_StageItemPrefab.AddComponent<UIPlayTween>();
            Row<StageItem>(panel.m_StageItemPrefab);
            panel.m_StageItemPoolCount = 4;
        });
        // The level's challenge panel: its three NPC labels, the award template's rarity, icon and
        // count, and the friends' row template.
        LayOut<MissionChallengePanel>(go =>
        {
            MissionChallengePanel panel = go.GetComponent<MissionChallengePanel>();
            for (int i = 0; i < panel.m_Npcs.Length; i++) panel.m_Npcs[i] = Add<UILabel>(panel.m_NpcRoot, "npc" + i);
            Add<UISprite>(panel.m_AwardsPrefab, "rarity");
            Add<UITexture>(panel.m_AwardsPrefab, "icon");
            Add<UILabel>(panel.m_AwardsPrefab, "count");
            // The sweep buttons' lock hints, each in the table of its button.
            panel.m_Sweep.AddComponent<UITable>();
            Move(go, panel.m_SweepLock, "m_Sweep/m_SweepLock");
            panel.m_MultiSweep.AddComponent<UITable>();
            Move(go, panel.m_MultiSweepLock, "m_MultiSweep/m_MultiSweepLock");
            panel.m_AwardsPrefab.AddComponent<ItemTipsBridge>();
            panel.m_AwardsPrefab.AddComponent<PartTipsBridge>();
            panel.m_AwardsPrefab.SetActive(false);
            Bind(panel.m_FriendsPrefab.AddComponent<FriendItem>());
            panel.m_FriendsPrefab.SetActive(false);
        });
        // The own profile: its info, property, skill, lover and keepsake parts (each bound and
        // found by name), the tabs with the lover tab (the skill tab is skillToggle), the keepsake
        // and lover views and the 3D view; the city button beside the info picks the city, its sign-out label
        // signs out; a close button.
        LayOut<MyRoleInfoPanel>(go =>
        {
            MyRoleInfoPanel panel = go.GetComponent<MyRoleInfoPanel>();
            Place(go, "skillToggle", "toggleGroup/Skill");
            RoleInfoParts(go, panel.toggleGroup, "BaseRoleInfoPanel");
            OnClick(go, "InfoPanel/root/BaseRoleInfoPanel/ChangeCityBtn", panel, "ShowSelectedAddress");
            // The sign-out label (a visitor's bind account) is its button, bound to the info's Logout.
            BaseRoleInfoPanel info = go.GetComponentInChildren<BaseRoleInfoPanel>();
            OnClick(go, "InfoPanel/root/BaseRoleInfoPanel/logoutText", info, "Logout");
            // The VIP badge opens the VIP panel; the info's menu: bag, store, mail, guild, daily
            // tasks, and an entry not open yet.
            OnClick(info.gameObject, "VIPSprite", info, "OpenVIP");
            OnClick(info.gameObject, "Menu/BagBtn", info, "MyBagClick");
            OnClick(info.gameObject, "Menu/StoreBtn", info, "StoreClick");
            OnClick(info.gameObject, "Menu/MailBtn", info, "MyMailClick");
            OnClick(info.gameObject, "Menu/GuildBtn", info, "MyGuildClick");
            OnClick(info.gameObject, "Menu/TaskBtn", info, "TaskClick");
            OnClick(info.gameObject, "Menu/MoreBtn", info, "NoOpen");
            OnClick(go, "CloseBtn", panel, "Close");
            SkillListPart(go, "InfoPanel/root/RoleSkillListPanel");
            // The keepsake page: its badge row (icon, frame, name, the previewed mark; its preview,
            // wear and take-off buttons bound to the row's handlers, take-off hidden until a badge is
            // worn), told of the couple's chosen effect as the server pushes it.
            LoveTokenPanel token = Part<LoveTokenPanel>(go, "InfoPanel/root/loveToken/LoveTokenPanel");
            GameObject badge = Child(token.badgeGrid.gameObject, "badge");
            BadgeItem item = badge.AddComponent<BadgeItem>();
            badge.AddComponent<NetWorkComp>();
            Add<UISprite>(badge, "icon", "bg");
            Add<UILabel>(badge, "adornText", "nameLabel");
            OnClick(badge, "showBtn", item, "onClickShowHandler");
            OnClick(badge, "adornBtn", item, "onClickAdornHandler");
            OnClick(badge, "takeOffBtn", item, "takeOffHandler").gameObject.SetActive(false);
            token.badgeGrid.cellPrefab = badge;
            badge.SetActive(false);
            // The keepsakes' back button returns to the lover page.
            OnClick(go, "InfoPanel/root/loveToken/BackBtn", panel, "backLoverHandler");
            Child(go, "InfoPanel/root/Menu/List/Lover");
        });
        // Another player's profile: the same parts but the skills and keepsakes; a close button.
        LayOut<RoleInfoPanel>(go =>
        {
            RoleInfoParts(go, go.GetComponent<RoleInfoPanel>().toggleGroup, "BaseOtherRoleInfoPanel");
            // The info's buttons: add as a friend, private chat (also the chat icon beside the
            // name), the block label, track, and the clothes worn to buy.
            BaseRoleInfoPanel info = go.GetComponentInChildren<BaseRoleInfoPanel>();
            OnClick(info.gameObject, "AddFriendBtn", info, "AddFriendClick");
            OnClick(info.gameObject, "PrivateChatBtn", info, "PrivateChatClick");
            OnClick(info.gameObject, "nameTable/PrivateChatBtn", info, "PrivateChatBtnHandler");
            OnClick(info.gameObject, "AddBlankListLabel", info, "JoinBlankListClick");
            OnClick(info.gameObject, "TrackBtn", info, "TrackClick");
            OnClick(info.gameObject, "SeeAvatarBtn", info, "SeeAvatarClick");
            OnClick(go, "CloseBtn", go.GetComponent<RoleInfoPanel>(), "Close");
        });
        // The league: its grade's three stars, its last record, and the rank button bound in the
        // inspector to OpenRank; the top bar.
        LayOut<ThanDancePanel>(go =>
        {
            ThanDancePanel panel = go.GetComponent<ThanDancePanel>();
            Child(panel.star, "star1");
            Child(panel.star, "star2");
            Child(panel.star, "star3");
            Add<UILabel>(go, "LastRecord/Info/LastPKTimeLabel", "LastRecord/Info/LastResultLabel", "LastRecord/Info/LastRecordRoleNaleLabel");
            Add<UITexture>(go, "LastRecord/Info/PhotoIcon");
            panel.RankBtn.onClick.Add(new EventDelegate(panel, "OpenRank"));
            TopMenu(go, "TopMenu");
        });
        // The league's season ranks: the champion's and the others' rank colours, a season row.
        LayOut<ThanDanceBattleRankPanel>(go =>
        {
            ThanDanceBattleRankPanel panel = go.GetComponent<ThanDanceBattleRankPanel>();
            panel.rankLabelColors.colors = new[] { new Color(1f, 0.84f, 0f), Color.white };
            Add<UILabel>(panel.wrap.gameObject, "0/IndexLabel", "0/WinLabel", "0/LostLabel", "0/DrawLabel", "0/ScoreLabel", "0/GradeLabel", "0/RankLabel");
            Add<UITexture>(panel.wrap.gameObject, "0/PhotoIcon");
        });
        // The league's rank board: the menu and the rank list (a row template), the own and the
        // no-rank rows, the title, the 3D view, the arrows and exit.
        LayOut<RankTheDancePanel>(go =>
        {
            Add<CustomGrid>(go, "Menu/MenuScroll/MenuGrid");
            Add<CustomScrollView>(go, "RankView/ScrollView");
            GameObject row = Child(go, "RankView/ScrollView/UIGrid/item");
            Add<CustomGrid>(go, "RankView/ScrollView/UIGrid").cellPrefab = row;
            row.AddComponent<UISprite>();
            row.AddComponent<RankTheDanceItem>();
            Add<UILabel>(row, "RankNum", "RoleName", "RankValue", "ScoreLabel", "photoBg/Label");
            Add<UISprite>(row, "RankIcon", "select");
            Add<UITexture>(row, "photoBg/Texture");
            row.SetActive(false);
            Child(go, "Menu/UpArrow");
            Child(go, "Menu/DownArrow");
            foreach (string own in new[] { "MyTheDanceRank", "Norank" })
            {
                Add<UILabel>(go, own + "/RoleName", own + "/RankValue", own + "/ScoreLabel", own + "/photoBg/Label");
                Add<UISprite>(go, own + "/myBack");
                Add<UILabel>(go, own + "/RankNum");
                Add<UISprite>(go, own + "/RankIcon");
                Add<UITexture>(go, own + "/photoBg/Texture");
            }
            Add<UISprite>(go, "FineSp");
            Child(go, "titleInfo/1");
            Add<UIShow3D>(go, "AvatarShow/Root");
            Child(go, "Exit");
        });
        // The old settings panel (UI/GameSet, GameSetPanel): its quality choices, effect toggles,
        // close and quit.
        PanelClass<GameSetPanel>(UIPath.GameSet_prefabName);
        LayOut<GameSetPanel>(go =>
        {
            Add<UIToggle>(go, "cbgroup/smooth", "cbgroup/middle", "cbgroup/low", "cbgroup/high");
            Add<UIToggle>(go, "cblist/lock", "cblist/bloom", "cblist/sunshaft", "cblist/glow", "cblist/finger", "cblist/Hairbone", "cblist/expression");
            Child(go, "bg/btnclose");
            Child(go, "quit");
        });
        // The screenshot, share and weibo views (their prefabs' names are not their classes').
        PanelClass<ScreenshotView>(UIPath.ScreenshotView);
        PanelClass<SinaWeiboView>(UIPath.SinaWeiboView);
        PanelClass<ShareView>(UIPath.ShareView);
        // The share view: a button for each platform of the share config, in its order.
        LayOut<ShareView>(go =>
        {
            ShareView view = go.GetComponent<ShareView>();
            view.platformButtons = new GameObject[3];
            for (int i = 0; i < view.platformButtons.Length; i++) view.platformButtons[i] = Child(go, "platforms/" + i);
        });
        // The question: its options "1".."4" under the options table, each with text and result.
        LayOut<AnswerPanel>(go =>
        {
            for (int i = 1; i <= 4; i++)
            {
                Add<UISprite>(go, "content/options/table/" + i);
                Add<UILabel>(go, "content/options/table/" + i + "/text");
                Add<UISprite>(go, "content/options/table/" + i + "/result");
            }
        });
        // The amusement centre (a plain panel): its buttons run the amusement manager's Open*,
        // as the inspector binds them; the top bar's back button closes it, as it closes the arena
        // and the league, whose code has no close of its own.
        PlayerLoop.RegisterPrefab("Perfabs/" + UIPath.AmusementCenterPanel, () =>
        {
            GameObject go = BuildPanel(typeof(BasePanel));
            AmusementCenterManager centre = SingletonMonoBehaviour<AmusementCenterManager>.instance;
            OnClick(go, "ArenaBtn", centre, "OpenArena");
            OnClick(go, "ThanDanceBtn", centre, "OpenThanDance");
            OnClick(go, "TourBtn", centre, "OpenTour");
            TopMenu(go, "TopMenu");
            return go;
        });
        // The settings panel (its prefab's name is not its class's): its close button by path,
        // no header textures, and each volume slider's bar, 180 wide.
        PanelClass<GameSetNewPanel>(UIPath.GameSetNewPanel);
        LayOut<GameSetNewPanel>(go =>
        {
            Child(go, "bg/btnclose");
            GameSetNewPanel panel = go.GetComponent<GameSetNewPanel>();
            panel.texture = new UITexture[0];
            foreach (UISlider slider in new[] { panel.soundBar, panel.musicBar, panel.hitSoungBar })
                (slider.foregroundWidget = Add<UISprite>(slider.gameObject, "Foreground")).width = 180;
        });
    }

    // The stage maps MissionPanel loads (custom assets' UI/Mission/MissionLevel1..4, copied from the
    // package to the data folder), blank placeholders: the level anchors "1".."10" a row apart, the
    // level button template (its background, number, three stars, its pop-in tween), the line
    // template joining two levels (its fade-in tween), the map's slide tween.
    static void RegisterMissionLevels()
    {
        for (int n = 1; n <= 4; n++)
        {
            string name = "MissionLevel" + n;
            string file = PathSetting.ConvertToAssetBundleName("assets/customassets/UI/Mission/" + name);
            s_packageFiles.Add(new VersionFileData { file = "customassets/" + file, fileLocalType = FileLocationType.Persistent });
            PlayerLoop.RegisterPrefab(System.IO.Path.GetFileName(file) + "/" + name, () =>
            {
                GameObject go = new GameObject(name);
                MissionLevel map = go.AddComponent<MissionLevel>();
                map.m_TweenPos = go.AddComponent<TweenPosition>();
                map.m_TweenPlay = go.AddComponent<UIPlayTween>();
                Bind(map);
                for (int i = 1; i <= 10; i++) Child(map.m_LevelRoot, i.ToString()).transform.localPosition = new Vector3(i * 150, 0);
                GameObject level = map.m_LevelPrefab;
                level.AddComponent<TweenScale>();
                level.AddComponent<UIPlayTween>();
                Add<UISprite>(level, "bk", "1", "2", "3");
                Add<UILabel>(level, "id");
                level.SetActive(false);
                map.m_LinePrefab.AddComponent<UISprite>();
                map.m_LinePrefab.AddComponent<TweenAlpha>();
                map.m_LinePrefab.AddComponent<UIPlayTween>();
                return go;
            });
        }
    }

    // T on the child at path, with its own widget fields bound.
    static T Part<T>(GameObject go, string path) where T : Component
    {
        T part = Add<T>(go, path);
        Bind(part);
        return part;
    }

    // The parts a profile shows, own or another's, under InfoPanel/root: the info (named info),
    // the properties with the avatar's icons, the lover page, the tabs and the 3D view.
    static void RoleInfoParts(GameObject go, UIToggleGroup tabs, string info)
    {
        const string root = "InfoPanel/root/";
        // The info: its name table, a photo slot row, six label rows and the two label tabs (own
        // labels first).
        BaseRoleInfoPanel basic = Part<BaseRoleInfoPanel>(go, root + info);
        Add<UITable>(basic.gameObject, "nameTable");
        GameObject photo = Child(basic.photoWrap.gameObject, "0");
        photo.AddComponent<UIToggle>();
        Add<UILabel>(photo, "yellowBtn/Label", "redBtn/Label", "OpenStateLabel", "VIPStateLabel");
        Add<UITexture>(photo, "texture");
        foreach (GameObject label in Rows(basic.labelWrap.gameObject, 6, 0, 100))
        {
            Add<UILabel>(label, "labelText");
            Child(label, "add");
        }
        Add<UIToggle>(basic.leftTab.gameObject, "person", "adoring");
        // The own labels' tab is on at the start; a tab change shows its labels.
        basic.leftTab.transform.Find("person").GetComponent<UIToggle>().startsActive = true;
        basic.leftTab.OnToggleChange.Add(new EventDelegate(basic, "onChangeLabelTab"));
        // The labels' help button.
        OnClick(basic.gameObject, "LabelInfoBtn", basic, "clickInfoButtonHandler");

        RoleAvatarPanel avatars = Part<RolePropertyPanel>(go, root + "RolePropertyPanel").roleAvatarPanel;
        Bind(avatars);
        Bind(avatars.otherList);
        Add<UITexture>(avatars.otherList.itemPrefab, "Icon");
        avatars.otherList.itemPrefab.SetActive(false);

        // The lover page: its own buttons (MyBtns, grey on another's page): the keepsakes, the lover
        // tasks, a wedding made, the wedding records, a gift to the lover.
        RoleLoverInfoPanel loverInfo = Add<RoleLoverInfoPanel>(go, root + "lover/RoleLoverInfoPanel");
        GameObject lover = loverInfo.gameObject;
        loverInfo.MyBtns = Child(lover, "viewStack/lover/btn");
        Bind(loverInfo);
        OnClick(lover, "viewStack/lover/btn/LoveTokenBtn", loverInfo, "showLoveToken");
        OnClick(lover, "viewStack/lover/btn/TaskBtn", loverInfo, "NotOpen");
        OnClick(lover, "viewStack/lover/btn/WeddingBtn", loverInfo, "OpenCreateWedding");
        OnClick(lover, "viewStack/lover/btn/WeddingRecordBtn", loverInfo, "OpenWeddingRecord");
        OnClick(lover, "viewStack/lover/btn/GiftBtn", loverInfo, "SendGift");
        Add<UILabel>(lover, "ConfessionBtn/Label", "ConfressDateLabel", "MarryDateLabel", "LoverLevelLabel", "LoverExpbar/Label");
        // The confession button (a friend chosen on the own page), a confession card to buy, the
        // lover level's help.
        OnClick(lover, "ConfessionBtn", loverInfo, "Confession");
        OnClick(lover, "BuyConfessionBtn", loverInfo, "BuyConfession");
        OnClick(lover, "LoverTipsBtn", loverInfo, "ShowLoverTips");
        Add<UIProgressBar>(lover, "LoverExpbar");
        foreach (string side in new[] { "boyInfo", "girlInfo" })
        {
            Add<UILabel>(lover, "viewStack/" + side + "/roleName");
            Add<UITexture>(lover, "viewStack/" + side + "/PhotoIcon");
            Child(lover, "viewStack/" + side + "/blankIcon");
        }

        foreach (string tab in new[] { "Info", "Property", "Skill", "Lover" })
            Add<UIToggle>(tabs.gameObject, tab);
        tabs.selected = tabs.transform.Find("Info").GetComponent<UIToggle>();
        Add<UIShow3D>(go, root + "AvatarShow");
    }

    // The skills: a list row and a slot row, the list's scroll bar, its two views (list, none).
    static void SkillListPart(GameObject go, string path)
    {
        RoleSkillListPanel skills = Part<RoleSkillListPanel>(go, path);
        GameObject skill = Child(skills.wrap.gameObject, "0");
        Add<UILabel>(skill, "SkillName", "LevelLabel", "AddBtn/Label", "GoinLabel");
        Add<UIButton>(skill, "AddBtn");
        Add<UISprite>(skill, "SkillIcon");
        Add<UITexture>(skill, "SkillIcon/Icon");
        Add<UISprite>(skill, "CoinSprite");
        Child(skill, "UpLevelGo");
        Child(skill, "selected");
        Child(skill, "DisableMask");
        Child(skill, "Tips");
        skills.wrap.scrollBar = Add<UIScrollBar>(skills.gameObject, "scrollBar");
        GameObject slot = Child(skills.GrooveWrap.gameObject, "0");
        Child(slot, "DeleteBtn");
        Child(slot, "AddBtn");
        Add<UISprite>(slot, "SkillIcon");
        Add<UITexture>(slot, "SkillIcon/Icon");
        Child(slot, "BlankIcon");
        Child(slot, "lockIcon");
        Child(skills.stackview.gameObject, "list");
        Child(skills.stackview.gameObject, "none");
    }
}
