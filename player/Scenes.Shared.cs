// The start's part of Unity's assets: the prefabs that every area uses (the world map and its
// menus, the message boxes, the head texts, the reward views, the top bar) and the placeholder
// art that the game loads (a part of Scenes).
using UnityEngine;

public static partial class Scenes
{
    static void RegisterSharedPanels()
    {
        // The buttons' touch sound (UIManager.LoadDefaultSound), blank.
        CustomAsset("assets/customassets/sound/effect/touch.ab", "touch", () => AudioClip.Create("touch", 4410, 1, 44100, false));
        // The toast: its label template and the purchase effect's sprite.
        LayOut<MessagePanel>(go =>
        {
            Add<UILabel>(go, "RenderTemp/Label");
            Add<UITexture>(go, "SuccessBuyPrefab/sprite");
        });
        // The message box: title, content and its three buttons with their labels, each bound to
        // its handler, and the mask behind it, bound to its mask handler. The big box and the
        // timed box hold the same panel; the timed one counts its time down on a label.
        PanelClass<MessageBoxPanel>(UIPath.MessageBoxBig);
        PanelClass<MessageBoxPanel>(UIPath.TimeMessageBoxPanel);
        LayOut<MessageBoxPanel>(go =>
        {
            MessageBoxPanel box = go.GetComponent<MessageBoxPanel>();
            Add<UILabel>(go, "Title", "Content");
            OnClick(go, "OKBtn", box, "OKBtnHandler");
            OnClick(go, "CancleBtn", box, "CancleHandler");
            OnClick(go, "CloseBtn", box, "CloseHandler");
            OnClick(go, "Mask", box, "MaskCloseHandler");
            Add<UILabel>(go, "OKBtn/Label", "CancleBtn/Label", "CloseBtn/Label");
        });
        PlayerLoop.RegisterPrefab("Perfabs/" + UIPath.TimeMessageBoxPanel, () =>
        {
            GameObject go = BuildPanel(typeof(MessageBoxPanel));
            Add<TimeLabel>(go, "Time").countDown = true;
            Add<UILabel>(go, "Time");
            return go;
        });
        // The input box: its confirm and close buttons, the byte count following the input.
        LayOut<TextInputBoxPanel>(go =>
        {
            TextInputBoxPanel box = go.GetComponent<TextInputBoxPanel>();
            OnClick(go, "ConfirmBtn", box, "ConfirmClick");
            OnClick(go, "CloseBtn", box, "Close");
            box.input.onChange.Add(new EventDelegate(box, "ChangeMaxCharLabel"));
        });
        // The pickers: their wheels' rows with a label, the wheel that centres a row, the confirm
        // and close buttons.
        LayOut<SelectBoxPanel>(go =>
        {
            SelectBoxPanel box = go.GetComponent<SelectBoxPanel>();
            box.wrap.gameObject.AddComponent<UIWrapCenterOnChild>();
            Rows(box.wrap.gameObject, 5, "label");
            OnClick(go, "ConfirmBtn", box, "ConfirmClick");
            OnClick(go, "CloseBtn", box, "Close");
        });
        LayOut<SelectDatePanel>(go =>
        {
            SelectDatePanel box = go.GetComponent<SelectDatePanel>();
            Wheels(go, box.yearWrap, box.monthWrap, box.dayWrap);
            OnClick(go, "ConfirmBtn", box, "ConfirmClick");
            OnClick(go, "CloseBtn", box, "Close");
        });
        LayOut<SelectAddressPanel>(go =>
        {
            SelectAddressPanel box = go.GetComponent<SelectAddressPanel>();
            Wheels(go, box.provinceWrap, box.regionWrap);
            OnClick(go, "ConfirmBtn", box, "ConfirmClick");
            OnClick(go, "CloseBtn", box, "Close");
        });
        // The count-down: its two labels, each playing its tween.
        LayOut<CountDownPanel>(go =>
        {
            Add<UILabel>(go, "CountDownLabel", "CountDownLabel1");
            Add<UIPlayTween>(go, "CountDownLabel", "CountDownLabel1");
        });
        // The picture viewer: a page row with its picture, and a close button.
        LayOut<SeeBigImagePanel>(go =>
        {
            SeeBigImagePanel viewer = go.GetComponent<SeeBigImagePanel>();
            Add<UITexture>(viewer.wrap.gameObject, "0/Texture");
            OnClick(go, "CloseBtn", viewer, "Close");
        });
        LayOut<WebCameraPanel>(go =>
        {
            Add<UILabel>(go, "btn/Label");
            OnClick(go, "CloseBtn", go.GetComponent<WebCameraPanel>(), "Close");
        });
        // A package's loading box: its prize slots (icon, count), and the cancel button, which
        // turns into the confirm that closes it once the package is in.
        LayOut<LoadPackageLoadingPanel>(go =>
        {
            LoadPackageLoadingPanel box = go.GetComponent<LoadPackageLoadingPanel>();
            for (int i = 0; i < 3; i++)
            {
                Add<UITexture>(box.ListGo, i + "/Icon");
                Add<UILabel>(box.ListGo, i + "/CountLabel");
            }
            Add<UISprite>(go, "CancleBtn");
            OnClick(go, "CancleBtn", box, "Close");
        });
        // The guide's pointing hand: its pointer and lock mask, hidden until a point shows.
        LayOut<SuperiorGuidePanel>(go =>
        {
            SuperiorGuidePanel guide = go.GetComponent<SuperiorGuidePanel>();
            guide.m_PointTemplate.SetActive(false);
            guide.m_LockMask.SetActive(false);
        });
        // The story dialog's buttons.
        LayOut<DialogPanel>(go => Add<UIButton>(go, "goButtonNext", "goButtonTwoOK", "goButtonTwoCancel", "goButtonOneOK"));

        // The top bar, which panels load from Resources by its path; the tooltip panel's tips.
        PlayerLoop.RegisterPrefab(TopMenuPath, BuildTopMenu);
        LayOut<ToolTipPanel>(go => go.GetComponent<ToolTipPanel>().tipPrefabs =
            System.Array.ConvertAll(s_tips, type => PlayerLoop.BuildPrefab(() => BuildPanel(type))));
        // The item tip: the item's frame, icon, level and three place tags.
        LayOut<ItemTipsBox>(go =>
        {
            ItemTipsBox tip = go.GetComponent<ItemTipsBox>();
            Add<UISprite>(tip.m_ItemRoot.gameObject, "rarity");
            Add<UITexture>(tip.m_ItemRoot.gameObject, "icon");
            Add<UILabel>(tip.m_ItemRoot.gameObject, "lv", "tag1", "tag2", "tag3");
            tip.m_Attributes = new UILabel[0];
            tip.m_AttrTag = new UISprite[0];
            tip.m_StyleBars = new UISlider[0];
            tip.m_StyleDescs = new UILabel[0];
        });
        // The head texts: the row each player gets, which follows the player on the panel's camera.
        LayOut<HeadTextPanel>(HeadTextRow);

        // The reward views: the item row template (rarity frame, count, name, icon), the grid
        // they are copied into, the backgrounds and the close button; the glow effects are hidden
        // templates, copied where a rare item shows.
        LayOut<RewardView>(go =>
        {
            RewardView view = go.GetComponent<RewardView>();
            RewardRow(go, "panel/Scroll View/item").AddComponent<TweenPosition>();
            Add<UIGrid>(go, "panel/Scroll View/Grid");
            Add<UISprite>(go, "panel/bg/bg", "panel/bg/bg1");
            Add<BoxCollider>(go, "panel/bg/Sprite");
            foreach (GameObject effect in new[] { view.ItemEffect01, view.ItemEffect1, view.ItemEffect02, view.ItemEffect2, view.ExEffect })
                effect.SetActive(false);
        });
        LayOut<RewardViewEx>(go =>
        {
            RewardViewEx view = go.GetComponent<RewardViewEx>();
            Move(go, view.item.transform, "panel/bg/item");
            view.item.AddComponent<TweenRotation>();
            Move(go, view.close.transform, "panel/bg/Sprite");
            view.close.AddComponent<BoxCollider>();
            Add<UILabel>(go, "panel/bg/Label");
            view.go.AddComponent<UITexture>();
            foreach (GameObject effect in new[] { view.ExEffect, view.ExEffect2 })
            {
                effect.AddComponent<RenderQueueControl>();
                effect.SetActive(false);
            }
        });
        LayOut<RewardGiftView>(go =>
        {
            RewardGiftView view = go.GetComponent<RewardGiftView>();
            RewardRow(go, "root/Scroll View/item");
            Add<UITable>(go, "root/Scroll View/Grid");
            Child(go, "btnlist");
            Add<BoxCollider>(go, "root/bg/Sprite");
            view.ExEffect.AddComponent<TweenAlpha>();
            Add<TweenAlpha>(view.ExEffect, "1");
            view.ExEffect.SetActive(false);
        });
        // The lucky draw's prize list: three tabs, the ok, cancel and close buttons, and its
        // wrapped rows, copied from the template into the wrap's grid.
        LayOut<LuckRewardView>(go =>
        {
            LuckRewardView view = go.GetComponent<LuckRewardView>();
            RewardRow(go, "panel/Scroll View/item");
            Move(go, view.m_activesList, "panel/Scroll View/Grid");
            Add<SimpleToggle>(go, "panel/tab");
            Child(go, "panel/tab/freeplayer");
            Child(go, "panel/tab/myfriend");
            Child(go, "panel/tab/mydance");
            Child(go, "panel/bg/ok");
            Child(go, "panel/bg/canel");
            Child(go, "panel/bg/btnclose");
        });

        // The short profile popup: its action slots in the table, the gender and photo, and the
        // online label's two colours (online, offline).
        LayOut<SimpleRoleInfoPanel>(go =>
        {
            SimpleRoleInfoPanel panel = go.GetComponent<SimpleRoleInfoPanel>();
            Child(go, "root");
            for (int i = 0; i < 8; i++)
                Add<UILabel>(panel.table.gameObject, "ItemRender" + i + "/Label");
            Add<UISprite>(go, "root/Gender");
            Add<UITexture>(go, "root/PhotoIcon");
            panel.onLineLabel.gameObject.AddComponent<ColorStorage>().colors = new[] { Color.green, Color.gray };
        });
    }

    // The top bar (UI/comps/TopMenu, a prefab of Resources itself): three currency slots with
    // their icon, add button, amount and the background that shows the currency's tip, the back
    // and quick buttons, the menu button and the panel's name; the menu proxy that opens the store
    // and the bag for the quick button.
    static GameObject BuildTopMenu()
    {
        GameObject go = new GameObject("TopMenu");
        TopMenuUI menu = go.AddComponent<TopMenuUI>();
        go.AddComponent<MenuBtnProxy>();
        Bind(menu);
        foreach (GameObject asset in new[] { menu.asset1, menu.asset2, menu.asset3 })
        {
            Add<UISprite>(asset, "AssetIcon");
            Add<UIButton>(asset, "AddBtn");
            Add<UILabel>(asset, "AssetLabel");
            Child(asset, "AssetBg/tipPos");
        }
        Add<UIButton>(go, "BackBtn", "QuickBtn", "MenuBtn");
        Add<UISprite>(go, "QuickBtn");
        Add<UILabel>(go, "dialogNameLabel");
        return go;
    }

    // The top bar of a panel (the areas' layouts call it): a trigger at path that puts a copy of
    // the top bar there.
    static TopMenuTigger TopMenu(GameObject go, string path)
    {
        TopMenuTigger tigger = Add<TopMenuTigger>(go, path);
        tigger.effect = Resources.Load<GameObject>(TopMenuPath);
        return tigger;
    }

    const string TopMenuPath = "UI/comps/TopMenu";

    // The tooltips' prefabs, one a ToolTipType in its order, each holding the tip's class, bound
    // and laid out as a panel is.
    static readonly System.Type[] s_tips =
    {
        typeof(UIBaseTooltips), typeof(UIGameSkillTooltips), typeof(UIStaminaTooptips), typeof(ItemTipsBox), typeof(ItemTipsBox),
        typeof(AvatarViewTip), typeof(SimpleTipsBox), typeof(ItemBufferTips), typeof(UIGameSkillTooltips2), typeof(NpcPropertyBox),
        typeof(RoomPlayerListTips),
    };

    // The head text row of a HeadTextPanel (or a subclass, whose layout adds its own parts): the
    // name, level and VIP badge, following its player on the panel's camera.
    static void HeadTextRow(GameObject go)
    {
        HeadTextPanel panel = go.GetComponent<HeadTextPanel>();
        panel.HeadTextTemp.AddComponent<HeadText>().uiCamera = panel.m_kCamera;
        Add<UILabel>(panel.HeadTextTemp, "PlayNameLabel", "LevelLabel");
        Add<UISprite>(panel.HeadTextTemp, "VipLabel");
    }

    // count rows under parent, each with a label named label.
    static void Rows(GameObject parent, int count, string label)
    {
        for (int i = 0; i < count; i++)
            Add<UILabel>(parent, i + "/" + label);
    }

    // The hidden item row of a reward list at path: its rarity frame, count, name and icon.
    static GameObject RewardRow(GameObject go, string path)
    {
        GameObject row = Add<UISprite>(go, path).gameObject;
        Add<UILabel>(row, "num", "name");
        Add<UITexture>(row, "Texture");
        row.SetActive(false);
        return row;
    }

    // Each wheel on a vertical scroll view (its name with Scroll for Wrap) five rows tall, its rows
    // dragging it.
    static void Wheels(GameObject go, params UIWrapContentEx[] wraps)
    {
        foreach (UIWrapContentEx wrap in wraps)
        {
            UIScrollView view = Add<UIScrollView>(go, wrap.name.Replace("Wrap", "Scroll"));
            view.movement = UIScrollView.Movement.Vertical;
            view.gameObject.AddComponent<UIPanel>().baseClipRegion = new Vector4(0f, -200f, 100f, 500f);
            wrap.transform.SetParent(view.transform, false);
            Rows(wrap.gameObject, 5, "label");
            for (int i = 0; i < 5; i++) Add<UIDragScrollView>(wrap.gameObject, i.ToString());
        }
    }

    // A bound component's object moved to the path where its panel's code looks for it.
    static void Move(GameObject go, Component bound, string path)
    {
        int slash = path.LastIndexOf('/');
        bound.transform.SetParent(Child(go, path.Substring(0, slash)).transform, false);
        bound.name = path.Substring(slash + 1);
    }
}
