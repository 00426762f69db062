/*
 * Lets the user pick items and counts from a given list of item ids, then returns a map from item
 * id to count. InitData stores the ids, the callback and the labels. Start builds `datas` through
 * UpdateItemDatas and fills the list, and rows are drawn through OnRenderItemHandler. The add and
 * delete buttons and the number pad change SelectCount, then redraw the rows without resetting the
 * list. An item change reported by ItemProxy rebuilds `datas` but keeps counts already chosen. A
 * click on OK runs ComfirmHandler, which was added in Awake, and then Close, which was added in
 * Start.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 选择物品，主要用于赠送好友物品
/// </summary>
public class SelectItemsPanel : BaseDialogPanel {
	
	public class UIData
	{
		/// <summary>
		/// 能选择的物品Id
		/// </summary>
		public uint[] itemIdList;
		public Action<Dictionary<uint,int>> SelectCallBack;
		public string title;
		public string oklabel;
	}
	
	/// <summary>
	/// One row's state. totalCount is the owned count read at the last rebuild. The handlers keep
	/// SelectCount between 0 and that total.
	/// </summary>
	public class SelectItemData
	{
		public uint ItemId;
		public int SelectCount;
		public int totalCount;
	}
	

    public UIWrapContentEx m_DonateList;
	public UIButton OKBtn;
	public List<SelectItemData> datas = new List<SelectItemData>();
	
	/// <summary>
	/// Starts as an empty array, so UpdateItemDatas still works if InitData has not run.
	/// </summary>
	private uint[] itemIdList = new uint[0];
	private Action<Dictionary<uint,int>> SelectCallBack;
	private bool firstSetItem = true;
	
	/// <summary>
	/// The nested UIData class hides the outer generic UIData type, so `global::` is needed to name
	/// the outer one.
	/// </summary>
	private void InitData(global::UIData<UIData> data)
	{
		this.SelectCallBack = data.data.SelectCallBack;
		this.itemIdList = data.data.itemIdList;
		var title = gameObject.GetComponentInChildrenByName<UILabel>("Title");
		if(data.data.title != null){
			title.text = data.data.title;
		} else {
			title.text = Singleton<StringTableReader>.instance.GetItem("send");
		}
		if(data.data.oklabel != null){
			var label = OKBtn.GetComponentInChildrenByName<UILabel>("label");
			label.text = data.data.oklabel;
		}
	}

	/// <summary>
	/// Rebuilds datas from itemIdList while keeping earlier choices by item id. New items start at
	/// a count of 1, or 0 when none are owned, and owned totals are reread. Ids unknown to ItemReader are dropped.
	/// </summary>
	private void UpdateItemDatas()
	{
		// Keeps the existing entries keyed by item id, so a rebuild reuses the same objects and
		// the counts chosen so far.
		Dictionary<uint,SelectItemData> userSelects = new Dictionary<uint,SelectItemData>();
		foreach(SelectItemData selectData in datas)
		{
			userSelects.TryAddValue(selectData.ItemId,selectData);
		}
		
		datas.Clear();
		foreach(uint itemId in itemIdList)
		{
			ItemData itemData = Singleton<ItemReader>.instance.GetItem(itemId);
			if(itemData != null)
			{
				SelectItemData selectData;
				if(userSelects.ContainsKey(itemId))
				{
					selectData = userSelects[itemId];
				}
				else
				{
					selectData = new SelectItemData();
					// The starting count of 1 is capped by the owned total, so it is never above
					// totalCount.
					selectData.SelectCount = Math.Min(1, Singleton<ItemProxy>.instance.GetItemCountByItemID((int)itemId));
				}
				selectData.ItemId = itemId;
				selectData.totalCount = Singleton<ItemProxy>.instance.GetItemCountByItemID((int)itemId);
				datas.Add(selectData);
			}
		}
		firstSetItem = false;
	}
	
	
	/// <summary>
	/// Returns only counts above 0; for example, {101:2, 102:0} sends {101:2}. The callback runs
	/// only when at least one item is chosen, and it is cleared so it fires once. The panel closes
	/// either way.
	/// </summary>
	public void ComfirmHandler()
	{
		Dictionary<uint,int> results = new Dictionary<uint, int>();
		foreach(SelectItemData data in datas)
		{
			if(data.SelectCount > 0)
			{
				results.Add(data.ItemId,data.SelectCount);
			}
		}
		if(results.Count > 0 && SelectCallBack != null)
		{
			SelectCallBack(results);
			SelectCallBack = null;
		}
		Close();
	}
	
	/// <summary>
	/// Registers ComfirmHandler before Start adds Close to the same onClick, so a click runs
	/// ComfirmHandler first.
	/// </summary>
	protected override void Awake ()
	{
		base.Awake ();
	    m_DonateList.SortBasedOnScrollMovement();
	    m_DonateList.onInitializeItem = OnRenderItemHandler;
		Singleton<ItemProxy>.instance.ItemChangeHandler += ItemChangeHandler;
		EventDelegate.Add(OKBtn.onClick,ComfirmHandler);
	}
	
	/// <summary>
	/// Rebuilds the rows with fresh owned counts and redraws them without resetting the scroll.
	/// </summary>
	private void ItemChangeHandler()
	{
		UpdateItemDatas();
		UpdataList(false);
	}
	
	private void OnDestroy()
	{
		Singleton<ItemProxy>.instance.ItemChangeHandler -= ItemChangeHandler;
	}
	
	// Use this for initialization
	void Start () {
		UpdateItemDatas();
		EventDelegate.Add(OKBtn.onClick,Close);
		UpdataList(true);
	}
	
	/// <summary>
	/// Start passes true. Every later change passes false and only redraws at the current scroll
	/// position.
	/// </summary>
	private void UpdataList(bool reset)
	{
		m_DonateList.ResetContent(datas.Count, reset);
	}
	
	private void OnRenderItemHandler(GameObject go, int realIndex, int rowIndex)
	{
		if(go == null)
		{
			return;
		}
		
		if (realIndex < 0 || realIndex >= datas.Count) {
            return;
		}
		
		SelectItemData data = datas[realIndex];
		ItemData itemData = Singleton<ItemReader>.instance.GetItem(data.ItemId);
		// Every entry in `datas` passed the ItemReader lookup in UpdateItemDatas, so itemData is
		// found here.
		string iconAsset = StoreProxy.GetItemIconPath(itemData);
		UITexture iconTex = go.GetComponentInChildrenByName<UITexture>("icon");
		NGUIUtil.SetUITexturePath(iconTex,iconAsset);
		ItemTipsBridge.Get(iconTex.gameObject);
		UserData.Get(iconTex.gameObject).obj = itemData.Id;
		
		UILabel nameLabel = go.GetComponentInChildrenByName<UILabel>("nameLabel");
		nameLabel.text = itemData.Name;
		
		UILabel totalCount = go.GetComponentInChildrenByName<UILabel>("totalCount");
		totalCount.text = data.totalCount.ToString();
		
		UIButton addBtn = go.GetComponentInChildrenByName<UIButton>("addBtn");
		UIEventListener.Get(addBtn.gameObject).onClick = AddItemClickhandler;
		UserData.Get(addBtn.gameObject).obj = data;
		UIGrayWidget.Get(addBtn.gameObject).Gray = false;
		
		
		// The delete button is always wired to its handler, but it is grayed when the count is 0.
		// DeleteItemClickhandler then does nothing.
		UIButton deleteBtn = go.GetComponentInChildrenByName<UIButton>("deleteBtn");
		if(data.SelectCount <= 0)
		{
			UserData.Get(deleteBtn.gameObject).obj = data;
			UIEventListener.Get(deleteBtn.gameObject).onClick = DeleteItemClickhandler;
			UIGrayWidget.Get(deleteBtn.gameObject).Gray = true;
		}
		else
		{
			UserData.Get(deleteBtn.gameObject).obj = data;
			UIEventListener.Get(deleteBtn.gameObject).onClick = DeleteItemClickhandler;
			UIGrayWidget.Get(deleteBtn.gameObject).Gray = false;
		}
		
		GameObject inputBk = GameUtils.FindGameObjectInChildrenByName(go, "inputbk");
		UILabel selectCount = go.GetComponentInChildrenByName<UILabel>("selectCount");
		selectCount.text = data.SelectCount.ToString();
		UserData.Get(inputBk.gameObject).obj = data;
		UIEventListener.Get(inputBk).onClick = ShowNumPad;
	}

	/// <summary>
	/// Opens the number board at the tapped field's position in this panel's local space. Text that
	/// fails to parse becomes 0. For example, with totalCount 4, typing 9 stores 4 and shows the
	/// not-enough-items message. The label first shows the raw number, and UpdataList then redraws
	/// it with the stored count.
	/// </summary>
	private void ShowNumPad(GameObject go)
	{
		Vector3 pos = transform.InverseTransformPoint(go.transform.position);
		Singleton<NumberBoardProxy>.instance.BeginNumber(3, string.Empty, pos, new Vector3(30f, 30f,0f), (string countStr) =>{
			int num = 0;
			int.TryParse(countStr, out num);
			UILabel selectCount = go.GetComponentInChildrenByName<UILabel>("selectCount");
			selectCount.text = num.ToString();
			SelectItemData data = (SelectItemData)UserData.Get(go).obj;
			if( data.SelectCount != num) {
				if (num < 0) {
					num = 0;
				}
				if (num > data.totalCount) {
					num = data.totalCount;
					Singleton<MessageBoxManager>.instance.ShowMessage("个数不足,请先购买~");
				}
				data.SelectCount = num;
		        UpdataList(false);
			}
		},null);
	}
	
	/// <summary>
	/// Reads the row's data from the input that raised the change event and clamps the typed count
	/// to between 0 and totalCount.
	/// </summary>
	private void OnTextInputChangeHandler()
	{
		int count = 0;
		int.TryParse (UIInput.current.value,out count);
		SelectItemData data = (SelectItemData)UserData.Get(UIInput.current.gameObject).obj;
		if(data.SelectCount != count)
		{
			if(count < 0) {
				count = 0;
			}
			if(count > data.totalCount) {
				count = data.totalCount;
			}
			data.SelectCount = count;
			UpdataList(false);
		}
	}
	
	/// <summary>
	/// Once the count reaches the owned total, the button opens the buy panel instead of adding one
	/// more.
	/// </summary>
	private void AddItemClickhandler(UnityEngine.GameObject go)
	{
		SelectItemData data = (SelectItemData)UserData.Get(go).obj;
		if(data.SelectCount >= data.totalCount)
		{
			Singleton<ItemTipsProxy>.instance.ItemBuyItemPanel(data.ItemId);
		}
		else
		{
			data.SelectCount ++;
			UpdataList(false);
		}
	}
	
	/// <summary>
	/// Lowers the count by one but never below 0.
	/// </summary>
	private void DeleteItemClickhandler(UnityEngine.GameObject go)
	{
		SelectItemData data = (SelectItemData)UserData.Get(go).obj;
		if(data.SelectCount > 0)
		{
			data.SelectCount --;
			UpdataList(false);
		}
	}
}
