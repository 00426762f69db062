/*
 * Single-choice picker over a list of strings shown in a centring UIWrapContent. Setting Data
 * copies its Content into items and raises dataChanged. Start, and each later Update that finds
 * the flag set, runs dataChange, which sets the wrap range to the items and centres the entry
 * equal to selected, or else the first entry. Centre events recolour the centred label, and
 * ConfirmClick passes the centred string to the callback before closing.
 */
using System;
using UnityEngine;

public class SelectBoxPanel : BaseDialogPanel
{
	private bool dataChanged;

	public UIWrapContent wrap;

	public Color defaultColor;

	public Color SelectedColor;

	private UIWrapCenterOnChild dragWrap;

	/// <summary>
	/// Default entries shown until Data is set.
	/// </summary>
	private string[] items = new string[]
	{
		"1",
		"2",
		"3",
		"4",
		"5"
	};

	private MessageBoxManager.SelectBoxData mData = new MessageBoxManager.SelectBoxData();

	private MessageBoxManager.SelectBoxData Data
	{
		get
		{
			return this.mData;
		}
		set
		{
			this.mData = value;
			this.items = this.mData.Content;
			this.dataChanged = true;
		}
	}

	private void InitData(UIData<MessageBoxManager.SelectBoxData> data)
	{
		this.Data = data.data;
	}

	public void SetSelectedAddress(string address)
	{
	}

	private void dataChange()
	{
		this.wrap.minIndex = 0;
		// Indices 0..Length-1 cover every item; for example, 5 items give maxIndex 4.
		this.wrap.maxIndex = this.items.Length - 1;
		int num = Array.IndexOf<string>(this.items, this.mData.selected);
		// IndexOf returns -1 when selected is not among the items, and the first item is centred
		// then.
		if (num != -1)
		{
			this.dragWrap.SelectIndex = num;
		}
		else
		{
			this.dragWrap.SelectIndex = 0;
		}
	}

	public void ConfirmClick()
	{
		if (this.mData != null && this.mData.callBack != null)
		{
			// SelectIndex is used as an index into items here, so it must lie within
			// 0..items.Length-1.
			this.mData.callBack(this.items[this.dragWrap.SelectIndex]);
		}
		this.Close();
	}

	protected override void Awake()
	{
		base.Awake();
		this.dragWrap = this.wrap.GetComponent<UIWrapCenterOnChild>();
		this.wrap.onInitializeItem += new UIWrapContent.OnInitializeItem(this.WrapInitHandler);
		EventDelegate.Add(this.dragWrap.OnChange, new EventDelegate.Callback(this.DragWrapActionHandler));
		EventDelegate.Add(this.dragWrap.OnCenter, new EventDelegate.Callback(this.OnCenterHandler));
		EventDelegate.Add(this.dragWrap.OnCenterRemove, new EventDelegate.Callback(this.OnCenterRemoveHandler));
	}

	private void Start()
	{
		this.dataChange();
	}

	private void OnCenterHandler()
	{
		if (this.dragWrap.mNowCenterObject != null)
		{
			UILabel componentInChildrenByName = GameUtils.GetComponentInChildrenByName<UILabel>(this.dragWrap.mNowCenterObject, "label");
			componentInChildrenByName.color = this.SelectedColor;
		}
	}

	private void OnCenterRemoveHandler()
	{
		if (this.dragWrap.mNowCenterObject != null)
		{
			UILabel componentInChildrenByName = GameUtils.GetComponentInChildrenByName<UILabel>(this.dragWrap.mNowCenterObject, "label");
			componentInChildrenByName.color = this.defaultColor;
		}
	}

	private void DragWrapActionHandler()
	{
	}

	private void WrapInitHandler(GameObject go, int wrapIndex, int realIndex)
	{
		UILabel componentInChildrenByName = GameUtils.GetComponentInChildrenByName<UILabel>(go, "label");
		// Items with a negative realIndex are hidden; any other item shows the string at that
		// index.
		if (realIndex >= 0)
		{
			componentInChildrenByName.text = this.items[realIndex];
			Utility.Show(go, true);
		}
		else
		{
			Utility.Hide(go);
		}
	}

	private void Update()
	{
		if (this.dataChanged)
		{
			this.dataChanged = false;
			this.dataChange();
		}
	}
}
