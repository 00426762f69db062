using RALSAVO;
using UnityEngine;

/// <summary>
/// Dialog for buying game coins with money, PhysicalBuyProxy.gcoinCounteach coins a buy: it shows
/// today's buys left (the VIP cap of game-coin buys less today's count), the next buy's price (the
/// buy-asset row of that buy, else the last row) and the coins it gives. Buy asks for confirmation
/// on BuyGCoinConfirmPanel and then sends one buy; without the money it offers the recharge
/// instead.
/// </summary>
public class BuyGCoinPanel : BaseDialogPanel
{
    public GameObject m_BuyBtn;
    public GameObject m_CloseBtn;
    public UILabel m_BuyCount;
    public UILabel m_Cost;
    public UILabel m_GCoin;

    void Start()
    {
        UIEventListener.Get(m_BuyBtn).onClick = BuyHandler;
        UIEventListener.Get(m_CloseBtn).onClick = delegate(GameObject go) { Close(); };
        SingletonMonoBehaviour<PhysicalBuyProxy>.instance.buyAssetRespHandler += BuyAssetBack;
        SetData();
    }

    void OnDestroy()
    {
        if (SingletonMonoBehaviour<PhysicalBuyProxy>.instance != null)
        {
            SingletonMonoBehaviour<PhysicalBuyProxy>.instance.buyAssetRespHandler -= BuyAssetBack;
        }
    }

    AssetReader.TInfo NextPrice()
    {
        int type = (int)SingletonMonoBehaviour<PhysicalBuyProxy>.instance.curBuyType;
        AssetReader.TInfo asset = Singleton<AssetReader>.instance.GetItem(new AssetReader.TKey(type, SingletonMonoBehaviour<PhysicalBuyProxy>.instance.getAssetBuyCount() + 1));
        return asset ?? Singleton<AssetReader>.instance.GetLargest(type);
    }

    int BuysLeft()
    {
        PhysicalBuyProxy proxy = SingletonMonoBehaviour<PhysicalBuyProxy>.instance;
        int cap = VIPReader.GetVipValue((VIPConfigType)proxy.getAssetTypeInConfig(), SingletonMonoBehaviour<RoleManager>.instance.RoleVipLevel);
        return Mathf.Max(0, cap - proxy.getAssetBuyCount());
    }

    void SetData()
    {
        AssetReader.TInfo asset = NextPrice();
        m_Cost.text = asset != null ? asset.Cost.ToString() : string.Empty;
        m_GCoin.text = PhysicalBuyProxy.gcoinCounteach.ToString();
        m_BuyCount.text = BuysLeft().ToString();
        UIGrayWidget.Get(m_BuyBtn).Gray = BuysLeft() <= 0;
    }

    void BuyHandler(GameObject btn)
    {
        AssetReader.TInfo asset = NextPrice();
        if (asset == null || BuysLeft() <= 0)
        {
            return;
        }
        if (SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.GetAssetValue(AssetType.ASSET_MONEY) < asset.Cost)
        {
            VipPayProxy.ShowRechangePanel();
            return;
        }
        SingletonMonoBehaviour<PhysicalBuyProxy>.instance.ShowGCoinConfirmPanel(new PhysicalBuyProxy.GCoinConfirmVO(
            asset.Cost, PhysicalBuyProxy.gcoinCounteach, BuysLeft(), delegate
            {
                PDBBuyAssetReq req = new PDBBuyAssetReq();
                req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
                req.assetType = (int)AssetType.ASSETTYPE_GCOIN;
                req.nCount = 1;
                SingletonMonoBehaviour<PhysicalBuyProxy>.instance.AssetBuyReq(req);
            }, null));
    }

    void BuyAssetBack(PDBBuyAssetResp resp)
    {
        if (resp.nErrorCode == 0 && resp.assetType == (int)AssetType.ASSETTYPE_GCOIN)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(LanguageManager.Get("BuySuccess"));
            SetData();
        }
    }
}
