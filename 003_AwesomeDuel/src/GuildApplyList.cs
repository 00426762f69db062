/*
 * Drives a recycled list of guild applications. UIWrapContentEx reuses row objects and calls
 * OnApplyItem as each row takes a data index. OnApplyItem builds the row's widget cache on first
 * use, updates the index-to-row and row-to-index maps, and raises Action_ShowApplyItem so the
 * owner calls SetApplyItem with that row's data. Clicking a row highlights it and reports its
 * index and a world position; clicking its state marker raises Action_PassApply with the index
 * stored on the marker. InitWidgets must run before SetApplysSize so that rows are routed to
 * OnApplyItem.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuildApplyList : MonoBehaviour
{
    public static event System.Action Action_Refresh;
    public static event System.Action Action_RejectAll;
    public static event System.Action Action_GuildSet;
    public static event System.Action<int, int> Action_ShowApplyItem;
    public static event System.Action<int, Vector3> Action_SelectApply;
    public static event System.Action<int> Action_PassApply;

    public GameObject m_Refresh;
    public GameObject m_RejectAll;
    public GameObject m_GuildSet;
    public GameObject[] m_Titles;
    public UIWrapContentEx m_ApplyList;

    /// <summary>
    /// Cached widgets of one row, plus the data index the row currently shows and its default
    /// background sprite.
    /// </summary>
    private class ApplyItem
    {
        public UISprite rootBG;
        public UILabel name;
        public UILabel level;
        public UILabel time;
        public UILabel id;
        public UISprite stateTag;
        public UILabel stateValue;
        public string orignalBG;
        public int index;
    }
    /// <summary>
    /// Data index of the highlighted entry, or -1 for none. Because it stores an index, the
    /// highlight follows the data rather than the reused row object.
    /// </summary>
    private int m_SelectedIndex = -1;
    private Dictionary<GameObject, ApplyItem> m_ApplyItems = new Dictionary<GameObject, ApplyItem>();
    /// <summary>
    /// Maps each data index to the row last given it. Entries can go stale after reuse, so readers
    /// compare ApplyItem.index before trusting an entry.
    /// </summary>
    private Dictionary<int, GameObject> m_ApplyItemIndexs = new Dictionary<int, GameObject>();

    public void InitWidgets()
    {
        UIEventListener.Get(m_Refresh).onClick += (GameObject go) =>
        {
            Action_Refresh();
        };

        UIEventListener.Get(m_RejectAll).onClick += (GameObject go) =>
        {
            Action_RejectAll();
        };

        UIEventListener.Get(m_GuildSet).onClick += (GameObject go) =>
        {
            Action_GuildSet();
        };

        m_ApplyList.onInitializeItem = OnApplyItem;
    }

    public void SetApplysSize(int iCount, bool isReset = true)
    {
        m_ApplyList.ResetContent(iCount, isReset);
    }

    private void ClickedApplyItem(GameObject go)
    {
        // clear last selected item
        if (m_ApplyItemIndexs.ContainsKey(m_SelectedIndex) &&
            m_ApplyItems.ContainsKey(m_ApplyItemIndexs[m_SelectedIndex]))
        {
            // Restores the previous row's default sprite, so the old highlight is cleared before
            // the new one is set.
            ApplyItem last = m_ApplyItems[m_ApplyItemIndexs[m_SelectedIndex]];
            last.rootBG.spriteName = last.orignalBG;
        }

        ApplyItem item;
        if (m_ApplyItems.ContainsKey(go))
        {
            item = m_ApplyItems[go];
            item.rootBG.spriteName = "bg_6_9";
            m_SelectedIndex = item.index;

            if (Action_SelectApply != null)
            {
                // Converts the mouse's screen position to a world point through the UI camera.
                Vector3 pos = UICamera.mainCamera.ScreenToWorldPoint(Input.mousePosition);
                Action_SelectApply(m_SelectedIndex, pos);
            }
        }
    }

    private void InitApplyItem(GameObject go)
    {
        ApplyItem item = new ApplyItem();
        item.rootBG = go.transform.GetComponent<UISprite>();

        item.name = go.transform.FindChild("name").GetComponent<UILabel>();
        item.level = go.transform.FindChild("level").GetComponent<UILabel>();

        item.time = go.transform.FindChild("intime").GetComponent<UILabel>();

        item.id = go.transform.FindChild("id").GetComponent<UILabel>();

        item.stateTag = go.transform.FindChild("state").GetComponent<UISprite>();
        item.stateValue = item.stateTag.transform.FindChild("value").GetComponent<UILabel>();

        item.orignalBG = item.rootBG.spriteName;

        UIEventListener.Get(item.rootBG.gameObject).onClick += ClickedApplyItem;
        UIEventListener.Get(item.stateTag.gameObject).onClick += (GameObject go1) =>
        {
            // The index comes from the UserData that SetApplyItem stores on this marker; a marker
            // that has no UserData is ignored.
            UserData ud = go1.GetComponent<UserData>();
            if (ud == null)
                return;

            Action_PassApply((int)ud.obj);
        };

        m_ApplyItems.Add(go, item);
    }

    private void OnApplyItem(GameObject go, int realIndex, int rowIndex)
    {
        if (go == null)
            return;

        // Stays -1 for a newly created row; for a reused row it holds the index the row showed
        // before, which the owner receives as the previous index.
        int lastOpRealIndex = -1;

        if (!m_ApplyItems.ContainsKey(go))
        {
            // this item first created        
            InitApplyItem(go);
        }
        else
        {
            // not first created
            lastOpRealIndex = m_ApplyItems[go].index;
        }

        // The previous index the row showed keeps its stale entry here; SetApplyItem skips a
        // row that now shows another index.
        m_ApplyItemIndexs[realIndex] = go;
        m_ApplyItems[go].index = realIndex;

        // to ownner to set data
        Action_ShowApplyItem(realIndex, lastOpRealIndex);
    }

    public void SetApplyItem(int iIndex, long name, string level, string intime, string id, string value)
    {
        if (!m_ApplyItemIndexs.ContainsKey(iIndex))
        {
            return;
        }

        if (!m_ApplyItems.ContainsKey(m_ApplyItemIndexs[iIndex]))
        {
            return;
        }

        ApplyItem item = m_ApplyItems[m_ApplyItemIndexs[iIndex]];
        if (item.index != iIndex)
        {
            return;
        }
        NGUIUtil.SetRoleName(item.name, name);
        item.level.text = level;
        item.time.text = intime;
        item.id.text = id;

        // An empty value shows the state marker; a non-empty value hides the marker and shows the
        // text instead.
        item.stateTag.enabled = (value == string.Empty);
        item.stateValue.enabled = (value != string.Empty);
        item.stateValue.text = value;

        UserData.Get(item.stateTag.gameObject).obj = (System.Object)iIndex;

        // Reused rows reapply the highlight by data index, so a selected entry scrolled back into
        // view is highlighted again and the other entries get their default sprite.
        if (m_SelectedIndex == iIndex)
        {
            item.rootBG.spriteName = "bg_6_9";
        }
        else
        {
            item.rootBG.spriteName = item.orignalBG;
        }
    }

    // Use this for initialization
    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
