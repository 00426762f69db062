/*
 * Shows three asset slots, each with an icon, an amount label, an add button and a tooltip area,
 * for the asset types given to SetAssetType. SetAssetType only stores the types and sets a flag,
 * and Update then swaps the icons and refreshes the amounts through the RoleAssetsProxy added in
 * Awake. Add buttons ask the proxy to add the slot's current asset type. Pressing a slot
 * background shows a TooltipsManager tip for that type, and releasing it hides the tip.
 */
using UnityEngine;
using RALSAVO;

public class TopMenuUI : MonoBehaviour
    , IRoleAssetsProxy
{
    public GameObject asset1;
    public GameObject asset2;
    public GameObject asset3;

    AssetType mA1;

    AssetType mA2;

    AssetType mA3;
    UIButton mAddBtn1;
    UIButton mAddBtn2;
    UIButton mAddBtn3;
    RoleAssetsProxy proxy;

    /// <summary>
    /// The flag starts true so that the first Update draws whatever types are stored, even if
    /// SetAssetType is never called.
    /// </summary>
    bool assetTypeChanged = true;

    public void SetAssetType(AssetType a1, AssetType a2, AssetType a3)
    {
        mA1 = a1;
        mA2 = a2;
        mA3 = a3;
        assetTypeChanged = true;
    }


    /// <summary>
    /// Only slot 2 is checked, and only for Score, which hides its add button.
    /// </summary>
    void AssetTypeUpdate()
    {
        GetAssetIconSprite(asset1).spriteName = GetAssetSpriteName(mA1);
        GetAssetIconSprite(asset2).spriteName = GetAssetSpriteName(mA2);
        if (mA2 == AssetType.Score)
        {
            this.ShowAddBtnIndex(1, false);
        }

        GetAssetIconSprite(asset3).spriteName = GetAssetSpriteName(mA3);

        // MakePixelPerfect resizes each icon to the native size of its new sprite.
        GetAssetIconSprite(asset1).MakePixelPerfect();
        GetAssetIconSprite(asset2).MakePixelPerfect();
        GetAssetIconSprite(asset3).MakePixelPerfect();
        UpdateMyAssets();
    }

    UISprite GetAssetIconSprite(GameObject assetGo)
    {
        return GameUtils.GetComponentInChildrenByName<UISprite>(assetGo, "AssetIcon");
    }
    public UIButton GetAddAssetButton(GameObject assetGo)
    {
        return GameUtils.GetComponentInChildrenByName<UIButton>(assetGo, "AddBtn");
    }

    public UILabel GetAssetLabel(GameObject assetgo)
    {
        return GameUtils.GetComponentInChildrenByName<UILabel>(assetgo, "AssetLabel");
    }

    public GameObject GetBg(GameObject assetGo)
    {
        return GameUtils.FindGameObjectInChildrenByName(assetGo, "AssetBg");
    }

    /// <summary>
    /// Asset types not listed here get an empty sprite name.
    /// </summary>
    public static string GetAssetSpriteName(AssetType assetType)
    {
        string name = string.Empty;

        switch (assetType)
        {
            case AssetType.Money:
                name = "money";
                break;
            case AssetType.Score:
                name = "score_1";
                break;
            case AssetType.Goin:
                 name = "goin";
                 break;
            case AssetType.GoldCoin:
                name = "gwealth_1";
                break;
            case AssetType.Troy:
                name = "achieve_1";
                break;
            case AssetType.Metalion:
                name = "energe_1";
                break;
            case AssetType.Health:
                name = "heath";
                break;
            default:
                break;
        }

        return name;
    }

    void Awake()
    {
        // Each TopMenuUI adds its own proxy here, and the add handlers, UpdateMyAssets and
        // AssetTypeUpdate all depend on it.
        proxy = gameObject.AddComponent<RoleAssetsProxy>();

        // Each add button is optional at wiring time, but SetAddBtnGray and ShowAddBtnIndex use
        // all three buttons without a null check.
        mAddBtn1 = GetAddAssetButton(asset1);
        if (mAddBtn1 != null)
        {
            EventDelegate.Add(mAddBtn1.onClick, AddAsset1Handler);
        }

        mAddBtn2 = GetAddAssetButton(asset2);
        if (mAddBtn2 != null)
        {
            EventDelegate.Add(mAddBtn2.onClick, AddAsset2Handler);
        }

        mAddBtn3 = GetAddAssetButton(asset3);
        if (mAddBtn3 != null)
        {
            EventDelegate.Add(mAddBtn3.onClick, AddAsset3Handler);
        }

        // Each slot needs an AssetBg child, because its tooltip listener is attached without a
        // null check.
        GameObject go = GetBg(asset1);
        UIEventListener.Get(go).onTooltip += OnToolTip1;

        go = GetBg(asset2);
        UIEventListener.Get(go).onTooltip += OnToolTip2;

        go = GetBg(asset3);
        UIEventListener.Get(go).onTooltip += OnToolTip3;


    }

    /// <summary>
    /// The handlers read the slot's type at click time, so they follow any later SetAssetType call.
    /// </summary>
    void AddAsset1Handler()
    {
        proxy.AddAsset(mA1);
    }

    void AddAsset2Handler()
    {
        proxy.AddAsset(mA2);
    }

    void AddAsset3Handler()
    {
        proxy.AddAsset(mA3);
    }

    void OnToolTip1(GameObject go, bool pressed)
    {
        ShowTip(mA1, pressed, go);
    }

    void OnToolTip2(GameObject go, bool pressed)
    {
        ShowTip(mA2, pressed, go);
    }

    void OnToolTip3(GameObject go, bool pressed)
    {
        ShowTip(mA3, pressed, go);
    }

    public void SetAddBtnGray(bool gray)
    {
        UIGrayWidget.Get(mAddBtn1.gameObject).Gray = gray;
        UIGrayWidget.Get(mAddBtn2.gameObject).Gray = gray;
        UIGrayWidget.Get(mAddBtn3.gameObject).Gray = gray;
    }

    /// <summary>
    /// The index is 0-based; any value other than 0, 1 or 2 is ignored.
    /// </summary>
    void SetAddBtnGrayIndex(int index, bool gray)
    {
        if (index == 0)
        {
            UIGrayWidget.Get(mAddBtn1.gameObject).Gray = gray;
        }
        else if (index == 1)
        {
            UIGrayWidget.Get(mAddBtn2.gameObject).Gray = gray;
        }
        else if (index == 2)
        {
            UIGrayWidget.Get(mAddBtn3.gameObject).Gray = gray;
        }
    }

    public void ShowAddBtnIndex(int index, bool show)
    {
        if (index == 0)
        {
            mAddBtn1.gameObject.SetActive(show);
        }
        else if (index == 1)
        {
            mAddBtn2.gameObject.SetActive(show);
        }
        else if (index == 2)
        {
            mAddBtn3.gameObject.SetActive(show);
        }
    }

    void Start()
    {
        // Calling Update here draws the slots during Start, and the cleared flag then stops the
        // first frame's Update from redrawing them.
        Update();
    }

    /// <summary>
    /// AssetTypeUpdate calls this after the icons change, so the amount labels match the new types.
    /// </summary>
    public void UpdateMyAssets()
    {
        GetAssetLabel(asset1).text = proxy.GetAssetString(mA1);
        GetAssetLabel(asset2).text = proxy.GetAssetString(mA2);
        GetAssetLabel(asset3).text = proxy.GetAssetString(mA3);
    }

    /// <summary>
    /// Shows the tip.
    /// </summary>
    /// <param name="type">资产类型.</param>
    /// <param name="isPressed">状态是按下还是抬起.</param>
    void ShowTip(RALSAVO.AssetType type, bool isPressed, GameObject go)
    {
        // On press, the tip for the type is shown and anchored to the tipPos child of the pressed
        // background. On release, the tip is hidden.
        if (isPressed)
        {
            SingletonMonoBehaviour<TooltipsManager>.instance.ShowRoleAsset(type);
            GameObject sourceTip = GameUtils.FindGameObjectInChildrenByName(go, "tipPos");
            SingletonMonoBehaviour<TooltipsManager>.instance.tipTran = sourceTip.transform;
        }
        else
        {
            SingletonMonoBehaviour<TooltipsManager>.instance.Hide();
        }
    }

    void Update()
    {
        if(assetTypeChanged)
        {
            // The flag is cleared only after the redraw, and any later SetAssetType sets it again.
            this.AssetTypeUpdate();
            assetTypeChanged = false;
        }
    }

    void OnDestroy()
    {

    }

}
