/*
 * Runs a dialog for buying one unit of the asset type currently selected in PhysicalBuyProxy and
 * for using the item tied to it. It shows how many buys are left at the player's VIP level, what
 * the next buy costs in diamonds, and how many of the item the player owns. Start finds the
 * widgets, subscribes to the proxy's buy response and to item changes, reads the item ID, then
 * calls setInfo, which fills the fixed text and calls setData for the numbers. A successful buy
 * response runs setData again, and an item change refreshes only the owned count.
 */
using alvatro;
using RALSAVO;
using System;
using System.Collections.Generic;
using UnityEngine;

public class PhysicalBuyPanel : BaseDialogPanel
{
    GameObject buyBtn;
    GameObject useBtn;
    UILabel ownCountLabel;
    UISprite border;
    
	/// 缓存  asset类型下的  物品ID
	int itemID;
	
	UILabel Addnum;// 增加的数量
	
    #region Unity MonoBehaviour
    void Start()
    {
        buyBtn = gameObject.transform.Find("root/buyBtn").gameObject;
        useBtn = gameObject.transform.Find("root/useBtn").gameObject;
        ownCountLabel = gameObject.transform.Find("root/ownCount").gameObject.GetComponent<UILabel>();
        border = this.transform.Find("root/border").gameObject.GetComponent<UISprite>();

        UIEventListener.Get(buyBtn).onClick += buyHandler;
        UIEventListener.Get(useBtn).onClick += useHandler;
        UIEventListener.Get(gameObject.transform.Find("root/Close").gameObject).onClick += CloseHandler;
		
		Addnum = gameObject.transform.Find("root/addNum").gameObject.GetComponent<UILabel>();
		Addnum.text = "60";
		

        // Both singletons outlive this panel, so each handler added here is removed again in
        // OnDestroy.
        SingletonMonoBehaviour<PhysicalBuyProxy>.instance.buyAssetRespHandler += buyAssetBack;

        Singleton<ItemProxy>.instance.ItemChangeHandler += freshCount;

        // If ItemReader has no record for this ID, setInfo and setData return early and the labels
        // keep their prefab text.
        itemID = SingletonMonoBehaviour<PhysicalBuyProxy>.instance.getAseetItemID();
        setInfo();

        GameObject temGo = gameObject.transform.FindChild("root/border").gameObject;
        // Stores the same item ID, as a uint, on the border object through UserData.
        UserData.Get(temGo).obj = (uint)itemID;
    }

    private void setInfo()
    {
        ItemData itemdata = Singleton<ItemReader>.instance.GetItem((uint)itemID);
        if (itemdata == null)
        {
            return;
        }
        UILabel buyTypeLabel = gameObject.transform.Find("root/buyType").gameObject.GetComponent<UILabel>();
        buyTypeLabel.text = SingletonMonoBehaviour<PhysicalBuyProxy>.instance.getAssetName();

        UILabel nameLabel = gameObject.transform.Find("root/Desc").gameObject.GetComponent<UILabel>();
        // The localized template's {0} is replaced with the item name and {1} with the asset name.
        string name = LanguageManager.Get("PhysicalDesc");
        string name1 = name.Replace("{0}", itemdata.Name);
        string nameFinal = name1.Replace("{1}", SingletonMonoBehaviour<PhysicalBuyProxy>.instance.getAssetName());
        nameLabel.text = nameFinal;

        string spriteName = StoreProxy.GetItemRaritySprite(itemdata.Id);
        border.spriteName = spriteName;

        UITexture icon = gameObject.transform.Find("root/border/Texture").gameObject.GetComponent<UITexture>();
        NGUIUtil.SetUITexturePath(icon, StoreProxy.GetItemIconPath(itemdata));

        setData();
    }

    private void setData()
    {
        ItemData itemdata = Singleton<ItemReader>.instance.GetItem((uint)itemID);
        if (itemdata == null)
        {
            return;
        }
		
		int num_tem = SingletonMonoBehaviour<PhysicalBuyProxy>.instance.getAssetBuyCount();
		VIPReader.TKey Vkey = new VIPReader.TKey((int)SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.publicInfo.vipLevel,
			                                     SingletonMonoBehaviour<PhysicalBuyProxy>.instance.getAssetTypeInConfig());
		VIPReader.TInfo temvip = Singleton<VIPReader>.instance.GetItem(Vkey);
		// Buys left equals the VIP row's configured limit minus the buys already made. With a
		// limit of 10 and 3 buys that gives 7; with 12 buys it gives -2, which is shown as 0 and
		// grays the buy button.
		int temFinal = Convert.ToInt32(temvip.ConfigValue) - Convert.ToInt32(num_tem);
		
		UIButton bBtn = buyBtn.GetComponent<UIButton>();
		if(temFinal <= 0)
		{
			temFinal = 0;
			UIGrayWidget.Get(bBtn.gameObject).Gray = true;
		}
		else
		{
			UIGrayWidget.Get(bBtn.gameObject).Gray = false;
		}

        UILabel countLabel = gameObject.transform.Find("root/buyCount").gameObject.GetComponent<UILabel>();
		
		countLabel.text = temFinal.ToString();
		
        // The owned count is refreshed here as well as in freshCount, so a successful buy response
        // also updates it.
        int ownCount = Singleton<ItemProxy>.instance.GetItemCountByItemID(itemID);
        ownCountLabel.text = ownCount.ToString();
		
		// The price row is keyed by asset type and the number of the next buy. After 3 buys, row 4
		// is read. If there is no row for that number, the type's largest row is used.
		AssetReader.TKey key = new AssetReader.TKey ((int)SingletonMonoBehaviour<PhysicalBuyProxy>.instance.curBuyType,num_tem + 1);
            AssetReader.TInfo asset=null;
			//形参为一个键值对 则返回对应键的一条记录。类型为TInfo
            asset=Singleton<AssetReader>.instance.GetItem(key);
			//如果为空，查找 取得已定义对象中为指定类型的序列中的最大值。		类型为  TInfo
            if (asset == null)
                asset=Singleton<AssetReader>.instance.GetLargest((int)SingletonMonoBehaviour<PhysicalBuyProxy>.instance.curBuyType);

            // If the type has no rows at all, the cost label keeps its previous text.
            if (asset == null)
                return;

		//获得一个对象的UILabel
        UILabel buyCostLabel = gameObject.transform.Find("root/buyBtn/LabelCount").gameObject.GetComponent<UILabel>();
        buyCostLabel.text = asset.Cost.ToString();
    }

    void buyHandler(GameObject btn)
    {
       int count = SingletonMonoBehaviour<PhysicalBuyProxy>.instance.getAssetBuyCount();
        // Uses the same key as setData, so the diamond cost checked here matches the cost on the
        // button.
        AssetReader.TKey key = new AssetReader.TKey((int)SingletonMonoBehaviour<PhysicalBuyProxy>.instance.curBuyType, count+1);
        AssetReader.TInfo asset=null;
        asset=Singleton<AssetReader>.instance.GetItem(key);
        if (asset == null)
            asset=Singleton<AssetReader>.instance.GetLargest((int)SingletonMonoBehaviour<PhysicalBuyProxy>.instance.curBuyType);

        if (asset == null)
            return;
        Dictionary<RALSAVO.AssetType, int> checkAssets = new Dictionary<AssetType, int>();
        checkAssets.Add(RALSAVO.AssetType.ASSET_DIAMOND, asset.Cost);
        // The request is built inside the delegate, so it is sent only if StoreProxy invokes it
        // after its diamond check; this method does nothing more either way.
        if (!StoreProxy.CheckEnoughAsset_AndAction(checkAssets, delegate
            {
			
			PDBBuyAssetReq temreq = new PDBBuyAssetReq();
			temreq.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
			temreq.assetType = (int)SingletonMonoBehaviour<PhysicalBuyProxy>.instance.curBuyType;
			// One unit per request, which matches the single next-buy row priced above.
			temreq.nCount = 1;
			SingletonMonoBehaviour<PhysicalBuyProxy>.instance.AssetBuyReq(temreq);
            }))
            return;
    }

    void useHandler(GameObject btn)
    {
		RALSAVO.ItemUnit itemunit = Singleton<ItemProxy>.instance.GetItemUnitByItemID(itemID);
		
            // Uses one unit from the instance that ItemProxy returns for this item ID; when the
            // player owns none, the click does nothing.
            if (itemunit != null)
                SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<ItemProxy>.instance.Req_UseItem(SingletonMonoBehaviour<RoleManager>.instance.RoleId, itemID, itemunit.nItemInsID, 1));
    }

    void  freshCount()
    {
        // Only the owned count changes here; buys left and cost change only through setData.
        int ownCount = Singleton<ItemProxy>.instance.GetItemCountByItemID(itemID);
        ownCountLabel.text = ownCount.ToString();
    }

    void buyAssetBack(PDBBuyAssetResp resp)
    {
        DebugerLog.Log("buy ok asset!");
        // 更新
        if (resp.nErrorCode == 0)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(LanguageManager.Get("BuySuccess"));
            // Rereads the buy count from the proxy, so buys left and the price row both move on to
            // the next buy.
            setData();
        }
    }

    void CloseHandler(GameObject btn)
    {
        Close();
    }

    void OnDestroy()
    {
        // Removes each handler that Start added, so the singletons keep no reference to the
        // destroyed panel.
        UIEventListener.Get(buyBtn).onClick -= buyHandler;
        UIEventListener.Get(useBtn).onClick -= useHandler;

        Singleton<ItemProxy>.instance.ItemChangeHandler -= freshCount;
        UIEventListener.Get(gameObject.transform.Find("root/Close").gameObject).onClick -= CloseHandler;
        SingletonMonoBehaviour<PhysicalBuyProxy>.instance.buyAssetRespHandler -= buyAssetBack;

        buyBtn = null;
        useBtn = null;

        ownCountLabel = null;
    }
    #endregion
}
