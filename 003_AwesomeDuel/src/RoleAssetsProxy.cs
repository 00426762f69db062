/*
 * Links the player's asset display to its view. On Start it subscribes to RoleManager's
 * asset-update event and refreshes once. AddAsset opens the purchase panel that fits an asset
 * type. GetAssetString returns the current amount as text from MyPlayerData.privateInfo.
 */
using RALSAVO;

/// <summary>
/// 负责角色资源显示的代理
/// </summary>
public class RoleAssetsProxy : BaseProxy<IRoleAssetsProxy>
{

    private void Start()
    {
        WeakAction.Add(SingletonMonoBehaviour<RoleManager>.instance.OnRoleAssetUpdate, AssetUpdateHandler);

        // Calling the handler once here shows current values before the first update event
        // arrives.
        AssetUpdateHandler();
    }

    private void AssetUpdateHandler()
    {
        view.UpdateMyAssets();
    }


    public void AddAsset(AssetType assetType)
    {
        // GCoin, stamina and energy open the PhysicalBuyProxy panel, and score opens the VIP pay
        // panel; any other type does nothing.
        switch (assetType)
        {
            case AssetType.AT_GCoin:
            case AssetType.AT_STAMINA:
            case AssetType.AT_ENERGY:
                SingletonMonoBehaviour<PhysicalBuyProxy>.instance.ShowPanel(assetType);
                break;
            case AssetType.AT_SCORE:
                Singleton<VipPayProxy>.instance.ShowPayPanel(true);
                break;
        }
    }


    public string GetAssetString(AssetType assetType)
    {
        // AT_SCORE reads Money and AT_GPoint reads Score. Energy and any type without a case fall
        // through and return "0".
        switch (assetType)
        {
            case AssetType.AT_GCoin:
                return MyPlayerData.privateInfo.GCoin.ToString();
            case AssetType.AT_SCORE:
                   return MyPlayerData.privateInfo.Money.ToString();
            case AssetType.AT_GWealth:
                return MyPlayerData.privateInfo.GWealth.ToString();
            case AssetType.AT_STAMINA:
                return MyPlayerData.privateInfo.Stamina.ToString();
            case AssetType.AT_GSoul:
                return MyPlayerData.privateInfo.Soul.ToString();
            case AssetType.AT_GPrestige:
                return MyPlayerData.privateInfo.Prest.ToString();
            case AssetType.AT_ZHANONE:
                return MyPlayerData.privateInfo.Achieve.ToString();
            case AssetType.AT_GPoint:
                return MyPlayerData.privateInfo.Score.ToString();
            case AssetType.AT_ENERGY:
                break;
        }

        return "0";
    }

    private void Update()
    {
    }
}
