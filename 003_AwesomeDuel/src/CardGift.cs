/*
 * Shows a two-card gift panel. initview stores a list of activity entries, loads the textures and
 * fills each side's description and count label. A click on the left or right button becomes a
 * receive or recharge event that carries that entry's ID. Entry 0 drives the left side and entry 1
 * the right, so initview must run with at least two entries before either button is clicked.
 * MonthView and SuperView are called separately to set each button's text and swap the button with
 * its receive texture.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using RALSAVO;

public class CardGift : BaseDialogPanel
{
	UILabel bmleftdesc;
	UILabel leftnum;
	UILabel bmrightdesc;
	UILabel rightnum;
	UIButton btnleft;
	UIButton btnright;
	public UILabel ttl1;
	public UILabel ttl2;
	public UITexture icon1;
	public UITexture icon2;
	public UITexture role1;
	public UITexture role2;
	public UITexture receivetop;
	public UITexture receivebtm;
	public GameObject detail;
	/// <summary>
	/// Set by initview. btnClisc indexes it at 0 and 1, so it must hold two entries before a button
	/// is clicked.
	/// </summary>
	List<ActivityAllInfo> info;

	/// <summary>
	/// Static, so a subscriber hears clicks from every CardGift instance. The int is the clicked
	/// entry's ActInfo.ID.
	/// </summary>
	public static event Action<int> Action_cCardReceive;
	public static event Action<int> Action_cCardRechange;

	protected override void Awake()
	{
		base.Awake();
		bmleftdesc = transform.Find("panel/bmleftdesc").GetComponent<UILabel>();
		bmrightdesc = transform.Find("panel/bmrightdesc").GetComponent<UILabel>();
		btnleft = transform.Find("panel/leftbtn").GetComponent<UIButton>();
		btnright = transform.Find("panel/rightbtn").GetComponent<UIButton>();
		leftnum = transform.Find ("panel/icon1Texture/Label").GetComponent<UILabel>();
		rightnum = transform.Find ("panel/icon2Texture/Label").GetComponent<UILabel>();
		// Both buttons share one handler, which tells them apart by GameObject name. If leftbtn
		// were renamed in the prefab, its clicks would go down the right-hand branch.
		UIEventListener.Get(transform.Find("panel/rightbtn").gameObject).onClick=btnClisc;
		UIEventListener.Get(transform.Find("panel/leftbtn").gameObject).onClick=btnClisc;
		UIEventListener.Get (detail.gameObject).onClick = delegate(UnityEngine.GameObject go) {
			Singleton<SystemProxy>.instance.ShowCommonRule("card_info_desc");
		};
	}
	void btnClisc(GameObject go)
	{
		if (go.name == "leftbtn") {
			// A card not bought yet (Not_Buy) raises the recharge event instead of the receive event;
			// both events are invoked without a null check, so a click with no subscriber throws.
			if (info[0].ActInfo.State == ActivityState.Not_Buy )
			{
				Action_cCardRechange (info [0].ActInfo.ID);
			} else {
				Action_cCardReceive (info [0].ActInfo.ID);
			}
		} else {
			if (info[1].ActInfo.State == ActivityState.Not_Buy )
			{
				Action_cCardRechange (info [1].ActInfo.ID);
			} else {
				Action_cCardReceive (info [1].ActInfo.ID);
			}
		}
	}
	public void MonthView(string text,bool state)
	{
		transform.Find ("panel/leftbtn/receive").GetComponent<UILabel> ().text = text;
		// state true shows the left button and hides receivetop, and false does the reverse, so
		// one of the two is visible.
		btnleft.gameObject.SetActive (state);
		receivetop.gameObject.SetActive (!state);
	}
	public void SuperView(string text,bool state)
	{
		btnright.gameObject.SetActive (state);
		transform.Find ("panel/rightbtn/receive").GetComponent<UILabel> ().text = text;
		receivebtm.gameObject.SetActive (!state);
	}
	public void initview(List<ActivityAllInfo> info)
	{
		this.info = info;
		// The number is concatenated into the path, giving for example Icon/activity/1playertop.
		UISetUITexturePath.Get(role1.gameObject).SetPath("Icon/activity/" + 1 + "playertop", true);
		UISetUITexturePath.Get(role2.gameObject).SetPath("Icon/activity/" + 1 + "playerbtm", true);
		UISetUITexturePath.Get(receivetop.gameObject).SetPath("Icon/activity/" + 1 + "receivetop", true);
		UISetUITexturePath.Get(receivebtm.gameObject).SetPath("Icon/activity/" + 1 + "receivebtm", true);
		// If item 188 isn't found, the method returns here. The textures above are already set,
		// but the description and count labels keep whatever text they had.
		ItemData itemdata = Singleton<ItemReader>.instance.GetItem(188);
		if (itemdata == null)
			return;
		string strPic = StoreProxy.GetItemIconPath(itemdata);
		NGUIUtil.SetUITexturePath(icon1.GetComponent<UITexture>(), strPic);
		NGUIUtil.SetUITexturePath(icon2.GetComponent<UITexture>(), strPic);
		// Option_2 and Option_3 are passed as the first and second format arguments, and Option_1
		// goes to the count label beside the icon.
		bmleftdesc.text = string.Format(Singleton<StringTableReader>.instance.GetItem("CardGift_bmleftdesc"), info[0].act.Option_2, info[0].act.Option_3);
		leftnum.text = info [0].act.Option_1.ToString();
		bmrightdesc.text = string.Format(Singleton<StringTableReader>.instance.GetItem("CardGift_bmrightdesc"), info[1].act.Option_2, info[1].act.Option_3);
		rightnum.text = info [1].act.Option_1.ToString();
	}
			
	void Start()
	{
		
	}
	void Update()
	{
		
	}
}
