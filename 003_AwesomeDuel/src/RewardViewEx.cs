/*
 * Shows a single extra reward. Awake finds the spinning item, close button and label, and parents
 * optional copies of ExEffect and ExEffect2 under the item with render queues 5000 and 3000.
 * InitView locks closing, sets the label, loads the icon into go's texture, restarts the item's
 * rotation tween, plays a sound after 0.15 seconds and unlocks closing after wait seconds. A click
 * destroys the panel by prefab name, which is the condition RewardView's ExShow polls for, and
 * advances the guide while CompositeGuide is active.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RewardViewEx : BaseDialogPanel 
{
	public GameObject ExEffect;
	public GameObject ExEffect2;
	public 	GameObject item;
	public  GameObject go;
	private TweenRotation Rand;
	public GameObject close;
	
	private RALSAVO.ItemBase m_ExGift;
	UILabel  conent;
	protected override void Awake()
	{
		base.Awake ();
		item = transform.Find("panel/bg/item").gameObject;
		close = transform.Find("panel/bg/Sprite").gameObject;
        conent = transform.Find("panel/bg/Label").GetComponent<UILabel>();
		Rand = item.GetComponent<TweenRotation>();
		UIEventListener.Get(close).onClick = OnClick;

		{
			GameObject lizi = null;
			if (ExEffect != null)
			{
				lizi = GameObject.Instantiate(ExEffect) as GameObject;
			}
			if (lizi != null)
			{
				lizi.SetActive (true);
				Transform trans = lizi.transform;
				trans.parent = item.transform;
				// Both effect copies sit at z -5 in the item's space; the particles use queue 5000
				// and the glow uses 3000, so the particles draw over the glow.
				trans.localPosition = new Vector3(0,0,-5);
				trans.localRotation = ExEffect.transform.localRotation;
				trans.localScale = Vector3.one;
				lizi.layer = item.layer;
				lizi.GetComponent<RenderQueueControl>().renderQueue = 5000;
            }
		}

		{
			GameObject guang = null;
			if (ExEffect2 != null)
			{
				guang = GameObject.Instantiate(ExEffect2) as GameObject;
			}
			if (guang != null)
			{
				guang.SetActive (true);
				Transform trans1 = guang.transform;
				trans1.parent = item.transform;
				trans1.localPosition = new Vector3(0,0,-5);
				trans1.localRotation = ExEffect2.transform.localRotation;
				trans1.localScale = Vector3.one;
				guang.layer = item.layer;
				guang.GetComponent<RenderQueueControl>().renderQueue = 3000;		
			}
			
		}

	}
	IEnumerator ShowConfessionHint()
	{
		float t = Time.time;
		while(Time.time - t < 10)
		{
			yield return null;
		}
	}
	
	IEnumerator IsCanClose(float wait)
	{
		yield return new WaitForSeconds(wait);
		close.GetComponent<BoxCollider>().enabled = true;
	}
	void Disable()
	{
	}
	void OnClick(GameObject go)
	{
		Closed();
		 if(Singleton<GuideProxy>.instance.curType == GuideType.CompositeGuide)
		{
			Singleton<GuideProxy>.instance.Next(true);
		}
		
	}
    public void Closed()
    {
        // Next returns true, so every call to Closed destroys the panel.
        if (Next())
        {
            SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.RewardViewEx_prefabName);
        }
    }
	bool Next()
	{
		return true;
	}
	public void InitView(RALSAVO.ItemBase ExGift,string Conent="",float wait = 1.0f)
	{
		close.GetComponent<BoxCollider>().enabled = false;
        // Any Conent other than the empty string, including null, is assigned as it is; the
        // default empty value uses the table entry RewardViewEx_1.
        if (Conent != string.Empty)
        {
            conent.text = Conent;
        }
        else
        {
            conent.text = Singleton<StringTableReader>.instance.GetItem("RewardViewEx_1");
        }
		m_ExGift = ExGift;
		// The rotation tween is rewound before the icon loads and played once it is set.
		Rand.ResetToBeginning ();
		SetGoodsInfo();
		Rand.PlayForward ();
		StartCoroutine (PlaySound("effect/dajiang",0.15f));
		// Closing unlocks after wait seconds, which is 1 by default.
		StartCoroutine(IsCanClose(wait));//给定时间
	}
	IEnumerator PlaySound(string name,float wait)
	{
		
		yield return new WaitForSeconds(wait);
		SingletonBehaviour<AudioManager>.instance.Play(name);
		
	}
	public void SetGoodsInfo()
	{
			ItemData item = Singleton<ItemReader>.instance.GetItem(Convert.ToUInt32(m_ExGift.nItemID));
			// An unknown item id leaves the texture on go unchanged.
			if (item == null)
				return;
			string BGPath = StoreProxy.GetItemIconPath (item);
			NGUIUtil.SetUITexturePath(go.GetComponent<UITexture>(), BGPath);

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
