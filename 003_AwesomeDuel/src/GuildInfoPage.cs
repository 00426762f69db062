/*
 * Shows one guild's details and a scrollable member table, and reports each click or row refresh
 * through static events for another component to handle. InitWidgets must be called from outside,
 * since Awake here is empty; it hooks the recycled member list and the title and button clicks.
 * When the wrap list binds a pooled row to a data index, OnMemberItem records the pairing in two
 * dictionaries and raises Action_ShowMemberItem. The listener then calls SetMemberItem with that
 * index to fill the row's labels.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuildInfoPage : MonoBehaviour
{
    // guild level icon
    public UITexture m_Icon;
    // guild name level id leader trainee num notice
    public UILabel m_NameX;
    public UILabel m_Level;
    public UILabel m_Id;
    public UILabel m_Leader;
    public UILabel m_Trainee;
    public UILabel m_Member;
    public UILabel m_Decl;
    public GameObject m_EditDecl;
    public GameObject m_GuildBrief;
    public GameObject m_TraineeDetail;
    
    // online members count/num
    public UILabel							m_OnlineCount;

    // title info
    public GameObject[] m_Titles;
    public GameObject m_SortTag;
    // wrap-list
    public UIWrapContentEx m_MemberList;

    /// <summary>
    /// Sort type for each header, matched to m_Titles by position: title i gets types[i].
    /// </summary>
    private MemberSortType[] types = new MemberSortType[]
    {
        MemberSortType.Name,
        MemberSortType.Level,
        MemberSortType.Profession,
        MemberSortType.History,
    };

    // member item
    private class MemberItem
    {
        public UISprite								rootBG;
        public UILabel								name;
        public UILabel								level;
        public UILabel								profession;
        public UILabel								history;
        public int									index;
    }
	/// <summary>
	/// Keyed by pooled row object; holds the row's cached labels and the data index it currently
	/// shows.
	/// </summary>
	private Dictionary<GameObject, MemberItem>		m_MemberItems = new Dictionary<GameObject, MemberItem>();
    /// <summary>
    /// Reverse lookup from data index to the row currently showing it, so SetMemberItem can find a
    /// row by index.
    /// </summary>
    private Dictionary<int, GameObject>				m_MemberItemIndexs = new Dictionary<int, GameObject>();
    public static event Action<int, int> Action_ShowMemberItem;
    public static event Action<MemberSortType, int> Action_SortTitle;
    public static event Action Action_EditDecl;
    public static event Action Action_GuildBrief;
    public static event Action Action_TraineeDetail;
    
    public void InitWidgets()
    {
        m_MemberList.onInitializeItem = OnMemberItem;

        for (int i = 0; i < m_Titles.Length; ++i)
        {
            // Type and index are stored on the title object and read back in the shared handler,
            // because a closure over the loop variable i would see only its final value.
            UserData.Get(m_Titles[i]).datas["type"] = types[i];
            UserData.Get(m_Titles[i]).datas["index"] = i;
            UIEventListener.Get(m_Titles[i]).onClick += (GameObject go) =>
            {
                MemberSortType eType = (MemberSortType)UserData.Get(go).datas["type"];
                int index = (int)UserData.Get(go).datas["index"];
                // The event is invoked directly, so a handler must be subscribed before a title is
                // clicked.
                Action_SortTitle(eType, index);
            };
        }

        UIEventListener.Get(m_EditDecl).onClick += (GameObject go) =>
        {
            Action_EditDecl();
        };

        UIEventListener.Get(m_GuildBrief).onClick += (GameObject go) =>
        {
            Action_GuildBrief();
        };

        UIEventListener.Get(m_TraineeDetail).onClick += (GameObject go) =>
        {
            Action_TraineeDetail();
        };
    }

    public void SetGuildIcon(int index)
    {
        // The icon path is built from the number, e.g. index 3 gives "Icon/guild/3".
        UISetUITexturePath.Get(m_Icon.gameObject).SetPath("Icon/guild/" + index, false);
    }

    public void SetInfoContent(string name, string level, string id, long leader, string trainee, string member, string decl)
    {
        m_NameX.text = name;
        m_Level.text = level;
        m_Id.text = id;
        // The leader arrives as a long and is written through NGUIUtil.SetRoleName rather than set
        // as text.
        NGUIUtil.SetRoleName(m_Leader, leader);
        m_Trainee.text = trainee;
        m_Member.text = member;
        m_Decl.text = decl;
    }
    #region Member
    public void SetSortTagSnap(MemberSortType eType, int index, bool bAscending)
    {
        int idx = index;
        // An index outside the titles leaves the sort tag where it is; eType plays no part in
        // placement.
        if (idx < 0 || idx >= m_Titles.Length)
            return;

        UILabel titleLabel = m_Titles[idx].GetComponent<UILabel>();
        // Places the tag 5 units right of the title's right edge, for a centred label: a title at
        // x=100 with width 81 gives 100 + 40 + 5 = 145, since width/2 is integer division.
        m_SortTag.transform.localPosition = new Vector3(titleLabel.transform.localPosition.x + titleLabel.width / 2 + 5, titleLabel.transform.localPosition.y, titleLabel.transform.localPosition.z);
        // Rotated 180 degrees for ascending and upright for descending.
        m_SortTag.transform.localRotation = Quaternion.Euler(0, 0, bAscending ? 180 : 0);
    }

    public void RefreshMembers(int iCount)
    {
        // Resets the wrap list to iCount rows, which are then bound again through OnMemberItem.
        m_MemberList.ResetContent(iCount, true);
    }

    private void InitMemberItem(GameObject go)
    {
        MemberItem newItem = new MemberItem();
        newItem.rootBG = go.transform.GetComponent<UISprite>();
        // These child names must exist under each row prefab; the labels are cached once per row
        // here.
        newItem.name = go.transform.FindChild("id").GetComponent<UILabel>();
        newItem.level = go.transform.FindChild("level").GetComponent<UILabel>();
        newItem.profession = go.transform.FindChild("post").GetComponent<UILabel>();
        newItem.history = go.transform.FindChild("wealth").GetComponent<UILabel>();
        m_MemberItems.Add(go, newItem);
    }

    private void OnMemberItem(GameObject go, int realIndex, int rowIndex)
    {
        if (null == go)
            return;

        // -1 marks a row seen for the first time, and the listener receives it as the previous
        // index in that case.
        int iPreIndex = -1;
        if (false == m_MemberItems.ContainsKey(go))
        {
            InitMemberItem(go);
        }
        else
        {
            iPreIndex = m_MemberItems[go].index;
        }

        // The old index entry for this row is removed, so m_MemberItemIndexs only maps an index to
        // the row that shows it.
        if (iPreIndex != -1 && m_MemberItemIndexs.ContainsKey(iPreIndex) && m_MemberItemIndexs[iPreIndex] == go)
            m_MemberItemIndexs.Remove(iPreIndex);
        m_MemberItemIndexs[realIndex] = go;
        m_MemberItems[go].index = realIndex;

        // Example: a row that showed index 0 scrolls to index 10, so the mapping becomes 10 -> row
        // and the listener gets (10, 0).
        Action_ShowMemberItem(realIndex, iPreIndex);
    }

    public void SetMemberItem(int iIndex, long name, string level, string profession, string history, Color color)
    {
        // An index not bound to any visible row is ignored, so data for rows scrolled out of view
        // is dropped.
        if (!m_MemberItemIndexs.ContainsKey(iIndex))
            return;

        if (!m_MemberItems.ContainsKey(m_MemberItemIndexs[iIndex]))
            return;
        MemberItem memberInfo = m_MemberItems[m_MemberItemIndexs[iIndex]];
        NGUIUtil.SetRoleName(memberInfo.name, name);
        memberInfo.level.text = level;
        memberInfo.profession.text = profession;
        memberInfo.history.text = history;

        // One colour is applied to all four labels of the row.
        memberInfo.name.color = color;
        memberInfo.level.color = color;
        memberInfo.profession.color = color;
        memberInfo.history.color = color;
    }
    #endregion

    public void SetOnlineCount(string count)
    {
        m_OnlineCount.text = count;
    }

    void Awake()
    {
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
