/*
 * Date picker built from three UIWrapContentEx columns for year, month and day, bounded by the
 * minDate and maxDate in the given data. years lists every year from min to max. months and days
 * are rebuilt for the centred year and month, and are cut at the min and max dates when the
 * centred year or month is a boundary. dataChange centres the columns on the selected date.
 * Centring a year re-lists the months and then the days, and centring a month re-lists the days,
 * keeping the previous value when it is still in range. ConfirmClick builds a DateTime from the
 * three centred values and hands it to the callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SelectDatePanel : BaseDialogPanel
{
	public UIWrapContentEx yearWrap;

	public UIWrapContentEx monthWrap;

	public UIWrapContentEx dayWrap;

	public Color defaultColor;

	public Color SelectedColor;

	private bool dataChanged = true;

	/// <summary>
	/// Each of the three arrays holds the values on show in ascending order, and the matching
	/// wrap's CenterIndex indexes into it.
	/// </summary>
	private int[] years = new int[0];

	private int[] months = new int[0];

	private int[] days = new int[0];

	private MessageBoxManager.SelectDateData mData = new MessageBoxManager.SelectDateData();

	/// <summary>
	/// Set only by ConfirmClick, just before the callback.
	/// </summary>
	private DateTime selectedDate = default(DateTime);

	private MessageBoxManager.SelectDateData Data
	{
		get
		{
			return this.mData;
		}
		set
		{
			this.mData = value;
			// Setting Data rebuilds years at once; the wraps are centred on the selected date on
			// the next Update.
			this.parseYears();
			this.dataChanged = true;
		}
	}

	private void InitData(UIData<MessageBoxManager.SelectDateData> data)
	{
		this.Data = data.data;
	}

	protected override void Awake()
	{
		base.Awake();
		this.yearWrap.onInitializeItem += new UIWrapContentEx.OnInitializeItem(this.YearWrapInitHandler);
		this.monthWrap.onInitializeItem += new UIWrapContentEx.OnInitializeItem(this.MonthWrapInitHandler);
		this.dayWrap.onInitializeItem += new UIWrapContentEx.OnInitializeItem(this.DayWrapInitHandler);
		this.yearWrap.onChildCenter += new UIWrapContentEx.OnChildCenter(this.YearSelectedActionHandler);
		this.monthWrap.onChildCenter += new UIWrapContentEx.OnChildCenter(this.MonthSelectedActionHandler);
		this.dayWrap.onChildCenter += new UIWrapContentEx.OnChildCenter(this.DaySelectedActionHandler);
		// Runs with the default SelectDateData so that the arrays are filled before any Data
		// arrives.
		this.parseYears();
	}

	private void OnCenterHandler()
	{
		if (UIWrapCenterOnChild.current.mNowCenterObject != null)
		{
			UILabel componentInChildrenByName = GameUtils.GetComponentInChildrenByName<UILabel>(UIWrapCenterOnChild.current.mNowCenterObject, "label");
			componentInChildrenByName.color = this.SelectedColor;
		}
	}

	private void OnCenterRemoveHandler()
	{
		if (UIWrapCenterOnChild.current.mNowCenterObject != null)
		{
			UILabel componentInChildrenByName = GameUtils.GetComponentInChildrenByName<UILabel>(UIWrapCenterOnChild.current.mNowCenterObject, "label");
			componentInChildrenByName.color = this.defaultColor;
		}
	}

	private void parseYears()
	{
		List<int> list = new List<int>();
		// The range is inclusive: a min year Y and a max year Y + 2 give three years.
		for (int i = this.mData.minDate.Year; i <= this.mData.maxDate.Year; i++)
		{
			list.Add(i);
		}
		this.years = list.ToArray();
		// The year column is reset to the new count before months and days are parsed, because
		// both read yearWrap.CenterIndex.
		this.yearWrap.ResetContent(this.years.Length, true);
		this.ParseMonths();
		this.ParseDays();
	}

	private void ParseMonths()
	{
		// A CenterIndex of -1 falls back to the first year.
		int num = (this.yearWrap.CenterIndex != -1) ? this.yearWrap.CenterIndex : 0;
		int num2 = this.years[num];
		List<int> list = new List<int>();
		// The max year is checked first; when min and max share a year the month list runs from the
		// min month to the max month.
		if (num2 == this.mData.maxDate.Year)
		{
			// Worked example: min month 3 and max month 8 in the same year give months 3..8. A max
			// year that is not also the min year gives 1..max month.
			for (int i = (num2 == this.mData.minDate.Year) ? (this.mData.minDate.Month - 1) : 0; i < this.mData.maxDate.Month; i++)
			{
				list.Add(i + 1);
			}
		}
		else if (num2 == this.mData.minDate.Year)
		{
			// In a min year that is not also the max year, the months run from the min month to
			// 12.
			for (int i = this.mData.minDate.Month - 1; i < 12; i++)
			{
				list.Add(i + 1);
			}
		}
		else
		{
			for (int i = 0; i < 12; i++)
			{
				list.Add(i + 1);
			}
		}
		this.months = list.ToArray();
	}

	private void CheckMonth()
	{
		int centerIndex = this.monthWrap.CenterIndex;
		if (this.months.Length > centerIndex)
		{
			this.monthWrap.CenterIndex = this.months.Length - 1;
		}
	}

	private void ParseDays()
	{
		List<int> list = new List<int>();
		int num = (this.yearWrap.CenterIndex != -1) ? this.yearWrap.CenterIndex : 0;
		int num2 = (this.monthWrap.CenterIndex != -1) ? this.monthWrap.CenterIndex : 0;
		int year = this.years[num];
		int month = this.months[num2];
		// DaysInMonth gives the full length of the month, for example 29 for February in a leap
		// year.
		int num3 = DateTime.DaysInMonth(year, month);
		// Same precedence as months: in a single-month range the days run from the min day to the max day.
		if (year == this.mData.maxDate.Year && month == this.mData.maxDate.Month)
		{
			for (int i = (year == this.mData.minDate.Year && month == this.mData.minDate.Month) ? (this.mData.minDate.Day - 1) : 0; i < this.mData.maxDate.Day; i++)
			{
				list.Add(i + 1);
			}
		}
		else if (year == this.mData.minDate.Year && month == this.mData.minDate.Month)
		{
			// In the min month alone, the days run from the min day to the end of the month.
			for (int i = this.mData.minDate.Day - 1; i < num3; i++)
			{
				list.Add(i + 1);
			}
		}
		else
		{
			for (int i = 0; i < num3; i++)
			{
				list.Add(i + 1);
			}
		}
		this.days = list.ToArray();
	}

	private void CheckDays()
	{
		int centerIndex = this.dayWrap.CenterIndex;
		if (this.days.Length > centerIndex)
		{
			this.dayWrap.CenterIndex = this.days.Length - 1;
		}
	}

	/// <summary>
	/// Years are centred first, then the months and days are listed for the centred year and month
	/// before the selected month and day are looked up in them.
	/// </summary>
	private void dataChange()
	{
		int num3 = Array.IndexOf<int>(this.years, this.mData.selected.Year);
		if (num3 != -1)
		{
			this.yearWrap.CenterIndex = num3;
		}
		else
		{
			this.yearWrap.CenterIndex = 0;
		}
		this.ParseMonths();
		// The month column is reset to the new count before its centre is set, so the index lands
		// in range.
		this.monthWrap.ResetContent(this.months.Length, true);
		int num2 = Array.IndexOf<int>(this.months, this.mData.selected.Month);
		if (num2 != -1)
		{
			this.monthWrap.CenterIndex = num2;
		}
		else
		{
			this.monthWrap.CenterIndex = 0;
		}
		this.ParseDays();
		this.dayWrap.ResetContent(this.days.Length, true);
		// A selected day that is not in the list, such as one outside the min or max bound,
		// centres the first day.
		int num = Array.IndexOf<int>(this.days, this.mData.selected.Day);
		if (num != -1)
		{
			this.dayWrap.CenterIndex = num;
		}
		else
		{
			this.dayWrap.CenterIndex = 0;
		}
	}

	public void ConfirmClick()
	{
		if (this.mData != null)
		{
			// Each CenterIndex is used as an index into its array, so all three must be valid
			// here.
			this.selectedDate = new DateTime(this.years[this.yearWrap.CenterIndex], this.months[this.monthWrap.CenterIndex], this.days[this.dayWrap.CenterIndex]);
			if (this.mData.callBack != null)
			{
				this.mData.callBack(this.selectedDate);
			}
		}
		this.Close();
	}

	private void Start()
	{
	}

	private void DragWrapSelectedRenderActinoHandler(GameObject go, bool selected)
	{
		UILabel componentInChildrenByName = GameUtils.GetComponentInChildrenByName<UILabel>(go, "label");
		componentInChildrenByName.color = ((!selected) ? this.defaultColor : this.SelectedColor);
	}

	private void YearWrapInitHandler(GameObject go, int realIndex, int rowIndex)
	{
		UILabel componentInChildrenByName = GameUtils.GetComponentInChildrenByName<UILabel>(go, "label");
		if (realIndex >= 0 && realIndex < this.years.Length)
		{
			componentInChildrenByName.text = this.years[realIndex].ToString() + "年";
			Utility.Show(go, true);
		}
		else
		{
			Utility.Hide(go);
		}
		// The centred item gets SelectedColor and every other item defaultColor; this runs on each
		// render, so the colours follow the centre.
		if (this.yearWrap.CenterIndex == realIndex)
		{
			componentInChildrenByName.color = this.SelectedColor;
		}
		else
		{
			componentInChildrenByName.color = this.defaultColor;
		}
	}

	private void MonthWrapInitHandler(GameObject go, int realIndex, int wrapIndex)
	{
		UILabel componentInChildrenByName = GameUtils.GetComponentInChildrenByName<UILabel>(go, "label");
		if (realIndex >= 0 && realIndex < this.months.Length)
		{
			componentInChildrenByName.text = this.months[realIndex] + "月";
			Utility.Show(go, true);
		}
		else
		{
			Utility.Hide(go);
		}
		if (this.monthWrap.CenterIndex == realIndex)
		{
			componentInChildrenByName.color = this.SelectedColor;
		}
		else
		{
			componentInChildrenByName.color = this.defaultColor;
		}
	}

	private void DayWrapInitHandler(GameObject go, int realIndex, int wrapIndex)
	{
		UILabel componentInChildrenByName = GameUtils.GetComponentInChildrenByName<UILabel>(go, "label");
		if (realIndex >= 0 && realIndex < this.days.Length)
		{
			componentInChildrenByName.text = this.days[realIndex].ToString() + "日";
			Utility.Show(go, true);
		}
		else
		{
			Utility.Hide(go);
		}
		if (this.dayWrap.CenterIndex == realIndex)
		{
			componentInChildrenByName.color = this.SelectedColor;
		}
		else
		{
			componentInChildrenByName.color = this.defaultColor;
		}
	}

	private void YearSelectedActionHandler(int index)
	{
		// Re-rendering the year column with reset false refreshes its colours for the new centre.
		this.yearWrap.ResetContent(this.years.Length, false);
		if (this.monthWrap.CenterIndex != -1)
		{
			// num is the month shown before the change. After re-listing, a month below the new
			// range moves to the first month, one above it moves to the last, and one still inside
			// keeps its value; for example, month 11 in a year ending at month 8 moves to 8.
			int num = this.months[this.monthWrap.CenterIndex];
			this.ParseMonths();
			if (num < this.months[0])
			{
				this.monthWrap.ResetContent(this.months.Length, true);
				this.monthWrap.MoveToCenter(0, true);
			}
			else if (num > this.months[this.months.Length - 1])
			{
				this.monthWrap.ResetContent(this.months.Length, true);
				this.monthWrap.MoveToCenter(this.months.Length - 1, true);
			}
			else
			{
				this.monthWrap.ResetContent(this.months.Length, true);
				this.monthWrap.CenterIndex = Array.IndexOf<int>(this.months, num);
			}
			// Days depend on the month, so the month handler is run directly to re-list them.
			this.MonthSelectedActionHandler(this.monthWrap.CenterIndex);
		}
	}

	private void MonthSelectedActionHandler(int index)
	{
		this.monthWrap.ResetContent(this.months.Length, false);
		if (this.dayWrap.CenterIndex != -1)
		{
			// Days are clamped the same way: day 31 moving into a 30-day month centres day 30.
			int num = this.days[this.dayWrap.CenterIndex];
			this.ParseDays();
			if (num < this.days[0])
			{
				this.dayWrap.ResetContent(this.days.Length, true);
				this.dayWrap.CenterIndex = 0;
			}
			else if (num > this.days[this.days.Length - 1])
			{
				this.dayWrap.ResetContent(this.days.Length, true);
				this.dayWrap.CenterIndex = this.days.Length - 1;
			}
			else
			{
				this.dayWrap.ResetContent(this.days.Length, true);
				this.dayWrap.CenterIndex = Array.IndexOf<int>(this.days, num);
			}
		}
	}

	private void DaySelectedActionHandler(int index)
	{
		// Re-rendering with reset false only refreshes the label colours for the new centre.
		this.dayWrap.ResetContent(this.days.Length, false);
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
