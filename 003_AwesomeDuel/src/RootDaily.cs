/*
 * Shows the daily activity panel: a scrolling list of tasks (activity type 1) and up to four
 * treasure chests (type 2) placed along a score bar. Awake subscribes upDateData to
 * DailyActiveProxy, wires the chest buttons and loads both lists from ActProxy; OnEnable and
 * upDateData reload them and call upDateActiveValue, which refreshes the list, the chests and the
 * bar. The list's UIWrapContentEx calls OnGoodsItem per cell, which writes the list index into the
 * cell's name; SetGoodsInfo and the button handlers read that name back to find the entry in info.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using System.Runtime.InteropServices;
using RALSAVO;


public class RootDaily : BaseDialogPanel
{
	/// <summary>
	/// Task entries (type 1); cells and their button handlers index into it by the number in the
	/// cell name.
	/// </summary>
	List<ActivityAllInfo> info;
	/// <summary>
	/// Chest entries (type 2), matched by position to treasure_0 to treasure_3.
	/// </summary>
	List<ActivityAllInfo> info2;
	private int TREASURENUM = 4;
	/// <summary>
	/// Score that maps to the full bar; reset to 150 at each upDateActiveValue.
	/// </summary>
	private int allScore = 150;
	/// <summary>
	/// Bar length in local units across which the chests are placed.
	/// </summary>
	private float progressBarLen = 716;
	void Start()
	{
	}
	private void upDateData()
	{
		ActivityAllInfokey infokey = new ActivityAllInfokey();
		infokey.bigtype = ActBigtype.EActivityActive;
		 infokey.type = 1;
		info = Singleton<ActProxy>.instance.GetListActivityAllInfo(infokey, true);
		// The list is reset here before info2 is fetched, and again inside upDateActiveValue.
		if (m_activesList != null && info != null)
		{
			m_activesList.ResetContent(info.Count, false);
		}
		infokey.type = 2;
		info2 = Singleton<ActProxy>.instance.GetListActivityAllInfo(infokey, false);
		if (info == null || info2 == null)
		{
			return;
		}
		upDateActiveValue();
		
	}
	public override void OnDisable()
	{
		base.OnDisable();
	}
	public UIWrapContentEx m_activesList;
	protected override void Awake()
	{
		base.Awake();
		// Removing before adding keeps exactly one copy of this handler on the proxy's event.
		Singleton<DailyActiveProxy>.instance.upDateActInfoRootDaily -= upDateData;
		Singleton<DailyActiveProxy>.instance.upDateActInfoRootDaily += upDateData;
		for (int n = 0; n < TREASURENUM; n++)
		{
			GameObject btn = gameObject.transform.Find("treasures/treasure_" + n).gameObject;
		
			// Each chest's name ends in its index after "_", which getTreasureHandler parses back.
			UIEventListener.Get(btn).onClick += getTreasureHandler;
		}

		ActivityAllInfokey infokey = new ActivityAllInfokey();
		infokey.bigtype = ActBigtype.EActivityActive;
		infokey.type = 1;
		info = Singleton<ActProxy>.instance.GetListActivityAllInfo(infokey, true);
		infokey.type = 2;
		info2 = Singleton<ActProxy>.instance.GetListActivityAllInfo(infokey, false);
	
		m_activesList.SortBasedOnScrollMovement();
    
        // Set before upDateActiveValue resets the list, so the cells are drawn through
        // OnGoodsItem.
        m_activesList.onInitializeItem = OnGoodsItem;

		if (info == null || info2 == null)
		{
			return;
		}
		upDateActiveValue(true);
		
	}
	void OnGoodsItem(GameObject go, int realIndex, int rowIndex)
	{
		if (info == null)
			return;
		if (realIndex < 0 || realIndex >= info.Count)
			return;
		// The cell's name is the only link from a recycled cell or its button back to info.
		go.name = realIndex.ToString();
		this.SetGoodsInfo(go);
	}
	public void SetGoodsInfo(GameObject go)
	{
		ActivityAllInfo subinfo;
		UILabel titleTxt = go.gameObject.transform.FindChild("titleTxt").gameObject.GetComponent<UILabel>();
		UILabel progressTxt = go.gameObject.transform.FindChild("progressTxt").gameObject.GetComponent<UILabel>();
		UILabel scoreTxt = go.gameObject.transform.Find("prizeContainer/title/scoreTxt").gameObject.GetComponent<UILabel>();
		UILabel completeword = go.gameObject.transform.Find("completeword").gameObject.GetComponent<UILabel>();
		completeword.gameObject.SetActive(false);
		var getBtn = go.gameObject.transform.Find("getBtn").gameObject;
		

		// Cells are recycled, so the handlers are removed before being added to keep one of each
		// per button.
		UIEventListener.Get(getBtn).onClick -= ClickHandler;
		UIEventListener.Get(getBtn).onTooltip -= btnPressHandler;
		

		UIEventListener.Get(getBtn).onClick += ClickHandler;
		UIEventListener.Get(getBtn).onTooltip += btnPressHandler;

		GameObject movablebg = go.gameObject.transform.FindChild("Sprite/Label (1)").gameObject;
		
		GameObject prizeContainerGift = go.transform.Find("prizeContainer/gift").gameObject;
		GameObject prizeContainerTitle = go.transform.Find("prizeContainer/title").gameObject;
		


		// go.name holds the list index written by OnGoodsItem.
		subinfo = info[Convert.ToInt32(go.name)];

		this.initPrize(subinfo,prizeContainerGift);



		// Values above 60 are shown divided by 60, e.g. 150 of 1800 shows as 2/30; 60 or less is
		// shown as is.
		if (subinfo.ActInfo.StdValue_1 > 60)
		{
			progressTxt.text = subinfo.ActInfo.Progress_1 / 60 + "/" + subinfo.ActInfo.StdValue_1 / 60;
		}else{
			progressTxt.text = subinfo.ActInfo.Progress_1 + "/" + subinfo.ActInfo.StdValue_1;
		}
		scoreTxt.text = subinfo.act.Option_1.ToString();

		UILabel getBtnLabel = getBtn.transform.FindChild("Label").gameObject.GetComponent<UILabel>();
		UISprite getBtnSP = getBtn.GetComponent<UISprite>();
		UIButton getBtnUB = getBtn.GetComponent<UIButton>();

		// The Normal style and cancel_common1 sprite are the defaults, overridden only when the
		// reward can be taken.
		UILabelStyles.CopyStyleToLabel(getBtnLabel, getBtnLabel.transform.GetComponent<UILabelStyles>().styles[(int)UILabelStyles.TextType.Normal]);
		getBtnUB.normalSprite = "cancel_common1";

		if (subinfo.ActInfo.State == ActivityState.ACT_CAN_TAKE)
		{
			UILabelStyles.CopyStyleToLabel(getBtnLabel, getBtnLabel.transform.GetComponent<UILabelStyles>().styles[(int)UILabelStyles.TextType.Recommend]);
			getBtnLabel.text = LanguageManager.Get("GetPrize");
			getBtnSP.enabled = true;
			getBtnUB.normalSprite = "yellow_btn";
		}
		else if (subinfo.ActInfo.State == ActivityState.ACT_TAKEN)
		{
			getBtnLabel.text = LanguageManager.Get("HasGetPrize");
			// A taken reward hides the button sprite, leaving only the label.
			getBtnSP.enabled = false;
		}
		else
		{
			// For unfinished tasks Option_3 picks the button: 1 shows a prompt with a tooltip on
			// press, 2 jumps to the task through ClickHandler, any other value reads NotFinish.
			if (subinfo.act.Option_3 == 1)
			{

				getBtnLabel.text = Singleton<StringTableReader>.instance.GetItem("prompt");
				getBtnSP.enabled = true;

			}
			else if (subinfo.act.Option_3 == 2)
			{

				getBtnLabel.text = LanguageManager.Get("GoTask");
				getBtnSP.enabled = true;
			}
			else
			{
				getBtnLabel.text = LanguageManager.Get("NotFinish");
				getBtnSP.enabled = true;
			}
		}
			titleTxt.text = subinfo.act.SubTypeDesc;	
			progressTxt.gameObject.SetActive(true);
			movablebg.SetActive(true);
	}

	protected override void OnEnable()
	{
		base.OnEnable();

		ActivityAllInfokey infokey = new ActivityAllInfokey();
		infokey.bigtype = ActBigtype.EActivityActive;
		infokey.type = 1;

		info = Singleton<ActProxy>.instance.GetListActivityAllInfo(infokey, true);
		infokey.type = 2;
		info2 = Singleton<ActProxy>.instance.GetListActivityAllInfo(infokey, false);

		upDateActiveValue();
	

	}

	void initPrize(ActivityAllInfo subinfo, GameObject prizeContainerGift)
	{
		// Slots Texture1 to 4 and moneyTxt1 to 4 take PrizeList entries 0 to 3; slots past the
		// list are hidden.
		for(int n = 1; n < 5; n ++)
		{
			if((n-1) < subinfo.act.PrizeList.Count)
			{
				RALSAVO.ItemBase item  = subinfo.act.PrizeList[n-1];
				var tempdata = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);
				
				if(tempdata == null)   continue;

				UITexture Icon = prizeContainerGift.transform.Find("Texture"+n).GetComponent<UITexture>();

				// Time-type items show their quantity formatted as a duration.
				if (tempdata.useMeans == GoodsUseMeans.EnmUseMeans_Time)
				{
					prizeContainerGift.transform.Find("moneyTxt" + n).GetComponent<UILabel>().text = DateTimeUtils.TimeFormat3((int)item.nQuantity);

				}
				else
				{
					prizeContainerGift.transform.Find("moneyTxt" + n).GetComponent<UILabel>().text = item.nQuantity.ToString();
				}
				NGUIUtil.SetUITexturePath(Icon, StoreProxy.GetItemIconPath(tempdata));

				// As in the leaderboard cells, ItemTipsBridge marks an icon that already has its
				// collider and tip component.
				if (Icon.GetComponent<ItemTipsBridge>() == null)
				{
					Icon.gameObject.AddComponent<BoxCollider>().size = new Vector3(Icon.width, Icon.height, 1);
					Icon.gameObject.AddComponent<ItemTipsBridge>().m_AvatarView = true;
					Icon.gameObject.GetComponent<ItemTipsBridge>().m_RegardObject = Icon.gameObject;	
				}
				UserData.Get(Icon.GetComponent<ItemTipsBridge>().gameObject).obj = Convert.ToUInt32(item.nItemID);

				Utility.Show(Icon.gameObject,true);
				Utility.Show(prizeContainerGift.transform.Find("moneyTxt" + n).gameObject,true);
			
			}else{
				Utility.Hide(prizeContainerGift.transform.Find("Texture"+n).gameObject);
				Utility.Hide(prizeContainerGift.transform.Find("moneyTxt" + n).gameObject);
			}  
		}
	}

	void ClickHandler(GameObject btn)
	{
		// getBtn is a direct child of the cell, so its parent's name is the list index.
		int index = Convert.ToInt32(btn.transform.parent.name);
		if(info[index].ActInfo.State == ActivityState.ACT_CAN_TAKE){
			// A takeable reward sends the claim request and returns; only a type-2 task navigates.
			SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<ActProxy>.instance.GetPrizeInfoReq(info[index].ActInfo.ID));
			return;
		}
		if(info[index].act.Option_3 == 2)
		{
			Singleton<DailyActiveProxy>.instance.DailyGotoPanel((int)info[index].act.Option_5,info[index].act.OptionDesc);
		}
	}
  
  void btnPressHandler(GameObject btn, bool isPressed){
        int index = Convert.ToInt32(btn.transform.parent.name);
        // Tooltips apply only to prompt tasks (Option_3 == 1): a press shows Subttl and a release
        // hides it.
        if(isPressed){
		  if(info[index].act.Option_3 == 1)
          {
          	SingletonMonoBehaviour<TooltipsManager>.instance.Show(info[index].act.Subttl);
          }
       }else{
          if(info[index].act.Option_3 == 1)
          {
          SingletonMonoBehaviour<TooltipsManager>.instance.Hide();
          }
      }
  }
	private void upDateActiveValue(bool isreset = false)
	{
		// this == null uses Unity's equality, which is true once the panel is destroyed, so a late
		// proxy event does nothing.
		if (info == null || this == null)
			return;
		 m_activesList.ResetContent(info.Count, isreset);
		if (info2 == null)
			return;
		allScore = 150;
		for (int n = 0; n < TREASURENUM; n++)
		{
			GameObject treasure = gameObject.transform.Find("treasures/treasure_" + n).gameObject;
			UILabel needTxt = treasure.transform.Find("NeedTxt").gameObject.GetComponent<UILabel>();

			UIButton trea_uibutton = treasure.GetComponent<UIButton>();

			// Stopped first, then enabled again only for a chest whose reward can be taken.
			treasure.GetComponent<TweenRotation>().enabled = false;
			
			if (n < info2.Count)
			{
				needTxt.text = info2[n].ActInfo.StdValue_1.ToString();
				
				if (info2[n].ActInfo.State == ActivityState.ACT_TAKEN)
				{
					treasure.transform.Find("gou").gameObject.SetActive(true);
				}
				else
				{
					treasure.transform.Find("gou").gameObject.SetActive(false);
				}
				
				if (info2[n].ActInfo.State == ActivityState.ACT_CAN_TAKE)
				{
					treasure.GetComponent<TweenRotation>().enabled = true;
				}
				else
				{
					treasure.GetComponent<TweenRotation>().enabled = false;
				}
				
			}
			else
			{
				// Chests beyond the type 2 entries show 0 and have their button disabled.
				needTxt.text = "0";
				trea_uibutton.isEnabled = false;
			}
			
			if (allScore != 0 && n < info2.Count)
			{
				
				Vector3 pos = treasure.transform.localPosition;
				
				// Chest x is its threshold's share of allScore, clamped to 0..1, times the bar
				// length: Option_2 = 60 gives 0.4 and x = 286.4.
				float normalpos = (float)info2[n].act.Option_2 / (float)allScore;
				normalpos = (normalpos > 1.0f) ? 1.0f:normalpos;
				normalpos = (normalpos < 0.0f) ? 0.0f:normalpos;
			
				pos.x = progressBarLen * normalpos;
				
				treasure.transform.localPosition = pos;
			}
		
		}
		
		// The score comes from the last type 2 entry; an empty info2 gives a score of 0.
		int progress = info2.Count > 0 ? info2[info2.Count - 1].ActInfo.Progress_1 : 0;
		UISlider progressbar = gameObject.transform.Find("ProgressBar").gameObject.GetComponent<UISlider>();
		// A score of 90 sets the bar to 90 / 150 = 0.6.
		progressbar.value = (float)progress / (float)allScore;
		
		UILabel scoreTxt = gameObject.transform.Find("CurrentScore").gameObject.GetComponent<UILabel>();
		scoreTxt.text = progress.ToString();
		
	}
	private void getTreasureHandler(GameObject btn)
	{
		// "treasure_2" splits to index 2.
		int index = int.Parse(btn.name.Split(new char[] { '_' })[1]);
		if (info2 != null && index < info2.Count)
		{
			ActivityAllInfo info3 = info2[index];
		
			ConfirmGift gift = new ConfirmGift();
			gift.ttl = info3.act.TypeDesc;
			gift.desc = info3.act.OptionDesc;
			gift.ID = info3.ActInfo.ID;
			gift.state = info3.ActInfo.State;
			gift.num = (int)info3.act.Option_2;
			gift.list = info3.act.PrizeList;
			gift.type = 1;
		
			Singleton<DailyActiveProxy>.instance.showConfirmPanel(gift);
			
		}
	}
	void Update()
	{

	}
}
