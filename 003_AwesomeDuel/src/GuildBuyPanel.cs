/*
 * Shows a dialog for buying or using one item with a daily purchase limit, listing buys left
 * today, the owned count and the next price. SetInfo must be called to choose the item and the VIP
 * level and type that set the limit; it fills the labels through setData and the icon and rarity
 * border through setInfo. Buying checks currency and then sends a request to PhysicalBuyProxy. A
 * successful response refreshes the figures, and ItemProxy's item-change event refreshes the owned
 * count. Handlers that Awake subscribes on these singletons are removed in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GuildBuyPanel : BaseDialogPanel
{
    public UILabel m_ttl;
    public UILabel m_desc;
    public UILabel m_usename;
    private GameObject buyBtn;
    private GameObject useBtn;
    private UILabel ownCountLabel;
    private UISprite border;
    private int itemID;
    private int m_level;
    private RALSAVO.VIPConfigType m_type;

    protected override void Awake()
    {
        // Children are found by fixed paths under root; if one is missing, these lines throw when
        // the panel wakes.
        buyBtn = this.gameObject.transform.Find("root/buyBtn").gameObject;
        useBtn = this.gameObject.transform.Find("root/useBtn").gameObject;
        ownCountLabel = this.gameObject.transform.Find("root/ownCount").gameObject.GetComponent<UILabel>();
        border = base.transform.Find("root/border").gameObject.GetComponent<UISprite>();
        UIEventListener.Get(buyBtn).onClick += buyHandler;
        UIEventListener.Get(useBtn).onClick += useHandler;
        UIEventListener.Get(this.gameObject.transform.Find("root/Close").gameObject).onClick += CloseHandler;

        //检查是否购买完了
        SingletonMonoBehaviour<PhysicalBuyProxy>
              .instance.buyAssetRespHandler += buyAssetBack;

        //物品数量到达后刷新
        Singleton<ItemProxy>.instance.ItemChangeHandler += freshCount;
    }

    private void setInfo()
    {
        ItemData item = Singleton<ItemReader>.instance.GetItem((uint)itemID);
        if (item == null)
            return;
        string qua = StoreProxy.GetItemRaritySprite(item.Id);
        border.spriteName = qua;
        UITexture iconTexture = this.gameObject.transform.Find("root/border/Texture").gameObject.GetComponent<UITexture>();
        NGUIUtil.SetUITexturePath(iconTexture, StoreProxy.GetItemIconPath(item));
    }

    /// <summary>
    /// usename defaults to empty, which clears m_usename's text.
    /// </summary>
    public void SetInfo(int id,string ttl,string desc, int level ,RALSAVO.VIPConfigType type,string usename="")
    {
        m_ttl.text = ttl;
        m_desc.text = desc;
        m_usename.text = usename;
        itemID = id;
        UnityEngine.GameObject gameobject =  this.gameObject.transform.FindChild("root/border").gameObject;
        UserData.Get(gameobject).obj = (uint)itemID;
        m_type = type;
        m_level = level;
        setData(m_level, m_type);
        setInfo();
    }

    //设置数据
    private void setData(int level, RALSAVO.VIPConfigType type)
    {
        ItemData item = Singleton<ItemReader>.instance.GetItem((uint)itemID);
        if (item == null)
            return;
        int buyCount = 0;
        // The VIP row for this level and type supplies the daily limit, as ConfigValue, for every
        // item except 3516.
        VIPReader.TKey key = new VIPReader.TKey(level, (int)type);
        VIPReader.TInfo info = Singleton<VIPReader>
                                .instance.GetItem(key);
        int oldcount = 0;
        // Item 3516 counts against the fruit counter and takes its limit from AssetReader by lover
        // level; every other id uses the stone counter and the VIP limit.
        if (itemID != 3516)  //结石类
        {
            buyCount = (int)SingletonMonoBehaviour<RoleManager>
            .instance.myPlayerData.privateInfo.privateInfo.nTodayStoneCnt;
            oldcount = Convert.ToInt32(info.ConfigValue) - Convert.ToInt32(buyCount);
        }
        else //契约体
        {           
            buyCount = (int)SingletonMonoBehaviour<RoleManager>
                 .instance.myPlayerData.privateInfo.privateInfo.nTodayFruitCnt;
            // Without a lover oldcount stays 0, so the buy button is grayed.
            if(SingletonMonoBehaviour<FriendManager>.instance.lover != null)
            {
                oldcount = Singleton<AssetReader>.instance
                     .GetLoverCount(SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.loverLevel) - Convert.ToInt32(buyCount);
            }
            
        }
        UIButton buybtn = buyBtn.GetComponent<UIButton>();
        // Buys left = limit minus bought today, clamped at 0: a limit of 5 with 2 bought shows 3
        // and a normal button, while 6 bought gives -1, which is shown as 0 with the button gray.
        if (oldcount <= 0)
        {
             oldcount = 0;
             UIGrayWidget g = UIGrayWidget.Get(buybtn.gameObject);
             g.Gray = true;
        }
        else
        {
            UIGrayWidget g = UIGrayWidget.Get(buybtn.gameObject);
            g.Gray = false;
        }
        UILabel buycount = this.gameObject.transform.Find("root/buyCount").gameObject.GetComponent<UILabel>();
        buycount.text = oldcount.ToString();

        int count = Singleton<ItemProxy>.instance.GetItemCountByItemID(itemID);
        ownCountLabel.text = count.ToString();

        // The price is that of the next purchase, keyed by buyCount + 1, so after 2 buys today the
        // row for the third is read; with no row the price label keeps its old text, though the
        // counts are already updated.
        AssetReader.TKey assetKey = new AssetReader.TKey(itemID, buyCount + 1);
        AssetReader.TInfo assetInfo = Singleton<AssetReader>.instance.GetItem(assetKey);
        if (assetInfo == null)
            return;
        UILabel buypice = this.gameObject.transform.Find("root/buyBtn/LabelCount").gameObject.GetComponent<UILabel>();
        buypice.text = assetInfo.Cost.ToString();
    }

    private void buyHandler(GameObject btn)
    {
        int buyCount = 0;
        // This must pick the same counter as setData, so that the cost charged matches the price
        // shown.
        if (itemID != 3516) //结石类
        {
            buyCount = (int)SingletonMonoBehaviour<RoleManager>
           .instance.myPlayerData.privateInfo.privateInfo.nTodayStoneCnt;
        }
        else   //契约体
        {
            buyCount = (int)SingletonMonoBehaviour<RoleManager>
                .instance.myPlayerData.privateInfo.privateInfo.nTodayFruitCnt;
        }
        AssetReader.TKey assetKey = new AssetReader.TKey(itemID, buyCount + 1);
        AssetReader.TInfo assetInfo = Singleton<AssetReader>.instance.GetItem(assetKey);
        if (assetInfo == null)
            return;
        Dictionary<RALSAVO.AssetType, int> itemAssetDic = new Dictionary<RALSAVO.AssetType, int>();
        itemAssetDic.Add(RALSAVO.AssetType.AT_1, assetInfo.Cost);
      // The request for one unit of itemID is built inside the callback given to
      // StoreProxy.CheckEnoughAsset_AndAction, so it is sent only if that call runs the callback;
      // the cost is checked as asset type AT_1.
      if (!StoreProxy.CheckEnoughAsset_AndAction(itemAssetDic, () =>
        {
            RALSAVO.PDBBuyAssetReq req = new RALSAVO.PDBBuyAssetReq();
            req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
            req.assetType = itemID;
            req.nCount = 1;
            SingletonMonoBehaviour<PhysicalBuyProxy>.instance.AssetBuyReq(req);
        })) 
      { return; }
    }
    private void useHandler(GameObject btn)
    {
        // Asks to use one of the unit ItemProxy returns for this item; when it returns null
        // nothing is sent.
        RALSAVO.ItemUnit tru = Singleton<ItemProxy>.instance.GetItemUnitByItemID(itemID);
        if (tru != null)
        {
            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<ItemProxy>.instance.Req_UseItem(
                SingletonMonoBehaviour<RoleManager>.instance.RoleId, itemID, tru.nItemInsID, 1));
        }
    }


    private void freshCount()
    {
        int count = Singleton<ItemProxy>.instance.GetItemCountByItemID(itemID);
        ownCountLabel.text = count.ToString();
    }

    private void buyAssetBack(RALSAVO.PDBBuyAssetResp resp)
    {
        alvatro.DebugerLog.Log("buy ok asset!");
        // Only error code 0 counts as success; setData then reruns with the stored level and type,
        // re-reading the counters, buys left and price.
        if (resp.nErrorCode == 0)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(LanguageManager.Get("BuySuccess"));
            setData(m_level, m_type);
        }
    }

    private void CloseHandler(GameObject btn)
    {
        Close();
    }

    private void OnDestroy()
    {
        // The proxies are singletons that outlive this panel, so its handlers are removed here;
        // otherwise their events would keep calling into the destroyed panel.
        UIEventListener.Get(buyBtn).onClick -= buyHandler;
        UIEventListener.Get(useBtn).onClick -= useHandler;
        //物品数量到达后刷新
        Singleton<ItemProxy>.instance.ItemChangeHandler -= freshCount;
        UIEventListener.Get(this.gameObject.transform.Find("root/Close").gameObject).onClick -= CloseHandler;
        //检查是否购买完了 
        SingletonMonoBehaviour<PhysicalBuyProxy>.instance.buyAssetRespHandler -= buyAssetBack;
         buyBtn = null;
         useBtn = null;
         ownCountLabel = null;
    }

}
