/*
 * Fills one VIP-package row of an activity list from the ActSubInfo held in ActivityVIPBuyData.
 * Init caches the row's labels and buy button by child path and must run before upDateData, which
 * writes up to four prize icons, the old and new prices, the title, the VIP-level line and the
 * bought or buyable button state. OnDestroy detaches the click handler and drops the cached
 * references.
 */
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

public class ActivityVIPBuyData : CustomData
{
	public RALSAVO.ActSubInfo subinfo;
}

public class ActivityVIPBuyItem : CustomBaseItem
{
	private UILabel oldPrice;
	private UILabel newPrice;
	private UILabel title;
	private UILabel label2;
	private GameObject BuyBtn;
	private UILabel buyLabel;
	public override void Init()
	{
		base.Init();
			
		oldPrice = transform.Find("Price/OldPrice").gameObject.GetComponent<UILabel>();
		newPrice = transform.Find("Price/NewPrice").gameObject.GetComponent<UILabel>();
		title = transform.Find("Label").gameObject.GetComponent<UILabel>();
		label2 = transform.Find("Label2").gameObject.GetComponent<UILabel>();
		BuyBtn = transform.Find("BuyBtn").gameObject;

		buyLabel = BuyBtn.transform.Find("Label").gameObject.GetComponent<UILabel>();

		UIEventListener.Get(BuyBtn).onClick += buyVIPPackageHandler;
	}

	public override void upDateData(CustomData d, bool forced)
	{

		// The cast throws if d is another CustomData type; the reference compare means the same
		// object is redrawn only when forced.
		ActivityVIPBuyData temp = (ActivityVIPBuyData)d;

		if (data != null && temp == data && !forced)
		{
			return;
		}
		// The data property reads _data, so everything below uses the new subinfo.
		_data = d;
		
		List<ItemBase>  tmpList= data.subinfo.prizeList;
		   
		// The prefab has four slots, IconGrid/GameObject_0 to 3; slots past the prize count are
		// hidden and their stored id cleared, e.g. two prizes fill 0 and 1 and hide 2 and 3.
		for (int i = 0; i < 4; i++)
		{
			GameObject prizeItem = transform.Find("IconGrid/GameObject_"+i).gameObject;
			
			if (tmpList.Count > i)
			{
				prizeItem.SetActive(true);
				
				UILabel textsComp = prizeItem.transform.Find("Label").gameObject.GetComponent<UILabel>();
				UITexture iconComp = prizeItem.transform.Find("Texture").gameObject.GetComponent<UITexture>();

				ItemBase _item = tmpList[i];
				ItemData item = Singleton<ItemReader>.instance.GetItem((uint)_item.nItemID);
				
				if (item == null)
				{
					continue;
				}
				
				NGUIUtil.SetUITexturePath(iconComp, StoreProxy.GetItemIconPath(item));
				// The item id is kept on the slot object.
				UserData.Get(prizeItem).obj = item.Id;
				
				textsComp.text = ItemProxy.GetItemQuantityDesc( item.Id,(int)_item.nQuantity);
			}
			else
			{
				prizeItem.SetActive(false);
				UserData.Get(prizeItem).obj = null;
			}
		}




		oldPrice.text = data.subinfo.option3.ToString();
		newPrice.text = data.subinfo.option2.ToString();
		title.text = data.subinfo.subActDesc;
		// With option1 = 3 this reads "VIP3" followed by the localized CanBuy text.
		label2.text = "VIP" + data.subinfo.option1 + LanguageManager.Get("CanBuy");

		// Once bought the button is grayed, but its click listener stays attached.
		if (data.subinfo.actStatus == ActStatus.AS_HAS_BUY)
		{
			UIGrayWidget.Get(BuyBtn).Gray = true;
			buyLabel.text = LanguageManager.Get("HasBuy");
		}
		else
		{
			UIGrayWidget.Get(BuyBtn).Gray = false;
			buyLabel.text = LanguageManager.Get("Buy");
		}
	}
	private void buyVIPPackageHandler(GameObject obj)
	{
	  

	}
	private ActivityVIPBuyData data{
		get{
			return (ActivityVIPBuyData)_data;
		}
	}

	private void OnDestroy()
	{
		UIEventListener.Get(transform.Find("BuyBtn").gameObject).onClick -= buyVIPPackageHandler;
		oldPrice = null;
		newPrice = null;
		title = null;
		label2 = null;
		BuyBtn = null;
		buyLabel = null;
	}

}
