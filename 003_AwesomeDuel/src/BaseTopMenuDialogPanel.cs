/*
 * Dialog panel that adds a top menu prefab as a child in Awake. It wires the menu's back button to
 * Close and its quick button to opening the store or the bag, and shows a localized title. The
 * prefab comes from the inspector, else from ResourceManager by path, else from a file under the
 * custom assets folder.
 */
using System;
using UnityEngine;

[Obsolete("弃用。。。 使用TopMenuTigger", false)]
public class BaseTopMenuDialogPanel : BaseDialogPanel
{
    public enum QuickBtnType
    {
        Store,
        Bag,
        Custom
    }

    public GameObject TopMenuTemp;
    UILabel dialogNameLabel;

    //可指定快捷按钮功能
    public QuickBtnType quickBtnType = QuickBtnType.Store;

    public string dialogName;
    
    protected TopMenuUI topMenu;

    protected UIButton BackBtn;
    private static string defaultMenuPath = "UI/comps/TopMenu";
    private void SetDialogName(string name)
    {
        if (dialogNameLabel != null)
        {
            dialogNameLabel.text = LanguageManager.Get(name);
        }
    }

    protected override void Awake()
    {
        ///use restool instance the topmenu
        if (TopMenuTemp == null)
        {
			TopMenuTemp = Singleton<ResourceManager>.instance.Load<GameObject>(defaultMenuPath);
        }

        //add patch manager download file
        if (TopMenuTemp == null)
        {
            string dir = "assets/customassets/" + defaultMenuPath;
            string filename = "TopMenu";
			TopMenuTemp = Singleton<ResourceManager>.instance.LoadForFile(dir, filename);
        }

        // The menu must have children named BackBtn, dialogNameLabel and QuickBtn. The quick
        // button's sprite comes from GetQuickBtnSprite, which subclasses can override together
        // with OnQuickBtnAction.
        if (TopMenuTemp != null)
        {
            topMenu = NGUITools.AddChild(gameObject, TopMenuTemp).GetComponent<TopMenuUI>();
            topMenu.name = "TopMenu";
            BackBtn = GameUtils.GetComponentInChildrenByName<UIButton>(topMenu.gameObject, "BackBtn");
            EventDelegate.Add(BackBtn.onClick, Close);
            dialogNameLabel = GameUtils.GetComponentInChildrenByName<UILabel>(topMenu.gameObject, "dialogNameLabel");
            UIButton Button_right = GameUtils.GetComponentInChildrenByName<UIButton>(topMenu.gameObject, "QuickBtn");
            UISprite sprite = Button_right.GetComponent<UISprite>();
            sprite.spriteName = GetQuickBtnSprite();
            EventDelegate.Add(Button_right.onClick, OnQuickBtnAction);
        }

        // A null dialogName leaves the prefab's label text. Any other value is used as a
        // LanguageManager key.
        if (dialogName != null)
            SetDialogName(dialogName);

    }

    /// <summary>
    /// Custom does nothing here unless a subclass overrides this method.
    /// </summary>
    protected virtual void OnQuickBtnAction()
    {
        switch (quickBtnType)
        {
            case QuickBtnType.Store:
                topMenu.GetComponent<MenuBtnProxy>().OpenStore();
                break;
            case QuickBtnType.Bag:
                topMenu.GetComponent<MenuBtnProxy>().OpenBag();
                break;
        }
    }

    /// <summary>
    /// Custom gives an empty sprite name.
    /// </summary>
    protected virtual string GetQuickBtnSprite()
    {
        switch (quickBtnType)
        {
            case QuickBtnType.Store:
                return "Store";
            case QuickBtnType.Bag:
                return "Bag";
            default:
                return string.Empty;
        }
    }

}
