/*
 * Confirms a purchase whose values come from PhysicalBuyProxy's shared confirmVO. Start fills the
 * money and coin labels, and fills in the title's count. OK and Cancel each run their callback
 * before closing, while the close button closes without either callback.
 */
using UnityEngine;

public class BuyGCoinConfirmPanel : BaseDialogPanel {


	GameObject closeBtn;
	GameObject okBtn;
	GameObject cancelBtn;
	PhysicalBuyProxy.GCoinConfirmVO vo;
	UILabel titleLabel;


	// Use this for initialization
	void Start () {
		vo = PhysicalBuyProxy.instance.confirmVO;


		UILabel gMoney = gameObject.transform.Find("root/NeedMoney").gameObject.GetComponent<UILabel>();
		gMoney.text = vo.money.ToString();

		UILabel gCoin = gameObject.transform.Find("root/GetGCoin").gameObject.GetComponent<UILabel>();
		gCoin.text = vo.coin.ToString();

		closeBtn = gameObject.transform.Find("root/Close").gameObject;
		okBtn = gameObject.transform.Find("root/OKBtn").gameObject;
		cancelBtn = gameObject.transform.Find("root/CancelBtn").gameObject;
		titleLabel = gameObject.transform.Find("root/titleLabel").gameObject.GetComponent<UILabel>();
		
		string str = LanguageManager.Get("ContinueUse");
		// Replaces every "{0}" in the localized text with vo.count.
		str = str.Replace("{0}", vo.count.ToString());
		titleLabel.text = str;
		
		UIEventListener.Get(closeBtn).onClick += closeHandler;
		UIEventListener.Get(okBtn).onClick += okHandler;
		UIEventListener.Get(cancelBtn).onClick += cancelHandler;
	}

	void okHandler(GameObject btn) {
		if(vo.OKCallback != null) {
			vo.OKCallback();
		}
		Close();
	}

	void cancelHandler(GameObject btn) {
		if(vo.CancelCallBack != null) {
			vo.CancelCallBack();
		}
		Close();
	}

	void closeHandler(GameObject btn) {
		Close();
	}

	/// <summary>
	/// Clearing the callbacks on the shared confirm object stops them from running through it after
	/// this panel is gone.
	/// </summary>
	void OnDestroy() {
		UIEventListener.Get(closeBtn).onClick -= closeHandler;
		UIEventListener.Get(okBtn).onClick -= okHandler;
		UIEventListener.Get(cancelBtn).onClick -= cancelHandler;

		closeBtn = null;
		vo.OKCallback = null;
		vo.CancelCallBack = null;
	}
}
