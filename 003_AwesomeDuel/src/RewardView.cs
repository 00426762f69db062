/*
 * Shows a draw result grid. InitView sizes two background sprites to the row count, rebuilds the
 * Grid with one named clone per reward, and SetGoodsInfo fills each clone, adding particle effects
 * for clothing or beauty items of rarity 3 or 4. ShowGift reveals the rows 0.15 seconds apart and
 * slides each one to its grid position. When an extra-gift list is given, the reveal pauses on
 * each clothing or beauty entry until the RewardViewEx panel opened through LuckyDrawMngProxy is
 * gone. The close collider stays disabled until the reveal ends plus one second; clicking it
 * destroys the panel, refreshes several proxies, runs closeAction and may advance a guide step.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RewardView : BaseDialogPanel 
{
	public GameObject ItemEffect01;
	public GameObject ItemEffect1;
	public GameObject ItemEffect02;
	public GameObject ItemEffect2;
	public GameObject ExEffect;
	GameObject item;
	UISprite bg1;
	UISprite bg2;
	GameObject scrollview;
	GameObject close;
	/// <summary>
	/// List read at the same index as the rewards in ShowGift and ExShow, so it needs at least as
	/// many entries as the Grid has children; null means no extra-reward pauses.
	/// </summary>
	private List<RALSAVO.ItemBase> m_ExGift;
	List<RALSAVO.ItemBase> CurPlayerListInfo;
	public System.Action closeAction;
	protected override void Awake()
	{
		base.Awake ();
		item = transform.Find("panel/Scroll View/item").gameObject;
		item.SetActive (false);
		scrollview = transform.Find("panel/Scroll View").gameObject;
		bg1 =  transform.Find("panel/bg/bg").GetComponent<UISprite> ();
		bg2 =  transform.Find("panel/bg/bg1").GetComponent<UISprite> ();
		close = transform.Find("panel/bg/Sprite").gameObject;
		// Closing is blocked from the start; ShowGift enables the collider again after the last
		// row has appeared.
		close.GetComponent<BoxCollider>().enabled=false;
		UIEventListener.Get(close).onClick=OnClick;
	}
	void OnClick(GameObject go)
	{
		Closed();
		// During the RaffTenCion guide, closing moves the guide to step 4 and advances it.
		if(Singleton<GuideProxy>.instance.curType == GuideType.RaffTenCion)
		{
			Singleton<GuideProxy>.instance.step = 4;
			Singleton<GuideProxy>.instance.Next(true);
		}
	}
	public void Closed()
	{
		// Destroys the panel by its prefab name, then refreshes the asset display and the random
		// and tiger gift pages before invoking closeAction.
		SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.RewardView_prefabName);
		Singleton<ActProxy>.instance.UpdateAssetToUI();
		Singleton<RandGiftProxy>.instance.RefreshPage();
		Singleton<TigerGiftProxy>.instance.RefreshPage();
		if (closeAction != null)
		{
			closeAction();//一次
			alvatro.DebugerLog.Log("11111111");
		}
	}
	public void InitView(List<RALSAVO.ItemBase> info, List<RALSAVO.ItemBase> ExGift)
	{
		SingletonBehaviour<AudioManager>.instance.PlayEffectSound("getitem");
		m_ExGift = ExGift;
		// Cancels an unfinished earlier reveal; this works because ShowGift is started by name
		// below.
		StopCoroutine ("ShowGift");
		CurPlayerListInfo = info;
		// Rows of five, rounded up: 7 rewards give (7+4)/5 = 2 rows, so both backgrounds become
		// 150 + 2*150 = 450 tall, and an empty list gives 0 rows and 150.
		int h = (CurPlayerListInfo.Count + 4) / 5;
		bg1.height = 150 + h * 150;
		bg2.height = 150 + h * 150;
		int len = scrollview.transform.Find("Grid").childCount;
		// DestroyImmediate empties the Grid child by child, so GetChild(0) is always the next one
		// to remove.
		for (int i = 0; i < len; i ++)
		{
			GameObject.DestroyImmediate(scrollview.transform.Find("Grid").GetChild(0).gameObject);
		}
		for (int i =0; i < CurPlayerListInfo.Count; i++)
		{
			GameObject temp = NGUITools.AddChild(scrollview.transform.Find("Grid").gameObject,item); //复制pad的Child
            temp.SetActive(true);
            temp.name = i.ToString();
			SetGoodsInfo(temp);
		}
		// Enables the UIGrid for the new children; ShowGift waits 0.15 seconds before it reads the
		// first child's localPosition as that row's tween target.
		scrollview.transform.Find("Grid").GetComponent<UIGrid>().enabled = true;
		StartCoroutine ("ShowGift");


	}
	

	IEnumerator ShowGift()
	{
		// Locks closing again in case a previous reveal had already enabled it.
		close.GetComponent<BoxCollider>().enabled=false;
		int len = scrollview.transform.Find("Grid").childCount;
		for (int i = 0; i < len; i++)
		{
			yield return new WaitForSeconds(0.15f);
			GameObject go = scrollview.transform.Find("Grid").GetChild(i).gameObject;
			// The tween ends at the row's current grid position, so the row slides in from the
			// tween's from point.
			go.GetComponent<TweenPosition>().to = scrollview.transform.Find("Grid").GetChild(i).localPosition;
			go.SetActive(true);
            // When there is an extra-gift list, clothing or beauty entries skip the get-item
            // sound, because ExShow opens their own panel.
            if (m_ExGift != null)
            {
              if (!IsRewardEx(m_ExGift[i]))
              {
                    StartCoroutine(PlaySound("effect/getitem", 0.1f));
               }
            }
            else
            {
                StartCoroutine(PlaySound("effect/getitem", 0.1f));
            }
			if (m_ExGift != null)
			{
                // Waiting on ExShow keeps the next row hidden until any RewardViewEx panel has
                // closed.
                yield return StartCoroutine(ExShow(i));
			}
		}

		// With 3 rewards and no extras, closing becomes possible after about 3*0.15 + 1 = 1.45
		// seconds.
		yield return new WaitForSeconds(1f);
		close.GetComponent<BoxCollider>().enabled = true;

	}
    /// <summary>
    /// After one frame, this opens the extra panel for a clothing or beauty entry, then polls
    /// UIManager every frame until no RewardViewEx panel exists; plain entries still wait for any
    /// such panel that is already open.
    /// </summary>
    IEnumerator ExShow(int m)
    {
        yield return new WaitForSeconds(0);
        if (IsRewardEx(m_ExGift[m]))
        {
            yield return StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowExRewardPanel(m_ExGift[m],string.Empty,1));
        }
        RewardViewEx panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<RewardViewEx>(UIPath.RewardViewEx_prefabName);
        while (panel != null)
        {
            yield return null;
            panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<RewardViewEx>(UIPath.RewardViewEx_prefabName);
        }
        yield return null;
    }

	/// <summary>
	/// Item ids unknown to ItemReader count as plain rewards.
	/// </summary>
	bool IsRewardEx(RALSAVO.ItemBase var)
	{
		ItemData item = Singleton<ItemReader>.instance.GetItem(Convert.ToUInt32(var.nItemID));
		if (item == null)
			return false;
		if (item.isCloth || item.isBeauty)
		{
			return true;//打开光效
		}
		return false;
	}
	
	/// <summary>
	/// Plays the named sound after wait seconds without delaying the reveal loop that started it.
	/// </summary>
	IEnumerator PlaySound(string name,float wait)
	{

		yield return new WaitForSeconds(wait);
		SingletonBehaviour<AudioManager>.instance.Play(name);
		
	}
	public void SetGoodsInfo(GameObject go)
	{
		int index  = Convert.ToInt32(go.name); //复制是按顺序复制的，所以项目着这1样排序

		//设置道具 name为dir 通过它得到索引

		ItemData item = Singleton<ItemReader>.instance.GetItem(Convert.ToUInt32(CurPlayerListInfo[index].nItemID));

        if (item == null)
            return;

        // Count-based, trigger and time-limited item kinds get an x before the quantity
        // description.
        if (item.useMeans == GoodsUseMeans.EnmUseMeans_Count || item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger
            || item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps|| item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps
            || item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
        {

            go.transform.Find("num").GetComponent<UILabel>().text = "x" + ItemProxy.GetItemQuantityDesc(Convert.ToUInt32(CurPlayerListInfo[index].nItemID),
                    Convert.ToInt32(CurPlayerListInfo[index].nQuantity));
        }
        else
        {
            go.transform.Find("num").GetComponent<UILabel>().text = ItemProxy.GetItemQuantityDesc(Convert.ToUInt32(CurPlayerListInfo[index].nItemID),
                Convert.ToInt32(CurPlayerListInfo[index].nQuantity));
        }
        go.transform.Find("name").GetComponent<UILabel>().text = StoreProxy.GetItemName(item);

		string BGPath = StoreProxy.GetItemIconPath (item);
		
		// Adds the click collider and the tip bridge only once per Texture, with the collider
		// sized from the UITexture dimensions.
		if (go.transform.Find("Texture").gameObject.GetComponent<ItemTipsBridge> () == null)
		{
			go.transform.Find("Texture").gameObject.AddComponent<BoxCollider>().size = new Vector3(
				(float) go.transform.Find("Texture").GetComponent<UITexture>().width ,
				 (float) go.transform.Find("Texture").GetComponent<UITexture>().height , 1 );
			ItemTipsBridge itemTr = go.transform.Find("Texture").gameObject.AddComponent<ItemTipsBridge>();
            itemTr.m_AvatarView = true;

            go.transform.Find("Texture").gameObject.GetComponent<ItemTipsBridge>().m_RegardObject = go.transform.Find("Texture").gameObject;

		}
		UserData.Get (go.transform.Find("Texture").gameObject.GetComponent<ItemTipsBridge> ().gameObject).obj = Convert.ToUInt32(CurPlayerListInfo [index].nItemID);
		NGUIUtil.SetUITexturePath(go.transform.Find("Texture").GetComponent<UITexture>(), BGPath);
	var tabItemAttr = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey(CurPlayerListInfo[index].nItemID));
	if (tabItemAttr != null) {
			// Effects are attached only when an attribute row exists, the rarity is at least 3 and
			// the item is clothing or beauty: rarity 3 uses ItemEffect2 and ItemEffect02, rarity 4
			// uses ItemEffect1 and ItemEffect01, and higher rarities get no effect.
			if (tabItemAttr.rarity >= 3) {
                
                if (item.isCloth || item.isBeauty)
				{
					if (tabItemAttr.rarity == 3)
					{
						GameObject g = GameObject.Instantiate (ItemEffect2) as GameObject;
						if (g != null && go != null) {
							g.SetActive (true);
							Transform tr = g.transform;
							tr.parent = go.transform;
							tr.localPosition = Vector3.zero;
							tr.localRotation = ItemEffect2.transform.localRotation;

							g.layer = go.layer;
						}
						GameObject g1 = GameObject.Instantiate (ItemEffect02) as GameObject;
						if (g1 != null && go != null) {
							g1.SetActive (true);
							Transform tr = g1.transform;
							ParticleSystem[] psyList = g1.GetComponentsInChildren<ParticleSystem>();
							foreach (ParticleSystem psy in psyList)
							{
								// Every particle system in the second effect starts 0.4 seconds
								// later than its prefab setting, so it follows the first effect.
								psy.startDelay += 0.4f;
							}
							tr.parent = go.transform;
							tr.localPosition = Vector3.zero;
							tr.localRotation = ItemEffect1.transform.localRotation;
							g1.layer = go.layer;
						}
					}
					if (tabItemAttr.rarity == 4)
					{
						GameObject g = GameObject.Instantiate (ItemEffect1) as GameObject;
						if (g != null && go != null) {
							g.SetActive (true);
							Transform tr = g.transform;
							tr.parent = go.transform;
							tr.localPosition = Vector3.zero;
							tr.localRotation = ItemEffect1.transform.localRotation;
							g.layer = go.layer;
						}
						GameObject g1 = GameObject.Instantiate (ItemEffect01) as GameObject;
						if (g1 != null && go != null) {
                            g1.SetActive(true);
                            ParticleSystem[] psyList = g1.GetComponentsInChildren<ParticleSystem>();
                            foreach (ParticleSystem psy in psyList)
                            {
                                psy.startDelay += 0.4f;
                            }
							Transform tr = g1.transform;
							tr.parent = go.transform;
							tr.localPosition = Vector3.zero;
							tr.localRotation = ItemEffect01.transform.localRotation;
							g1.layer = go.layer;
						}
					}
				}
			}
			go.GetComponent<UISprite> ().spriteName = StoreProxy.GetItemRaritySprite (Convert.ToUInt32(CurPlayerListInfo [index].nItemID));
		} 
		else 
		{
			go.GetComponent<UISprite> ().spriteName = StoreProxy.GetItemRaritySprite (Convert.ToUInt32(CurPlayerListInfo [index].nItemID));
		}
		// Left inactive so that ShowGift can reveal the row and tween it into place.
		go.gameObject.SetActive (false);
		
	}

	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
	}
}
