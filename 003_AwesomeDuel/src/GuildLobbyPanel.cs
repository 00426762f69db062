/*
 * Lists guilds in a recycled scroll view with a search box and header titles, and passes clicks
 * and row refreshes out through static events. Awake calls InitWidgets after the base panel's
 * setup, so the listeners are attached once per instance. Rows are bound in OnGuildItem, which
 * reports the new and previous data index through Action_ShowGuildItem. The listener answers with
 * SetGuildItem to fill that row's labels.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GuildLobbyPanel : BaseDialogPanel
{
    // all-titles
    public GameObject						m_Exit;
    public GameObject						m_MyGuild;
    public GameObject						m_Search;
    public GameObject[]						m_Titles;
    public GameObject						m_SortTag;
    public UIWrapContentEx					m_GuildList;
    public UILabel							m_Input;

    // guild item
    private class GuildItem
    {
        public UISprite						rootBG;
        public UILabel						id;
        public UILabel						name;
        public UILabel						level;
        public UILabel						count;
        public UILabel						leader;
        public int							index;
        public UILabel						sort;
    }
	/// <summary>
	/// Cached labels and current data index for each pooled row object.
	/// </summary>
	private Dictionary<GameObject, GuildItem> m_GuildItems = new Dictionary<GameObject, GuildItem>();
    /// <summary>
    /// Data index to the row showing it; only indices bound to a visible row are present.
    /// </summary>
    private Dictionary<int, GameObject>			m_GuildItemIndexs = new Dictionary<int, GameObject>();
    public static event Action					Action_Exit;
    public static event Action					Action_MyGuild;
    public static event Action<string>			Action_Search;
    public static event Action<Vector3>			Action_BegingInputSearch;
    public static event Action<int, int>			Action_ShowGuildItem;
    
    public void InitWidgets()
    {
        // events
        UIEventListener.Get(m_Exit).onClick += (GameObject go) =>
        {
            Action_Exit();
        };
        UIEventListener.Get(m_MyGuild).onClick += (GameObject go) =>
        {
            Action_MyGuild();
        };
        UIEventListener.Get(m_Search).onClick += (GameObject go) =>
        {
            // Sends whatever text the input label holds at the moment of the click.
            Action_Search(m_Input.text);
        };
        UIEventListener.Get(m_Input.gameObject).onClick += (GameObject go) =>
        {
            // Converts the input's world position into this panel's local space, so the listener
            // gets a point relative to the panel.
            Vector3 localPosInOurCam = transform.InverseTransformPoint(go.transform.position);
            Action_BegingInputSearch(localPosInOurCam);
        };

        m_GuildList.onInitializeItem = OnGuildItem;
    }

    #region List
    public void SetGuildSize(int iCount)
    {
        // Same reset as RefreshMembers: rebuilds the list for iCount guilds.
        m_GuildList.ResetContent(iCount, true);        
    }
    #endregion

    public void SetSearchID(string id)
    {
        m_Input.text = id;
    }

    #region Member
    public void SetSortTagSnap(GuildSortType eType, bool bAscending)
    {
        // The enum's numeric value picks the title, so the order of m_Titles must follow
        // GuildSortType; a value outside the array changes nothing.
        int idx = (int)eType;
        if (idx < 0 || idx >= m_Titles.Length)
            return;

        UILabel titleLabel = m_Titles[idx].GetComponent<UILabel>();
        // The tag sits 5 units past the title's right edge, e.g. x=20 and width 60 give 20 + 30 +
        // 5 = 55.
        m_SortTag.transform.localPosition = new Vector3(titleLabel.transform.localPosition.x + titleLabel.width / 2 + 5, titleLabel.transform.localPosition.y, titleLabel.transform.localPosition.z);
        m_SortTag.transform.localRotation = Quaternion.Euler(0, 0, bAscending ? 180 : 0);
    }

    public void RefreshMembers(int iCount)
    {
        m_GuildList.ResetContent(iCount, true);
    }

    private void InitGuildItem(GameObject go)
	{
		// Each child name must exist on the row prefab; the lookups happen once per row, not on
		// every rebind.
		GuildItem newItem = new GuildItem ();
		newItem.rootBG = go.transform.GetComponent<UISprite> ();
		newItem.id = go.transform.FindChild ("id").GetComponent<UILabel> ();
		newItem.name = go.transform.FindChild ("name").GetComponent<UILabel> ();
		newItem.level = go.transform.FindChild ("level").GetComponent<UILabel> ();
		newItem.count = go.transform.FindChild ("count").GetComponent<UILabel> ();
		newItem.leader = go.transform.FindChild ("leader").GetComponent<UILabel> ();
        newItem.sort = go.transform.FindChild("sort").GetComponent<UILabel>();
        m_GuildItems.Add (go, newItem);
	}

    /// <summary>
    /// Binds a pooled row to a data index. The old mapping is dropped but its index is reported,
    /// and -1 means a row shown for the first time.
    /// </summary>
    private void OnGuildItem(GameObject go, int realIndex, int rowIndex)
    {
		if (null == go)
						return;
		int iPreIndex = -1;
		if (!m_GuildItems.ContainsKey (go)) {
			InitGuildItem(go);
		} else {
			// The previous index entry is removed only if it still points to this row, since
			// another row may already have claimed that index.
			iPreIndex = m_GuildItems[go].index;
			GameObject preGo;
			if (m_GuildItemIndexs.TryGetValue (iPreIndex, out preGo) && preGo == go)
				m_GuildItemIndexs.Remove (iPreIndex);
        }

		m_GuildItemIndexs [realIndex] = go;
		m_GuildItems [go].index = realIndex;
        
		Action_ShowGuildItem(realIndex, iPreIndex);
	}
    
	public void SetGuildItem(int iIndex, string id, string name, string level, string count, string leader, string sort)
	{
        // Indices with no bound row, such as those scrolled off view, are skipped without error.
        if (!m_GuildItemIndexs.ContainsKey(iIndex))
            return;

        if (!m_GuildItems.ContainsKey(m_GuildItemIndexs[iIndex]))
            return;
        GuildItem guildInfo = m_GuildItems[m_GuildItemIndexs[iIndex]];
        guildInfo.id.text = id;
        guildInfo.name.text = name;
        guildInfo.level.text = level;
        guildInfo.count.text = count;
        guildInfo.leader.text = leader;
        guildInfo.sort.text = sort;
    }
    #endregion

    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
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
