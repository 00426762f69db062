/*
 * Draws one row of a seven-day activity list and sends a prize-claim request when its button is
 * clicked. Init caches child widgets and hooks the click handler, so it must run before
 * upDateData, which uses those cached fields. upDateData stores the new object in the base class's
 * _data, which the data property casts back, then fills the title, progress, button state and up
 * to two prize slots. OnDestroy unhooks the handler.
 */
using System;
using UnityEngine;

public class ActiveHappy7DayItem : CustomBaseItem
{
	private UILabel titleLabel;
	private GameObject GetBtn;
	private UILabel FinishTxtLabel;
	private UISprite GetBtnSprite;
	
	public override void Init()
	{
		titleLabel = gameObject.transform.Find ("Title").gameObject.GetComponent<UILabel>();
		GetBtn = gameObject.transform.Find ("GetBtn").gameObject;
		FinishTxtLabel = gameObject.transform.Find ("FinishTxt").GetComponent<UILabel>();
		GetBtnSprite = GetBtn.GetComponent<UISprite> ();
		UIEventListener.Get(GetBtn).onClick += ClickHandler;
	}
	
	public override void upDateData(CustomData d,bool forced)
	{
		ActiveHappy7DayData data = (ActiveHappy7DayData)d;
		// The same data object passed again is skipped unless forced is set, and a different
		// object always redraws.
		if(this.data != null && data==this.data && !forced){
			return;
		}
		// _data is set before the subinfo check, so ClickHandler later returns early for an entry
		// with no subinfo.
		_data = d;
		RALSAVO.ActSubInfo subinfo = this.data.subinfo;
		if(subinfo==null){
			return;
		}
		titleLabel.text = subinfo.subActDesc;
		UIButton btn = this.gameObject.transform.Find("GetBtn").gameObject.GetComponent<UIButton>();

		// Integer division truncates and needs a nonzero divideRate, e.g. option2 250, option3
		// 1000 and rate 100 show "2/10".
		FinishTxtLabel.text = subinfo.option2/this.data.divideRate + "/" + subinfo.option3/this.data.divideRate;
		
		UILabel label = GetBtn.transform.Find("Label").gameObject.GetComponent<UILabel>();

		// Re-enabled on every refresh so a reused row shows its button again, since only
		// PrizeReceived hides the sprite.
		GetBtnSprite.enabled = true;
		if (subinfo.actStatus == RALSAVO.ActStatus.Finished) {
			label.text = LanguageManager.Get("GetPrize");
			btn.isEnabled = true;
			GetBtnSprite.enabled = true;
		} else if (subinfo.actStatus == RALSAVO.ActStatus.PrizeReceived) {
			label.text = LanguageManager.Get("HasGetPrize");
			btn.isEnabled = false;
			GetBtnSprite.enabled = false;
		} else {
			label.text = LanguageManager.Get("NotFinish");
			btn.isEnabled = false;
		}
		
		// Slots item_0 and item_1 are filled in order, and slots past prizeList.Count are blanked
		// and hidden.
		for(int i = 0; i < 2; i++)
		{
			GameObject gdItem = transform.FindChild("item_" + i).gameObject;
			UITexture utex = gameObject.transform.Find("item_"+i+"/Texture").gameObject.GetComponent<UITexture>();
			UILabel itemName = gameObject.transform.Find("item_"+i+"/Name").gameObject.GetComponent<UILabel>();
			UILabel itemNum = gameObject.transform.Find("item_"+i+"/Num").gameObject.GetComponent<UILabel>();
			if(i < subinfo.prizeList.Count){
				RALSAVO.ItemBase item = subinfo.prizeList[i];					
				ItemData itemData = ItemReader.instance.GetItem((uint)item.nItemID);
				// An unknown item ID leaves this slot as an earlier refresh left it.
				if(itemData==null){
					continue;
				}

				// ItemTipsBridge marks a slot as already set up, so repeated refreshes don't add
				// duplicate components.
				if(utex.transform.gameObject.GetComponent<ItemTipsBridge>() == null){
					if(utex.transform.gameObject.GetComponent<BoxCollider>() == null){
						utex.transform.gameObject.AddComponent<BoxCollider>().size = new Vector3(utex.transform.GetComponent<UITexture>().width,utex.transform.GetComponent<UITexture>().height,1);
					}
					utex.transform.gameObject.AddComponent<ItemTipsBridge>().m_AvatarView = true;
					utex.transform.gameObject.AddComponent<UIDragScrollView>();
					utex.transform.gameObject.GetComponent<ItemTipsBridge>().m_RegardObject = utex.transform.gameObject;
				}
				
				// The item ID is rewritten on each refresh because a reused slot may show a
				// different prize.
				UserData.Get(utex.transform.gameObject.GetComponent<ItemTipsBridge>().gameObject).obj = (uint)item.nItemID;
				
				NGUIUtil.SetUITexturePath(utex,StoreProxy.GetItemIconPath(itemData));
				itemName.text = itemData.Name;
				itemNum.text = ItemProxy.GetItemQuantityDesc((uint)item.nItemID,(int)item.nQuantity);
				Utility.Show(gdItem, true);
			}else{
				itemName.text = string.Empty;
				itemNum.text = string.Empty;
				Utility.Hide(gdItem);
			}
		}
	}
	
	void ClickHandler(GameObject btn)
	{
		if(this.data == null || this.data.subinfo == null){
			return;
		}
		
		// Only the type and subtype are sent, and no response is handled here.
		RALSAVO.ACSRecvPrizeReq len = new RALSAVO.ACSRecvPrizeReq();
		len.actType = this.data.subinfo.actType;
		len.actSubType = this.data.subinfo.actSubType;
		
		ActivityProxy.instance.Req_GetRecvPrize(len);
	}
	
	ActiveHappy7DayData data {
		get {
			return (ActiveHappy7DayData)_data;
		}
	}
	
	void OnDestroy()
	{
		// Removes the handler so the listener no longer calls into this destroyed item.
		UIEventListener.Get(GetBtn).onClick -= ClickHandler;
		GetBtn = null;
		titleLabel = null;
		FinishTxtLabel = null;
	}
}
