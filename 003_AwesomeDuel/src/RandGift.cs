/*
 * Lucky-wheel panel with ten slots under target. The buy button fires Action_RandBuyGift, and a
 * later call to SetRand starts a spin that moves the select marker over cached slot positions,
 * then shows the won item. initview fills the quantity labels, highest quantity, cost and
 * free-spin count from a SpecialActInfo, but only while UpdateData is true. OnClick clears that
 * flag until SetRand or a finished spin sets it again. Update counts down to RandGiftProxy.time on
 * the end-time label.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using RALSAVO;
public class RandGift : BaseDialogPanel
{
	public GameObject mask;
	public static event Action Action_RandBuyGift;
	SpecialActInfo _Curtinfo;
	public Transform target;
	UIButton BUY;
	public int RandTime;
	public float increasing;
	uint maxReceive;
	UILabel ReceiveAll;
	UILabel CurUse;
	UILabel MaxReceive;
	UILabel RandNum;
	UILabel EndTime;
	GameObject select;
	public UITexture Txplayer=null;
	bool UpdateData = true;
	public float state = 2;
	/// <summary>
	/// Local positions of slots "0".."9", filled in Awake; the marker snaps between them.
	/// </summary>
	Vector3[] pos = new Vector3[10];
	protected override void Awake()
	{
		base.Awake ();
		target = transform.Find ("panel/zuan");
		select = target.Find ("select").gameObject;
		BUY = transform.Find ("panel/btn").GetComponent<UIButton> ();
		UIEventListener.Get (BUY.gameObject).onClick = OnClick;
		ReceiveAll=transform.Find ("panel/num").GetComponent<UILabel>();
		CurUse=transform.Find ("panel/expend/num").GetComponent<UILabel>();
		MaxReceive=transform.Find ("panel/highest/num").GetComponent<UILabel>();
		RandNum=transform.Find ("panel/btn/last/num").GetComponent<UILabel>();
		EndTime=transform.Find ("panel/time/lbl").GetComponent<UILabel>();
		for (int i = 0; i < 10; i++) {
			Transform t = target.Find (i.ToString ());
			pos [i] = t.localPosition;
		}
		select.transform.localPosition = pos [0];
	}
	/// <summary>
	/// state starts the spin animation for the given item index; isClick both enables the buy
	/// button and lets initview refresh data again.
	/// </summary>
	public void SetRand(bool state,bool isClick,int index)
	{
		if (state) {
			StartCoroutine(RandStar(index));
		}
		BUY.isEnabled = isClick;
		UpdateData = isClick;
	}
	protected override void OnEnable ()
	{
		base.OnEnable ();
		mask.SetActive(false);
	}
	IEnumerator RandStar(int index)
	{
		Singleton<ActivityProxy>.instance.SetPanelMask(true);
		// Fast phase: 80 steps of 0.025 s, which makes eight full laps in about 2 s, with a tick
		// sound on each step.
		for (int i = 0; i < 10 * 8; i++) {
			yield return new WaitForSeconds(0.025f);
			select.transform.localPosition = pos [i%10];
			StartCoroutine(PlaySound("effect/zhuanpan",0));
		}
		// Slow phase: the delay grows from 0.03 s by 0.004 s per step, reaching 0.15 s at step 30.
		for (int i = 0; i < 10*4; i++) {
			yield return new WaitForSeconds(0.03f + 0.004f * i);
			select.transform.localPosition = pos [i%10];
			// Stops from step 30 on, on the slot matching the proxy's Index, so at least three
			// slowing laps run.
			if(i>=10*3 && (i%10 == Singleton<RandGiftProxy>.instance.Index))break;
			StartCoroutine(PlaySound("effect/zhuanpan",0));
		}
		// After landing, data refresh is allowed again, the item at index is shown as a reward,
		// and the panel mask raised at the start is lowered.
		UpdateData = true;
		List<ItemBase> list = new List<ItemBase> ();
		list.Add (_Curtinfo.itemsToGet[index]);
		StartCoroutine( Singleton<LuckyDrawMngProxy>.instance.ShowRewardRaffView (list, 0.1f));
		Singleton<ActivityProxy>.instance.SetPanelMask(false);
	}
	IEnumerator PlaySound(string name,float wait){
		yield return new WaitForSeconds (wait);
		SingletonBehaviour<AudioManager>.instance.Play(name,0);
	}
	public  void initview(SpecialActInfo Curtinfo)
	{
		UISetUITexturePath.Get(Txplayer.gameObject).SetPath("Icon/activity/" + 13 + "logo", true);
		_Curtinfo=Curtinfo;
		BUY.isEnabled = true;
		// With UpdateData false (a buy pending) or no info, the labels keep their values and the
		// button is disabled.
		if (Curtinfo != null && UpdateData) {
			ReceiveAll.text=Curtinfo.TotalGet.ToString();
			maxReceive = 0;
			for (int i = 0; i < Curtinfo.itemsToGet.Count; i++) {
				SetGoodsInfo( target.Find (i.ToString ()).gameObject);
			}
			RandNum.text=string.Format(StringTableReader.instance.GetItem ("LeftCount"),Curtinfo.freeTimes);
		} 
		else {
			BUY.isEnabled=false;
		}
	}
	public void SetGoodsInfoLast(SpecialActInfo Curtinfo)
	{
		uint num = 0;
		for (int i = 0; i < Curtinfo.itemsToGet.Count; i++) {
			GameObject int1 = target.Find (i.ToString ()).gameObject;
			int1.transform.Find ("Label").GetComponent<UILabel> ().text = Curtinfo.itemsToGet[int.Parse(int1.name)].nQuantity.ToString ();
			if(num < Curtinfo.itemsToGet[i].nQuantity)
			{
				num = Curtinfo.itemsToGet[i].nQuantity;
			}
		}
		MaxReceive.text=num.ToString();
		CurUse.text=Curtinfo.itemsToUse.ToString();
	}
	public void SetGoodsInfo(GameObject go)
	{
		// Slot objects are named by their item index, so go.name selects the matching entry of
		// itemsToGet.
		if (maxReceive  < _Curtinfo.itemsToGet[int.Parse (go.name)].nQuantity) {
			maxReceive = _Curtinfo.itemsToGet[int.Parse (go.name)].nQuantity;
		}
		MaxReceive.text = maxReceive.ToString ();
		if (_Curtinfo != null) {
			CurUse.text=_Curtinfo.itemsToUse.ToString();
		}
		go.transform.Find ("Label").GetComponent<UILabel> ().text = _Curtinfo.itemsToGet[int.Parse (go.name)].nQuantity.ToString ();
	}
	public void OnClick(GameObject go)
	{
		// The button is re-enabled by SetTime after 10 seconds, whether or not a spin result has
		// arrived.
		go.GetComponent<UIButton> ().isEnabled = false;
		UpdateData = false;
		RandGift.Action_RandBuyGift ();
		StartCoroutine(SetTime(go));
	}
	IEnumerator SetTime(GameObject go)
	{
		yield return new WaitForSeconds (10);
		go.GetComponent<UIButton> ().isEnabled = true;
	}
	public void TweenRandEnd()
	{

	}

	void Start ()
	{
		
	}
	
	void Update ()
	{
		// Remaining seconds until RandGiftProxy.time: a negative value hides the label, and more
		// than one day (86400 s) chooses TimeFormat3 over TimeFormat4.
		if (Singleton<RandGiftProxy>.instance.time - Singleton<TimeManager>.instance.GetServerSeconds()<0) {
			EndTime.gameObject.SetActive(false);
			return;
		}
		if(Singleton<RandGiftProxy>.instance.time - Singleton<TimeManager>.instance.GetServerSeconds()>24*60*60)
		{
			EndTime.text = Singleton<StringTableReader>.instance.GetItem ("RandGift_1") + DateTimeUtils.TimeFormat3 (Singleton<RandGiftProxy>.instance.time - Singleton<TimeManager>.instance.GetServerSeconds ());
		}
		else
		{
			EndTime.text =Singleton<StringTableReader>.instance.GetItem ("RandGift_1") + DateTimeUtils.TimeFormat4 (Singleton<RandGiftProxy>.instance.time - Singleton<TimeManager>.instance.GetServerSeconds ());
		}
	}
}
