/*
 * Runs the guild donation dialog. User input goes out through static events (exit, confirm,
 * per-item +/- and text input, item display), and the subscribing code pushes data back through
 * SetCur, SetBar, RefreshDonates and SetDonateItem. Rows live in a recycled wrap list.
 * OnDonateItem records which data index each reused row object now shows, in two dictionaries, and
 * raises Action_ShowDonateItem so a listener can fill the row through SetDonateItem. The main bar
 * shows today's contributed wealth plus the pending amount against the daily limit. A second bar
 * shows guild task progress when task info exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//⑦公会捐献界面
public class DonatePanel : BaseDialogPanel
{
	/// <summary>
	/// These events are static, so every DonatePanel instance shares them and they outlive any
	/// single panel.
	/// </summary>
	public static event Action Action_Exit;
	public static event Action<Boolean> Action_Conform;
	public static event Action<int, int> Action_NumberChanged;
	public static event Action<int, Vector3> Action_BegingInput;
	public static event Action<int, int> Action_ShowDonateItem;

	public GameObject GainGo;//获取途径go
	public GameObject RaffGo;
	public GameObject GetInfo;
	public UISlider bar;
	public UISlider bar2;
	public UILabel text;
	public UILabel barlbl;
	public GameObject m_top;
	public GameObject m_Exit;
	public GameObject m_Conform;
	public UILabel TaskLbl;//突击公会

	private int Curnum;
	private bool task = false;

	public UIWrapContentEx m_DonateList;
	private Dictionary<GameObject, DonateItem> m_DonateItems = new Dictionary<GameObject, DonateItem>();
	private Dictionary<int, GameObject> m_DonateItemIndexs = new Dictionary<int, GameObject>();


	#region UI
	public void InitWidgets()
	{
		UIEventListener.Get(m_Exit).onClick += (go) => {
			Action_Exit();
		};

		// Confirm passes the task-mode flag last set by RefreshDonates.
		UIEventListener.Get(m_Conform).onClick += (go) => {
			Action_Conform(task);
		};


		// Both shortcut buttons open another panel and then close this one.
		UIEventListener.Get(GainGo).onClick += (go) => {
			Singleton<MissionProxy>.instance.ShowMissionLobbyPanel();
			Close();
		};

		UIEventListener.Get(RaffGo).onClick += (go) => {
			Singleton<LuckyDrawMngProxy>.instance.ShowPanel();
			Close();
		};

		m_DonateList.onInitializeItem = OnDonateItem;
		// The summary text starts with 0 for both format arguments.
		text.text = text.text = string.Format(Singleton<StringTableReader>.instance.GetItem("Doantepanel_1"), 0, 0);
	}
	public void SetBar(int cur, int max)
	{
		// The bar fraction is taken before cur is clamped, and only the label is clamped. For
		// example, cur 120 and max 100 gives the label "100/100".
		bar.value = (float)cur / (float)max;
		if (cur > max)
		{
			cur = max;
		}

		barlbl.text = (cur + "/" + max);
		if (Singleton<GuildTaskPanelProxy>.instance.MuGuildTaskInfo != null)
		{
			// The task bar shows nTaskArgv over nStdValue. For example, 30 of 50 gives 0.6 and the
			// text "30/50", written to the child named "value".
			bar2.value = (float)Singleton<GuildTaskPanelProxy>.instance.MuGuildTaskInfo.nTaskArgv / (float)Singleton<GuildTaskPanelProxy>.instance.MuGuildTaskInfo.nStdValue;
			((UILabel)bar2.transform.Find("value").GetComponent<UILabel>()).text = Singleton<GuildTaskPanelProxy>.instance.MuGuildTaskInfo.nTaskArgv + "/" + Singleton<GuildTaskPanelProxy>.instance.MuGuildTaskInfo.nStdValue;
		}
	}

	/// <summary>
	/// Curnum is the pending donation. The display adds it to today's wealth and caps it at the
	/// daily limit, shrinking Curnum to fit. For example, wealth 80, val 30 and max 100 gives temp
	/// 100 and Curnum 20. The bar value is set before the cap.
	/// </summary>
	public void SetCur(int val)
	{
		Curnum = val;
		int max = Singleton<GuildProxy>.instance.GetTodayMaxDayLimit();

		int temp = (int)Singleton<GuildProxy>.instance.m_MemberInfo.todayWealth + Curnum;

		bar.value = (float)temp / (float)max;

		if(temp > max)
		{
			temp = max;
			Curnum = max - (int)Singleton<GuildProxy>.instance.m_MemberInfo.todayWealth;
		}
		barlbl.text = (temp + "/" + max);

		text.text = string.Format(Singleton<StringTableReader>.instance.GetItem("Doantepanel_1"), Curnum,Curnum);

		//任务
		if (Singleton<GuildTaskPanelProxy>.instance.MuGuildTaskInfo != null && Singleton<GuildProxy>.instance.taskNum!=-1)
		{
			bar2.value = (float)(Singleton<GuildTaskPanelProxy>.instance.MuGuildTaskInfo.nTaskArgv + val) / (float)Singleton<GuildTaskPanelProxy>.instance.MuGuildTaskInfo.nStdValue;
			((UILabel)bar2.transform.Find("value").GetComponent<UILabel>()).text = (Singleton<GuildTaskPanelProxy>.instance.MuGuildTaskInfo.nTaskArgv + val) + "/" + Singleton<GuildTaskPanelProxy>.instance.MuGuildTaskInfo.nStdValue;
		}
	}

	public void SetGuildSize(int iCount)
	{
		m_DonateList.ResetContent(iCount, true);
	}

	public void SetSearchID(int index, string id)
	{
		if (!m_DonateItemIndexs.ContainsKey(index))
		{
			return;
		}
	}

	/// <summary>
	/// isTask &gt; 0 swaps the donation header for the task label and sets the flag sent on
	/// confirm. GetInfo, the hint on where to obtain items, shows only when the list is empty.
	/// </summary>
	public void RefreshDonates(int iCount,int isTask,string desc)
	{
		m_DonateList.ResetContent(iCount, true);
		m_top.SetActive(isTask<=0);//显示左侧捐献
		TaskLbl.gameObject.SetActive(isTask>0);//显示右侧任务条
		TaskLbl.text = desc;

		task = isTask > 0;

		if (iCount > 0)
		{
			SetItemList(false);
		}
		else
		{
			SetItemList(true);
		}

	}

	private void SetItemList(bool isEnabel)
	{
		GetInfo.SetActive(isEnabel);
	}
	#endregion

	#region UI Donate Items
	/// <summary>
	/// Builds the widget references from fixed child names. The click lambdas look up the row's
	/// index at click time, because a recycled row's index changes.
	/// </summary>
	private void InitDonateItem(GameObject go)
	{
		DonateItem donateItem = new DonateItem();

		donateItem.name = go.transform.FindChild("name").GetComponent<UILabel>();
		donateItem.icon = go.transform.FindChild("icon").GetComponent<UITexture>();
		donateItem.totalCount = go.transform.FindChild("count").GetComponent<UILabel>();
		donateItem.donateCount = go.transform.FindChild("inputbk/count").GetComponent<UILabel>();
		donateItem.add = go.transform.FindChild("add").gameObject;
		donateItem.delete = go.transform.FindChild("delete").gameObject;
		donateItem.inputbk = go.transform.FindChild("inputbk").gameObject;

		UIEventListener.Get(donateItem.add).onClick = (go1) => {
			if (m_DonateItems.ContainsKey(go))
				Action_NumberChanged(m_DonateItems[go].index, 1);
		};

		UIEventListener.Get(donateItem.delete).onClick = (go1) => {
			if (m_DonateItems.ContainsKey(go))
				Action_NumberChanged(m_DonateItems[go].index, -1);
		};

		UIEventListener.Get(donateItem.inputbk).onClick = (go1) => {
			if (m_DonateItems.ContainsKey(go))
			{
				// The tap position is converted into this panel's local space before being passed
				// to the input listener.
				Vector3 pos = transform.InverseTransformPoint(go1.transform.position);
				Action_BegingInput(m_DonateItems[go].index, pos);
			}
		};

		m_DonateItems.Add(go, donateItem);
	}

	/// <summary>
	/// oldIndex is -1 for a newly seen row object; otherwise it is the index the object showed
	/// before being recycled, so a listener can release the old row's state.
	/// </summary>
	private void OnDonateItem(GameObject go, int realIndex, int rowIndex)
	{
		if (go == null)
		{
			return;
		}

		int oldIndex = -1;
		if (!m_DonateItems.ContainsKey(go))
		{
			InitDonateItem(go);
		}
		else
		{
			oldIndex = m_DonateItems[go].index;
		}

		// Entries for indices whose object has since been recycled stay in m_DonateItemIndexs.
		// SetDonateItem guards against them by checking item.index.
		m_DonateItemIndexs[realIndex] = go;
		m_DonateItems[go].index = realIndex;

		if (Action_ShowDonateItem != null)
			Action_ShowDonateItem(realIndex, oldIndex);
	}

	/// <summary>
	/// 设置单项捐赠项
	/// </summary>
	public void SetDonateItem(int iIndex, string name, string icon, string totalCount, string donateCount)
	{
		// Writes only when the index maps to an object that still shows that index, so late data
		// for a row scrolled out of view is dropped.
		if (!m_DonateItemIndexs.ContainsKey(iIndex))
		{
			return;
		}


		if (!m_DonateItems.ContainsKey(m_DonateItemIndexs[iIndex]))
		{
			return;
		}

		DonateItem item = m_DonateItems[m_DonateItemIndexs[iIndex]];
		if (item.index != iIndex)
		{
			return;
		}
		item.name.text = name;
		NGUIUtil.SetUITexturePath(item.icon, icon);
		item.totalCount.text = totalCount;
		item.donateCount.text = donateCount;
	}

	private class DonateItem
	{
		public UILabel name;
		public UITexture icon;
		public UILabel totalCount;
		public UILabel donateCount;
		public GameObject add;
		public GameObject delete;
		public GameObject inputbk;

		public int index;
	}
	#endregion

	protected override void Awake()
	{
		base.Awake();

		InitWidgets();
	}

	/// <summary>
	/// Every time the panel is enabled, the pending amount resets to zero and the text is
	/// reformatted from the "Dona_1" entry.
	/// </summary>
	protected override void OnEnable()
	{
		base.OnEnable();
		Curnum=0;
		text.text = string.Format(Singleton<StringTableReader>.instance.GetItem("Dona_1"), Curnum, Curnum);
	}

	void Start()
	{
	}

	void Update()
	{
	}
}
