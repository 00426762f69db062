/*
 * Sets up a panel's top menu bar: a back button that closes the owning panel, a quick button that
 * opens store or bag screens through MenuBtnProxy, a dialog title, and the three asset types shown
 * by a child TopMenuUI. Awake puts the trigger into custom mode with no automatic lifetime and
 * calls Play before looking up the buttons under currentGameObject, which Start then wires.
 * Changing any of asset1 to asset3 sends all three types to TopMenuUI, which redraws on its next
 * Update.
 */
using UnityEngine;

public class TopMenuTigger : EffectTrigger 
{
	public enum QuickBtnType
	{
		Store,
		Bag,
        Custom,
        StyleStore,
        StyleBag,
        PrestStore
	}


    /// <summary>
    /// When left empty, Awake fills this with the nearest BasePanel among the parents, and the back
    /// button closes that panel.
    /// </summary>
    public BasePanel panel;  
    public bool showBack = true;
    public QuickBtnType quickBtnType;
    public string dialogName;

    UILabel dialogNameLabel;
    TopMenuUI topMenu;
    UIButton QuickBtn;
    UIButton MenuBtn;

    /// <summary>
    /// The default slots show Money, Score and Goin.
    /// </summary>
    [UnityEngine.SerializeField]
    RALSAVO.AssetType mAsset1 = RALSAVO.AssetType.Money;

    [UnityEngine.SerializeField]
    RALSAVO.AssetType mAsset2 = RALSAVO.AssetType.Score;

    [UnityEngine.SerializeField]
    RALSAVO.AssetType mAsset3 = RALSAVO.AssetType.Goin;

    public RALSAVO.AssetType asset1
    {
        get
        {
            return mAsset1;
        }

        set
        {
            // Assigning the current value returns early, so TopMenuUI is not asked to redraw.
            if (mAsset1 == value)
                return;

            mAsset1 = value;

            UpdateAssetType();
        }
    }

    public RALSAVO.AssetType asset2
    {
        get
        {
            return mAsset2;
        }

        set
        {
            if (mAsset2 == value)
                return;
            mAsset2 = value;
            UpdateAssetType();
        }
    }

    public RALSAVO.AssetType asset3
    {
        get
        {
            return mAsset3;
        }

        set
        {
            if (mAsset3 == value)
                return;
            mAsset3 = value;
            UpdateAssetType();
        }
    }

	/// <summary>
	/// The setter depends on QuickBtn being found in Awake. It changes the sprite but does not call
	/// MakePixelPerfect, unlike Start.
	/// </summary>
	public QuickBtnType quickType 
	{
		set
		{
			quickBtnType = value;
            dialogNameLabel = GameUtils.GetComponentInChildrenByName<UILabel>(currentGameObject, "dialogNameLabel");
            UISprite sprite = QuickBtn.GetComponent<UISprite>();
            sprite.spriteName = GetQuickBtnSprite();
        }
	}

    public void SetBtnGray(bool gray)
    {
        UIGrayWidget.Get(QuickBtn.gameObject).Gray = gray;
        UIGrayWidget.Get(MenuBtn.gameObject).Gray = gray;
    }

    protected override void Awake()
	{
        // These three settings are assigned ahead of base.Awake and Play.
        autoLiftTime = false;
        lifeTime = 0;
        triggerType = TriggerType.OnCustom;
        if (panel == null)
        {
            panel = NGUITools.FindInParents<BasePanel>(gameObject);
        }
		
        base.Awake();
        Play();
        QuickBtn = GameUtils.GetComponentInChildrenByName<UIButton>(currentGameObject, "QuickBtn");
        MenuBtn = GameUtils.GetComponentInChildrenByName<UIButton>(currentGameObject, "MenuBtn");
	}

	void Start()
	{
        UIButton BackBtn = GameUtils.GetComponentInChildrenByName<UIButton>(currentGameObject, "BackBtn");
        // The back button closes the panel resolved in Awake, so a BasePanel must exist among the
        // parents or be assigned.
        EventDelegate.Add(BackBtn.onClick, panel.Close);
        dialogNameLabel = GameUtils.GetComponentInChildrenByName<UILabel>(currentGameObject, "dialogNameLabel");
        
        // This local variable shadows the field of the same name and looks up the same child
        // button.
        UIButton QuickBtn = GameUtils.GetComponentInChildrenByName<UIButton>(currentGameObject, "QuickBtn");
        UISprite sprite = QuickBtn.GetComponent<UISprite>();
        sprite.spriteName = GetQuickBtnSprite();
        sprite.MakePixelPerfect();
        EventDelegate.Add(QuickBtn.onClick, OnQuickBtnAction);

        // Both branches go through SetDialogName and so through LanguageManager.Get; a null
        // dialogName is passed as an empty string.
        if (!string.IsNullOrEmpty(dialogName))
        {
            SetDialogName(dialogName);
        }
        else
        {
            SetDialogName(string.Empty);
        }


        
        
        if (showBack)
        {
            Utility.Show(BackBtn.gameObject);

        }
        else
        {
            Utility.Hide(BackBtn.gameObject);
        }


        // TopMenuUI is found only here, so asset type changes made before Start are just stored
        // until this call pushes them.
        topMenu = this.GetComponentInChildren<TopMenuUI>();
        this.UpdateAssetType();
    }

    public void UpdateAssetType()
    {
        if (topMenu != null)
		{
            topMenu.SetAssetType(mAsset1, mAsset2, mAsset3);
		}
    }


    /// <summary>
    /// The name is treated as a language key; use SetDialogName2 for text that must appear exactly
    /// as given.
    /// </summary>
    public void SetDialogName(string name)
    {
        if (dialogNameLabel != null)
        {
            dialogNameLabel.text = LanguageManager.Get(name);
        }
    }
    /// <summary>
    /// 用于显示用户名称
    /// </summary>
    /// <param name="name"></param>
    public void SetDialogName2(string name)
    {
        if (dialogNameLabel != null)
        {
            dialogNameLabel.text = name;
        }
    }

    /// <summary>
    /// 重载这个方法实现为按钮绑定更多功能，如windoll
    /// </summary>
    protected virtual void OnQuickBtnAction()
    {
		// StyleBag and StyleStore switch to the other type after opening, so the button alternates
		// between the two views. Custom does nothing here, which leaves room for an override.
		switch(quickBtnType)
		{
		case QuickBtnType.Store: 
			currentGameObject.GetComponent<MenuBtnProxy>().OpenStore();
			break;
		case QuickBtnType.Bag:
			currentGameObject.GetComponent<MenuBtnProxy>().OpenBag();
			break;
        case QuickBtnType.StyleBag:
            currentGameObject.GetComponent<MenuBtnProxy>().OpenStyleBag();
            quickType = QuickBtnType.StyleStore;
            break;
        case QuickBtnType.StyleStore:
            currentGameObject.GetComponent<MenuBtnProxy>().OpenStyleStore();
            quickType = QuickBtnType.StyleBag;
            break;
        case QuickBtnType.PrestStore:
            currentGameObject.GetComponent<MenuBtnProxy>().OpenPrestStore();
            break;
        case QuickBtnType.Custom: 
		default:
			break;
		}
    }
	
    /// <summary>
    /// 重载这个方法实现自定义按钮
    /// </summary>
    protected virtual string GetQuickBtnSprite()
    {
		// StyleStore and StyleBag reuse the Store and Bag sprites. Custom and unmatched values
		// return an empty sprite name.
		switch(quickBtnType)
		{
		case QuickBtnType.Store: 
			return "Store";
		case QuickBtnType.Bag:
			return "Bag";
        case QuickBtnType.StyleStore:
            return "Store";
        case QuickBtnType.StyleBag:
            return "Bag";
        case QuickBtnType.PrestStore:
            return "PrestStore";
        case QuickBtnType.Custom: 
		default:
            return string.Empty;
		}
		
    }
}
