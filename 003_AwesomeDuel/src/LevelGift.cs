/*
 * Drives an activity reward list. SetActInfo fills the header, initview stores the activity
 * entries and resets the outer wrap list, and the list then calls OnGoodsItem for each row it
 * shows. OnGoodsItem names the row after its entry index and fills it through SetGoodsInfo. Each
 * row holds a nested prize grid whose cells are filled by ItemOnGoodsItem and ItemSetGoodsInfo,
 * which find their row by walking up three parents. Row and cell names are the indexes that
 * BtnClick, SetGoodsInfo, ItemOnGoodsItem and ItemSetGoodsInfo read back, and button clicks turn a
 * row's state into one of three static events.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using RALSAVO;
public class LevelGift : BaseDialogPanel
{

    GameObject scrollview;
	public UIWrapContentEx m_activesList;
	public UILabel lblGetEnd;
	public UILabel lblActEnd;
	public UILabel lblLimitTime;
	public UILabel ttl;
	public UILabel concent;
    public UITexture logo;
	public static event Action<int> Action_Reveive;
	public static event Action<int, string> Action_TODO;
	public static event Action<int, string> Action_Share;
    /// <summary>
    /// Entries set by initview; row names index into this list, so it must be set before rows are
    /// drawn and match the count passed to ResetContent.
    /// </summary>
    private List<ActivityInfo> actsubinfo;
    protected override void Awake()
    {
        base.Awake();
        scrollview = transform.Find("panel/Scroll View").gameObject;
        // Wires the receive button on the first four Grid children to BtnClick; the handler reads
        // the row's current name, so it follows whatever entry the row is showing.
        for (int i = 0; i < 4; i++)
        {
            GameObject obj = scrollview.transform.Find("Grid").GetChild(i).gameObject;
            UIEventListener.Get(obj.transform.Find("receive").gameObject).onClick = BtnClick;
        }
		this.m_activesList.SortBasedOnScrollMovement ();
		// Set after sorting so every row the wrap list lays out is filled through OnGoodsItem.
		this.m_activesList.onInitializeItem = new UIWrapContentEx.OnInitializeItem (this.OnGoodsItem);
    }

	/// <summary>
	/// The button's parent is the row, whose name OnGoodsItem set to the entry index. A Get entry
	/// raises Action_Reveive with its ID, a Finish entry of Type 23 raises Action_Share with its ID
	/// and config title, and a Doing entry raises Action_TODO with the config's Option_5 and
	/// OptionDesc. HadGet entries and other Finish types raise nothing.
	/// </summary>
	private void BtnClick(GameObject go)
	{
	    ActVo actPropVo = Singleton<ActConfigTable>.instance.GetItem(
						(uint)actsubinfo[Convert.ToInt32(go.transform.parent.name)].ID);
		if (actsubinfo [Convert.ToInt32 (go.transform.parent.name)].State == ActivityState.Get) {
			Action_Reveive (actsubinfo[Convert.ToInt32 (go.transform.parent.name)].ID);
		} else if(actsubinfo [Convert.ToInt32 (go.transform.parent.name)].State == ActivityState.Finish &&
			actsubinfo[Convert.ToInt32 (go.transform.parent.name)].Type == 23){
            Action_Share(actsubinfo[Convert.ToInt32(go.transform.parent.name)].ID, actPropVo.Title);
		}else if(actsubinfo [Convert.ToInt32 (go.transform.parent.name)].State == ActivityState.Doing){
            Action_TODO((int)actPropVo.Option_5, actPropVo.OptionDesc);
		}
	}
    /// <summary>
    /// Only info is kept; ResetContent receives its Count and isReset unchanged.
    /// </summary>
    public void initview(List<ActivityInfo> info, ActivityFrameInfo frameinfo, List<ActVo> list, bool isReset = true)
    {
        actsubinfo = info;
		this.m_activesList.ResetContent (actsubinfo.Count, isReset);
    }

	/// <summary>
	/// The ttl parameter hides the field of the same name, so the label is reached through
	/// this.ttl.
	/// </summary>
	public void SetActInfo(int endTime, int GetTime, string ttl, string concent)
	{
		this.ttl.text = ttl;
		// 365*24*3600 is 31,536,000 seconds, one year. A one-day span (86,400) or any non-empty
		// concent takes this branch and raises the title to y 231.
		if (endTime - GetTime < (365 * 24 * 3600) ||
	    concent != System.String.Empty) {
			this.ttl.transform.localPosition = new Vector3(93,231,0);
			// Example: a span of 86,400 shows the formatted end and begin times, clears the body
			// text and uses the mode2 logo. A span over a year with text shows the text instead,
			// with no times and the mode1 logo.
			if (endTime - GetTime < (365 * 24 * 3600)) {
				lblGetEnd.text = Singleton<StringTableReader>.instance.GetItem ("end_time")
				                    + DateTimeUtils.TimeFormat (endTime, "yyyy-MM-dd HH:mm:ss");
				lblActEnd.text = Singleton<StringTableReader>.instance.GetItem ("begin_time") 
				                    + DateTimeUtils.TimeFormat (GetTime, "yyyy-MM-dd HH:mm:ss");
								
				this.concent.text = string.Empty;
                UISetUITexturePath.Get(logo.gameObject).SetPath("Icon/activity/mode2", true);
				
			} else {
				
				this.concent.text = concent;
				lblGetEnd.text = string.Empty;
			    lblActEnd.text = string.Empty;
                UISetUITexturePath.Get(logo.gameObject).SetPath("Icon/activity/mode1", true);
				
			}
		} else {
			// Span of a year or more and no text: every label is cleared and the title drops to y
			// 207.
			this.concent.text = string.Empty;
			lblGetEnd.text = string.Empty;
			lblActEnd.text = string.Empty;
			this.ttl.transform.localPosition = new Vector3(93,207,0);
            UISetUITexturePath.Get(logo.gameObject).SetPath("Icon/activity/mode1", true);
		}
	}

    void OnGoodsItem(GameObject go, int realIndex, int rowIndex)
    {
        // Rows can be laid out before initview has supplied entries; they are left untouched.
        if (actsubinfo == null)
        {
            return;
        }
        // The upper check tests realIndex against Count, since SetGoodsInfo indexes by realIndex.
        if (realIndex < 0 || realIndex >= actsubinfo.Count)
        {
            return;
        }
        // This name is the index that BtnClick, SetGoodsInfo and the nested prize callbacks parse
        // back.
        go.name = realIndex.ToString();
        SetGoodsInfo(go);
    }

	/// <summary>
	/// Rows are reused for different entries, so each visual property is set again here rather than
	/// relying on what the row showed before.
	/// </summary>
	public void SetGoodsInfo(GameObject go)
    {
        ActVo actPropVo = Singleton<ActConfigTable>.instance.GetItem(
                                (uint)actsubinfo[Convert.ToInt32(go.name)].ID);
        int index = Convert.ToInt32(go.name);
		bool isshowBtn = false;
		if (this.actsubinfo [index].BigType == 1) {
			isshowBtn = true;
		}

        // Re-enabled because a HadGet entry previously shown in this row may have hidden the
        // sprite.
        go.transform.Find("receive").GetComponent<UISprite>().enabled = true;
		// Progress is shown only when StdValue_1 > 0 and ProgressType is not 1. For example,
		// Progress_1 3 with StdValue_1 5 gives "3/5", using one color tag while Doing and another
		// otherwise.
		if (actsubinfo[index].StdValue_1 > 0
            && actPropVo.ProgressType != 1)//进度值
        {
            if (actsubinfo[Convert.ToInt32(go.name)].State == ActivityState.Doing)
            {
                go.transform.Find("pro").GetComponent<UILabel>().text =
                    "[ca2d0e]" + actsubinfo[Convert.ToInt32(go.name)].Progress_1 + "/" + actsubinfo[Convert.ToInt32(go.name)].StdValue_1 + "[-]";
            }
            else
            {
                go.transform.Find("pro").GetComponent<UILabel>().text =
                    "[5b9e0b]" + actsubinfo[Convert.ToInt32(go.name)].Progress_1 + "/" + actsubinfo[Convert.ToInt32(go.name)].StdValue_1 + "[-]";
            }
        }
        else
        {
            go.transform.Find("pro").GetComponent<UILabel>().text =
                string.Empty;
        }
        go.transform.Find("desc").GetComponent<UILabel>().text =
            actPropVo.SubTypeDesc;
        go.transform.Find("pro").GetComponent<UILabel>().gameObject.SetActive(true);

        // Resets the label to style 0 first, since a previous entry may have applied style 1 or 2.
        UILabelStyles.CopyStyleToLabel(go.transform.Find("receive/receive").GetComponent<UILabel>(),
            go.transform.Find("receive/receive").GetComponent<UILabelStyles>().styles[0]);
		if (actsubinfo[index].State == ActivityState.HadGet) {
            go.transform.Find("receive").GetComponent<UIButton>().isEnabled = false;
            go.transform.Find("receive").GetComponent<UISprite>().enabled = false;
            go.transform.Find("receive/receive").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("HasGetPrize");

		}else if(actsubinfo[index].State == ActivityState.Doing)
		{
			// Doing: a nonzero Option_3 makes the button active with the GoTask text and style 2;
			// otherwise it is disabled with the lack_of text and style 1.
			if(actPropVo.Option_3 != 0)
			{
				
                go.transform.Find("receive").GetComponent<UIButton>().isEnabled = true;
                go.transform.Find("receive/receive").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("GoTask");
                go.transform.Find("receive").GetComponent<UIButton>().normalSprite = "cancel_common1";
				UILabelStyles.CopyStyleToLabel(go.transform.Find("receive/receive").GetComponent<UILabel>(),
				                               go.transform.Find("receive/receive").GetComponent<UILabelStyles>().styles[2]);
			}else{
				
                go.transform.Find("receive").GetComponent<UIButton>().isEnabled = false;
                go.transform.Find("receive/receive").GetComponent<UILabel>().gameObject.GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("lack_of");
                UILabelStyles.CopyStyleToLabel(go.transform.Find("receive/receive").GetComponent<UILabel>(),
                                               go.transform.Find("receive/receive").GetComponent<UILabelStyles>().styles[1]);
			}
		}else if(actsubinfo[index].State == ActivityState.Get)
		{
			
            // BigType 1 entries unlock by login day: with m_LoginDay 3, an entry of Type 5 stays
            // disabled and one of Type 3 is enabled.
            if (actsubinfo[index].BigType == 1)
            {
                if (Singleton<ActiveHappy7DayProxy>.instance.m_LoginDay >= actsubinfo[index].Type)
                {
                    go.transform.Find("receive").GetComponent<UIButton>().isEnabled = true;
                }
                else
                {
                    go.transform.Find("receive").GetComponent<UIButton>().isEnabled = false;
                }
            }
            else
            {
                go.transform.Find("receive").GetComponent<UIButton>().isEnabled = true;
            }
            go.transform.Find("receive/receive").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("GetPrize");
            go.transform.Find("receive").GetComponent<UIButton>().normalSprite = "yellow_btn";
		}else if(actsubinfo[index].State == ActivityState.Finish)
		{
            // Finish: BigType 1 entries get no normal sprite and read GoTask when Option_5 is
            // below 10000, otherwise Share.
            go.transform.Find("receive").GetComponent<UIButton>().isEnabled = true;
			if(isshowBtn)
			{
                go.transform.Find("receive").GetComponent<UIButton>().normalSprite = "";
			}else{
                go.transform.Find("receive").GetComponent<UIButton>().normalSprite = "cancel_common1";
			}

			if(isshowBtn)
			{
				if(actPropVo.Option_5<10000)
				{
                    go.transform.Find("receive/receive").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("GoTask");
				}else{
                    go.transform.Find("receive/receive").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("Share");
				}
			}
	
	
			// Type 23 overrides the text and style chosen above; BtnClick sends this case to
			// Action_Share.
			if(actsubinfo[index].Type ==23)
			{
				UILabelStyles.CopyStyleToLabel(go.transform.Find("receive/receive").GetComponent<UILabel>(),
				                               go.transform.Find("receive/receive").GetComponent<UILabelStyles>().styles[2]);
				go.transform.Find("receive/receive").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("TODO");
			}
		}

        // Fills the row's nested prize grid, sized by the same filtered list that the cell
        // callbacks rebuild.
        go.transform.Find("Scroll View/Grid").GetComponent<UIWrapContentEx>().SortBasedOnScrollMovement();
        go.transform.Find("Scroll View/Grid").GetComponent<UIWrapContentEx>().onInitializeItem = ItemOnGoodsItem;
		int count = GetPrizeCount(actPropVo.PrizeList).Count; 
        go.transform.Find("Scroll View/Grid").GetComponent<UIWrapContentEx>().ResetContent(count, true);
	}

	void ItemOnGoodsItem(GameObject go, int realIndex, int rowIndex)
	{
		// Prize cell → Grid → Scroll View → row, whose name is the activity index.
		int index = Convert.ToInt32(go.transform.parent.parent.parent.name);
		ActVo actPropVo = Singleton<ActConfigTable>.instance.GetItem(
			(uint)actsubinfo[index].ID);
		
		// Rebuilt with the same filter and sort as in SetGoodsInfo, so realIndex is checked
		// against the same count.
		List<ItemBase> list = GetPrizeCount (actPropVo.PrizeList);
		if(realIndex < 0 || realIndex>= list.Count)
		{
			return;
		}
		go.name = realIndex.ToString();
		ItemSetGoodsInfo(go);
	}

	/// <summary>
	/// Keeps prizes that fit the role's gender and sorts them by ID. Example: for RoleGender 1, IDs
	/// 300 (Gender 0), 200 (Gender 2) and 100 (Gender 1) give [100, 300]. Any other RoleGender
	/// drops Gender 1 instead of Gender 2, and IDs missing from ItemReader are dropped.
	/// </summary>
	List<ItemBase> GetPrizeCount(List<ItemBase> PrizeList)
	{
		List<ItemBase> temp = new List<ItemBase> ();
		foreach (ItemBase item in PrizeList) {
			ItemData TempItem = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);
			if(TempItem == null)
			{
				continue;
			}
			if (TempItem.isChip) {
				// For a chip, the gender test uses the item the chip maps to, not the chip itself.
				if (SingletonMonoBehaviour<RoleManager>.instance.RoleGender == 1)
				{
					if(Singleton<ItemReader>.instance.GetItem(Singleton<ItemReader>.instance.GetChipToItem(TempItem.Id)).Gender!=2)
					{
						temp.Add(item);
					}
				}
				else
				{
					if(Singleton<ItemReader>.instance.GetItem(Singleton<ItemReader>.instance.GetChipToItem(TempItem.Id)).Gender!=1)
					{
						temp.Add(item);
					}
				}
			}else{
				if (SingletonMonoBehaviour<RoleManager>.instance.RoleGender == 1) {
					if(TempItem.Gender != 2)
					{
						temp.Add(item);
					}
				}else{
					if(TempItem.Gender != 1)
					{
						temp.Add(item);
					}
				}
			}
		}

		// Sorting gives the same order on every call, so a cell index means the same prize in each
		// callback.
		temp.Sort (Compare_Member);

		return temp;
	}


	/// <summary>
	/// Orders prizes by ascending nItemID.
	/// </summary>
	int Compare_Member(ItemBase a, ItemBase b)
	{
		if (a.nItemID > b.nItemID)
			return 1;
		else
			return -1;
	}

	void ItemSetGoodsInfo(GameObject go)
	{
		GameObject obj = go;
        int index = Convert.ToInt32(go.name);
		int mylayer = Convert.ToInt32 (go.transform.parent.parent.parent.name);
		ActVo actPropVo = Singleton<ActConfigTable>.instance.GetItem(
			(uint)actsubinfo[mylayer].ID);

		// Index was bounded by ItemOnGoodsItem against this same filtered list.
		List<ItemBase> PrizeList =  GetPrizeCount (actPropVo.PrizeList);

		ItemData item = Singleton<ItemReader>.instance.GetItem((uint)(PrizeList[index].nItemID));
		// These use means get an "x" before the quantity text; all others show the quantity text
		// alone.
		if(item.useMeans == GoodsUseMeans.EnmUseMeans_Count
		   || item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger
		   || item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps
		   || item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps
		   || item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
		{
			obj.transform.Find("num").GetComponent<UILabel>().text = "x" + ItemProxy.GetItemQuantityDesc(Convert.ToUInt32(PrizeList[index].nItemID),
			                                                                                             (int)PrizeList[index].nQuantity);
		}else{
			obj.transform.Find("num").GetComponent<UILabel>().text = ItemProxy.GetItemQuantityDesc(Convert.ToUInt32(PrizeList[index].nItemID),
			                                                                                       (int)PrizeList[index].nQuantity);
		}

        if(item == null)
        {
            return;
        }
        string path = StoreProxy.GetItemIconPath(item);

		// Cells are reused, so the tooltip components are added only once per icon. The box
		// collider takes the texture's width and height, and UIDragScrollView lets a drag that
		// starts on the icon still scroll the grid.
		if (obj.transform.Find ("iconsmall").gameObject.GetComponent<ItemTipsBridge> () == null) {
			obj.transform.Find ("iconsmall").gameObject.AddComponent<BoxCollider>().size= new Vector3(
				obj.transform.Find ("iconsmall").GetComponent<UITexture> ().width,
				obj.transform.Find ("iconsmall").GetComponent<UITexture> ().height, 1);
			obj.transform.Find ("iconsmall").gameObject.AddComponent<ItemTipsBridge> ().m_AvatarView = true;
			obj.transform.Find ("iconsmall").gameObject.AddComponent<UIDragScrollView> ();
			obj.transform.Find ("iconsmall").gameObject.GetComponent<ItemTipsBridge> ().m_RegardObject = obj.transform.Find ("iconsmall").gameObject;
		}
      
		// Updates the icon's stored item ID on every fill, so a reused cell reflects its current
		// prize.
		UserData.Get (obj.transform.Find ("iconsmall").gameObject.GetComponent<ItemTipsBridge> ().gameObject).obj = 
			Convert.ToUInt32 (PrizeList [index].nItemID);
		NGUIUtil.SetUITexturePath(obj.transform.Find ("iconsmall").GetComponent<UITexture>(), path);

    }
}
