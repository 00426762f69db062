/*
 * Lets the player pick a city on two linked wheels. The province wheel is filled in Awake from the
 * address table, and the city wheel is refilled from whichever province is centred. InitData
 * stores the data and raises a flag, and the next Update centres both wheels on the selected city.
 * The flag starts true, so this also runs with the default data. Confirm passes the centred city's
 * id to the callback when there is one, and closes either way.
 */
using System;
using UnityEngine;

/// <summary>
/// Province and city wheels over the address table, opened on the city in its data; confirm hands
/// the centred city's id to the callback.
/// </summary>
public class SelectAddressPanel : BaseDialogPanel
{
	public UIWrapContentEx provinceWrap;

	public UIWrapContentEx regionWrap;

	public Color defaultColor;

	public Color SelectedColor;

	/// <summary>
	/// Starts true so the first Update positions the wheels even if InitData is never called.
	/// </summary>
	private bool dataChanged = true;

	private AddressReader.TProvince[] provinces = new AddressReader.TProvince[0];

	private AddressReader.TRegion[] regions = new AddressReader.TRegion[0];

	private MessageBoxManager.SelectAddressData mData = new MessageBoxManager.SelectAddressData();

	private void InitData(UIData<MessageBoxManager.SelectAddressData> data)
	{
		this.mData = data.data;
		this.dataChanged = true;
	}

	protected override void Awake()
	{
		base.Awake();
		this.provinceWrap.onInitializeItem += this.ProvinceWrapInitHandler;
		this.regionWrap.onInitializeItem += this.RegionWrapInitHandler;
		this.provinceWrap.onChildCenter += this.ProvinceSelectedActionHandler;
		this.regionWrap.onChildCenter += this.RegionSelectedActionHandler;
		this.provinces = Singleton<AddressReader>.instance.AllProvince;
		this.provinceWrap.ResetContent(this.provinces.Length, true);
	}

	/// <summary>
	/// Centres the province of the selected city, then the city; an unknown city centres the first
	/// of each.
	/// </summary>
	private void dataChange()
	{
		AddressReader.TRegion region = Singleton<AddressReader>.instance.GetRegio(this.mData.selected);
		// An unknown city gives province 0. A known city whose province is not listed gives -1,
		// which the next line clamps to 0.
		int province = (region == null) ? 0 : Array.FindIndex<AddressReader.TProvince>(this.provinces, p => p.id == region.ProvinceId);
		this.provinceWrap.MoveToCenter(Mathf.Max(province, 0), false);
		// The city is looked up in the current city list; if it is not found, IndexOf gives -1 and
		// the wheel goes to the first row.
		this.regionWrap.MoveToCenter(Mathf.Max(Array.IndexOf<AddressReader.TRegion>(this.regions, region), 0), false);
	}

	public void ConfirmClick()
	{
		int index = this.regionWrap.CenterIndex;
		// An empty city wheel, or a centre index outside the list, closes the panel without
		// calling back.
		if (this.mData.callBack != null && index >= 0 && index < this.regions.Length)
		{
			this.mData.callBack(this.regions[index].id);
		}
		this.Close();
	}

	private void ProvinceWrapInitHandler(GameObject go, int realIndex, int rowIndex)
	{
		this.ShowItem(go, this.provinces[realIndex].Name, this.provinceWrap.CenterIndex == realIndex);
	}

	private void RegionWrapInitHandler(GameObject go, int realIndex, int rowIndex)
	{
		this.ShowItem(go, this.regions[realIndex].Name, this.regionWrap.CenterIndex == realIndex);
	}

	private void ShowItem(GameObject go, string name, bool selected)
	{
		UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(go, "label");
		label.text = name;
		// Only the centred row gets SelectedColor, so a wheel must be redrawn after its centre
		// changes for the colours to follow.
		label.color = selected ? this.SelectedColor : this.defaultColor;
	}

	/// <summary>
	/// A new province lists its cities and centres the first.
	/// </summary>
	private void ProvinceSelectedActionHandler(int index)
	{
		// Redraws without moving the wheel, so only the label colours change to mark the new
		// centre.
		this.provinceWrap.ResetContent(this.provinces.Length, false);
		this.regions = this.provinces[index].Regions;
		this.regionWrap.ResetContent(this.regions.Length, true);
		this.regionWrap.MoveToCenter(0, false);
	}

	private void RegionSelectedActionHandler(int index)
	{
		this.regionWrap.ResetContent(this.regions.Length, false);
	}

	private void Update()
	{
		if (this.dataChanged)
		{
			// Cleared before dataChange, so the wheels are positioned once per InitData rather
			// than every frame.
			this.dataChanged = false;
			this.dataChange();
		}
	}
}
