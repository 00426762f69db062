/*
 * Shows the player's guild roster in a recycled scroll list with sort headers, member selection
 * and guild actions such as leave, disband and group message. Rows are bound in OnMemberItem,
 * which reports new and previous indices through Action_ShowMemberItem so a listener can call
 * SetMemberItem. Selection is kept as a data index, not a row, so the highlight follows the member
 * as pooled rows are reused. OnEnable and Update keep the disband button's visibility and label in
 * step with the player's post and the guild state.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GuildMemberList : BaseDialogPanel
{
    // all-titles
    public GameObject						m_Leave;
    public GameObject						m_Disband;
    public GameObject						m_Lobby;
    public GameObject						m_PanelDesc;
    public GameObject						m_GroupMsg;
     public GameObject[]						m_Titles;
     public GameObject						m_SortTag;
     public UIWrapContentEx					m_MemberList;
     public Camera							m_Camera;

    // member item
    private class MemberItem
    {
        public UISprite						rootBG;
        public UILabel						id;
        public UILabel						level;
        public UILabel						profession;
        public UILabel						week;
        public UILabel						now;
        public UILabel						history;
        public UILabel						time;
        public UILabel						offline;
        public int							index;
        /// <summary>
        /// Sprite the row had when first cached; it is restored when the row loses the highlight.
        /// </summary>
        public string						orignalBG;
    }
    /// <summary>
    /// Data index of the highlighted member, or -1 for none; cleared whenever the list is reset.
    /// </summary>
    private int								m_SelectedIndex = -1;
    private Dictionary<GameObject, MemberItem>	m_MemberItems = new Dictionary<GameObject, MemberItem>();
    private Dictionary<int, GameObject>			m_MemberItemIndexs = new Dictionary<int, GameObject>();
    public static event Action					Action_Leave;
    public static event Action					Action_Disband;
    public static event Action					Action_Lobby;
    public static event Action					Action_PanelDesc;
    public static event Action					Action_GroupMsg;
    public static event Action<MemberSortType>	Action_SortTitle;
    public static event Action<int, int>			Action_ShowMemberItem;
    public static event Action<int, Vector3>		Action_SelectMember;

    public void InitWidgets()
    {
        // events
        UIEventListener.Get(m_Leave).onClick += (GameObject go) =>
        {
            Action_Leave();
        };
        UIEventListener.Get(m_Disband).onClick += (GameObject go) =>
        {
            Action_Disband();
        };
        UIEventListener.Get(m_Lobby).onClick += (GameObject go) =>
        {
            Action_Lobby();
        };
        UIEventListener.Get(m_PanelDesc).onClick += (GameObject go) =>
        {
            Action_PanelDesc();
        };

        UIEventListener.Get(m_GroupMsg).onClick += (GameObject go) =>
        {
            // The message is sent only while at least one of this item is held; with none, the
            // purchase panel for the same item ID opens instead.
            if (Singleton<ItemProxy>.instance.GetItemCountByItemID(1748) > 0)
            {
                Action_GroupMsg();
            }
            else
            {
                ItemTipsProxy.instance.ItemBuyItemPanel(1748);
            }
        };

        for ( int i = 0; i < m_Titles.Length; ++i)
        {
            // Each title stores its sort type in UserData, and the shared handler reads it from
            // the clicked object, since a closure over i would see only its final value.
            UserData.Get(m_Titles[i]).obj = (MemberSortType)i;
            UIEventListener.Get(m_Titles[i]).onClick += (GameObject go) =>
            {
                Action_SortTitle((MemberSortType)((int)UserData.Get(go).obj));
            };
        }
        m_MemberList.onInitializeItem = OnMemberItem;
     }

    #region Member
    public void SetSortTagSnap(MemberSortType eType, bool bAscending)
    {
        int idx = (int)eType;
        if (idx < 0 || idx >= m_Titles.Length)
            return;

        UILabel titleLabel = m_Titles[idx].GetComponent<UILabel>();
        m_SortTag.transform.localPosition = new Vector3(titleLabel.transform.localPosition.x + titleLabel.width / 2 + 5, titleLabel.transform.localPosition.y, titleLabel.transform.localPosition.z);
        m_SortTag.transform.localRotation = Quaternion.Euler(0, 0, bAscending ? 180 : 0);
    }

    public void ResetMembers(int iCount, bool isReset = true)
    {
        // Clearing the selection here means no row stays highlighted after a reset, even if the
        // same index reappears.
        m_SelectedIndex = -1;
        m_MemberList.ResetContent(iCount, isReset);
    }

    private void ClickedMemberItem(GameObject go)
    {
        // The old highlight is restored only if the selected index is still bound to a row;
        // otherwise SetMemberItem restores it when that row is filled.
        if (m_MemberItemIndexs.ContainsKey(m_SelectedIndex) && m_MemberItems.ContainsKey(m_MemberItemIndexs[m_SelectedIndex]))
        {
            MemberItem SelectedMemberInfo = m_MemberItems[m_MemberItemIndexs[m_SelectedIndex]];
            SelectedMemberInfo.rootBG.spriteName = SelectedMemberInfo.orignalBG;
        }
        if (! m_MemberItems.ContainsKey(go))
            return;

        MemberItem clickedMemberInfo = m_MemberItems[go];
        // The highlight is applied at once, and m_SelectedIndex keeps it when the row is later
        // refilled.
        clickedMemberInfo.rootBG.spriteName = "bg_6_9";
        m_SelectedIndex = clickedMemberInfo.index;
        if (Action_SelectMember != null)
        {
            // Passes the screen mouse position, so the listener knows where the click happened.
            Action_SelectMember(m_SelectedIndex, Input.mousePosition);
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // The disband button is hidden for any post other than ChiefDirector; if member info is
        // null it stays visible.
        if (GuildProxy.instance.m_MemberInfo != null && GuildProxy.instance.m_MemberInfo.postIndex != (uint)RALSAVO.GuildPostType.ChiefDirector)
            m_Disband.SetActive(false);
        else
            m_Disband.SetActive(true);

        // While the guild is Open the label is left to Update's countdown; otherwise it shows the
        // DisbandGuild1 text.
        if (GuildProxy.instance.myGuildInfo != null && GuildProxy.instance.myGuildInfo.guildState == (uint)GuildStateType.Open)
            return;

        UILabel label = m_Disband.transform.Find("value").GetComponent<UILabel>();
        label.text = StringTableReader.instance.GetItem("DisbandGuild1");
    }

    private void InitMemberItem(GameObject go)
	{
		MemberItem newItem = new MemberItem ();
		newItem.rootBG = go.transform.GetComponent<UISprite> ();
		newItem.id = go.transform.FindChild ("id").GetComponent<UILabel> ();
		newItem.level = go.transform.FindChild ("level").GetComponent<UILabel> ();
		newItem.profession = go.transform.FindChild ("profession").GetComponent<UILabel> ();
		newItem.week = go.transform.FindChild ("week").GetComponent<UILabel> ();
		newItem.now = go.transform.FindChild ("now").GetComponent<UILabel> ();
		newItem.history = go.transform.FindChild ("history").GetComponent<UILabel> ();
        newItem.time = go.transform.FindChild("time").GetComponent<UILabel>();
        newItem.offline = go.transform.FindChild("offline").GetComponent<UILabel>();

		// Captured before any highlight is set, so it holds the row's own sprite.
		newItem.orignalBG = newItem.rootBG.spriteName;
		// The click handler sits on the row's root sprite object, which is the row itself, so
		// ClickedMemberItem receives the key used in m_MemberItems.
		UIEventListener.Get(newItem.rootBG.gameObject).onClick += ClickedMemberItem;

        m_MemberItems.Add (go, newItem);
	}

    private void OnMemberItem(GameObject go, int realIndex, int rowIndex)
    {
		if (null == go)
						return;
		int iPreIndex = -1;
		if (!m_MemberItems.ContainsKey (go)) {
			InitMemberItem(go);
		} else {
			iPreIndex = m_MemberItems[go].index;
        }

		// When iPreIndex is -1 the lookup fails and nothing is removed.
		if (m_MemberItemIndexs.ContainsKey (iPreIndex) && m_MemberItemIndexs [iPreIndex] == go)
			m_MemberItemIndexs.Remove (iPreIndex);
		m_MemberItemIndexs [realIndex] = go;
		m_MemberItems [go].index = realIndex;
        
		Action_ShowMemberItem(realIndex, iPreIndex);
	}
    
	public void SetMemberItem(int iIndex, long id, string level, string profession,
        string week, string now, string history, string time, string offline)
	{
        if (!m_MemberItemIndexs.ContainsKey(iIndex))
            return;

		if (!m_MemberItems.ContainsKey (m_MemberItemIndexs [iIndex]))
						return;
		MemberItem memberInfo = m_MemberItems[m_MemberItemIndexs[iIndex]];
        NGUIUtil.SetRoleName(memberInfo.id, id);
        memberInfo.level.text = level;
		memberInfo.profession.text = profession;
		memberInfo.week.text = week;
		memberInfo.now.text = now;
		memberInfo.history.text = history;
        memberInfo.time.text = time;
        memberInfo.offline.text = offline;

        // Re-applies or clears the highlight each time a row is filled, since a pooled row may
        // last have shown the selected member or another one.
        if (m_SelectedIndex == iIndex)
            memberInfo.rootBG.spriteName = "bg_6_9";
        else
            memberInfo.rootBG.spriteName = memberInfo.orignalBG;
    }
    #endregion

    // Update is called once per frame
	void Update ()
    {
        // Without guild info nothing is updated this frame.
        if (GuildProxy.instance.myGuildInfo == null)
            return;

        if (GuildProxy.instance.myGuildInfo.guildState == (uint)GuildStateType.Open)
        {
            // Seconds left until 24 hours after nLastDisbandTime: a last disband at 1000 with
            // server time 50000 gives 1000 + 86400 - 50000 = 37400. A negative result is shown as
            // 0.
            int timeLeftInSeconds = (int)GuildProxy.instance.myGuildInfo.nLastDisbandTime + 24 * 3600 - Singleton<TimeManager>.instance.GetServerSeconds();
            // The "value" child label is looked up again on every frame.
            UILabel label = m_Disband.transform.Find("value").GetComponent<UILabel>();
            label.text = string.Format(StringTableReader.instance.GetItem("DisbandGuild2"), DateTimeUtils.TimeFormat4(timeLeftInSeconds>0?timeLeftInSeconds:0));
        }
        else
        {
            UILabel label = m_Disband.transform.Find("value").GetComponent<UILabel>();
            label.text = StringTableReader.instance.GetItem("DisbandGuild1");
        }
    }
}
