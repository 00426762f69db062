/*
 * Drives a recycled list of guild events. UIWrapContentEx calls OnEventItem as a row object takes
 * a data index. OnEventItem caches the row's time and content labels on first use, moves the index
 * mapping from the row's previous index to the new one, and raises Action_ShowEventItem with both
 * indices; the owner answers with SetEventItem. Reaching the top or bottom of the list is
 * forwarded through Action_EventTop and Action_EventBottom. InitWidgets must run before
 * SetEventsSize so these hooks are set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuildEventList : MonoBehaviour
{
    public static event System.Action<int, int> Action_ShowEventItem;
    public static event System.Action<bool> Action_EventBottom;
    public static event System.Action<bool> Action_EventTop;

    public UIWrapContentEx m_EventList;

    private class EventItem
    {
        public UISprite rootBG;
        public UILabel time;
        public UILabel content;
        public int index;
    }
    /// <summary>
    /// Maps each row object to its cached labels and the data index it currently shows.
    /// </summary>
    private Dictionary<GameObject, EventItem> m_EventItems = new Dictionary<GameObject, EventItem>();
    /// <summary>
    /// Maps each data index to its row object and is pruned as rows are reused.
    /// </summary>
    private Dictionary<int, GameObject> m_EventItemIndexs = new Dictionary<int, GameObject>();

    public void InitWidgets()
    {
        m_EventList.onInitializeItem = OnEventItem;
        m_EventList.onListOnBottom = (bool b) =>
        {
            Action_EventBottom(b);
        };
        m_EventList.onListOnTop = (bool b) =>
        {
            Action_EventTop(b);
        };
    }

    public void SetEventsSize(int iCount, bool bRePos)
    {
        m_EventList.ResetContent(iCount, bRePos);
    }


    private void InitEventItem(GameObject go)
    {
        EventItem item = new EventItem();
        item.rootBG = go.transform.GetComponent<UISprite>();
        item.time = go.transform.FindChild("time").GetComponent<UILabel>();
        item.content = go.transform.FindChild("event").GetComponent<UILabel>();

        m_EventItems.Add(go, item);
    }

    private void OnEventItem(GameObject go, int realIndex, int rowIndex)
    {
        if (go == null)
            return;

        // -1 marks a first-time row, and it is also the previous index the owner receives in that
        // case.
        int lastOpRealIndex = -1;

        if (!m_EventItems.ContainsKey(go))
        {
            // this item first created        
            InitEventItem(go);
        }
        else
        {
            // not first created
            lastOpRealIndex = m_EventItems[go].index;
        }

        // The former index of a reused row is unbound, so SetEventItem on it does not write to
        // a row now showing other data.
        GameObject lastGo;
        // The old index is removed only while it still points at this row, so an index already
        // taken by another row keeps its mapping.
        if (lastOpRealIndex != -1 && m_EventItemIndexs.TryGetValue(lastOpRealIndex, out lastGo) && lastGo == go)
            m_EventItemIndexs.Remove(lastOpRealIndex);
        m_EventItemIndexs[realIndex] = go;
        m_EventItems[go].index = realIndex;

        // to ownner to set data
        Action_ShowEventItem(realIndex, lastOpRealIndex);
    }

    public void SetEventItem(int iIndex, string time, string content)
    {
        if (!m_EventItemIndexs.ContainsKey(iIndex))
        {
            return;
        }

        if (!m_EventItems.ContainsKey(m_EventItemIndexs[iIndex]))
        {
            return;
        }

        EventItem item = m_EventItems[m_EventItemIndexs[iIndex]];

        item.time.text = time;
        item.content.text = content;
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
