/*
 * Wires the guild-finding panel's buttons to static events that JoinGuildPanel's owner subscribes
 * to, and keeps the wrap list's reused row objects tied to guild indexes. When the wrap binds a
 * row object to an index, OnGuildItem records the binding in two dictionaries and raises
 * Action_ShowGuildItem. The handler then calls SetGuildItem with that guild's texts. SetGuildItem
 * checks both dictionaries, so text meant for an index that a row has since left is dropped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The panel for finding and joining a guild: a wrap list of guilds (JoinGuildProxy fills each row
/// on Action_ShowGuildItem, with the row's former index or -1), search by text, and the buttons to
/// create, join the selected guild, join any, or write to the leader. A click on a row raises
/// Action_SelectGuild; the end of a drag of the list raises Action_DragGuildListFinished.
/// </summary>
public class JoinGuildPanel : BaseDialogPanel
{
    public static event Action Action_Exit;
    public static event Action<string> Action_Search;
    public static event Action<Vector3> Action_BegingInputSearch;
    public static event Action Action_Create;
    public static event Action Action_JoinSelectGuild;
    public static event Action Action_AutoJoin;
    public static event Action Action_ConnectLeader;
    public static event Action<int, int> Action_ShowGuildItem;
    public static event Action<int> Action_SelectGuild;
    public static event Action Action_DragGuildListFinished;

    public GameObject m_Exit;
    public GameObject m_Search;
    public GameObject m_Create;
    public GameObject m_Join;
    public GameObject m_AutoJoin;
    public GameObject m_ConnectLeader;
    public UILabel m_Input;
    public UILabel m_DescTag;
    public UILabel m_DeclTag;
    public UIWrapContentEx m_GuildList;

    /// <summary>
    /// Labels found once per row object, plus the index the row currently shows; -1 means the row
    /// has never been bound.
    /// </summary>
    class GuildItem
    {
        public UILabel rank;
        public UILabel id;
        public UILabel name;
        public UILabel level;
        public UILabel count;
        public UILabel leader;
        public int index = -1;
    }

    /// <summary>
    /// One entry per row object the wrap has ever bound, added on first bind and never removed.
    /// </summary>
    readonly Dictionary<GameObject, GuildItem> m_GuildItems = new Dictionary<GameObject, GuildItem>();
    /// <summary>
    /// Maps an index to the row last bound to it. The entry stays after that row moves to another
    /// index, so it can be stale.
    /// </summary>
    readonly Dictionary<int, GameObject> m_GuildItemIndexs = new Dictionary<int, GameObject>();

    /// <summary>
    /// Each call adds another handler with +=, and a null object is skipped.
    /// </summary>
    static void OnClick(GameObject go, Action raise)
    {
        if (go != null) UIEventListener.Get(go).onClick += delegate { if (raise != null) raise(); };
    }

    protected override void Awake()
    {
        base.Awake();
        OnClick(m_Exit, () => { if (Action_Exit != null) Action_Exit(); });
        // Sends the input label's text, or an empty string when there is no label.
        OnClick(m_Search, () => { if (Action_Search != null) Action_Search(m_Input != null ? m_Input.text : string.Empty); });
        OnClick(m_Create, () => { if (Action_Create != null) Action_Create(); });
        OnClick(m_Join, () => { if (Action_JoinSelectGuild != null) Action_JoinSelectGuild(); });
        OnClick(m_AutoJoin, () => { if (Action_AutoJoin != null) Action_AutoJoin(); });
        OnClick(m_ConnectLeader, () => { if (Action_ConnectLeader != null) Action_ConnectLeader(); });
        if (m_Input != null)
            UIEventListener.Get(m_Input.gameObject).onClick += delegate(GameObject go)
            {
                // Gives the input's position in this panel's local space.
                if (Action_BegingInputSearch != null) Action_BegingInputSearch(transform.InverseTransformPoint(go.transform.position));
            };
        if (m_GuildList != null)
        {
            m_GuildList.onInitializeItem = OnGuildItem;
            // Falls back to the nearest parent scroll view when the wrap has none set.
            UIScrollView sv = m_GuildList.mScroll != null ? m_GuildList.mScroll : NGUITools.FindInParents<UIScrollView>(m_GuildList.gameObject);
            if (sv != null) sv.onDragFinished += delegate { if (Action_DragGuildListFinished != null) Action_DragGuildListFinished(); };
        }
    }

    UILabel Label(GameObject go, string name)
    {
        // Transform.Find with a plain name looks only at direct children. A missing label stays
        // null, and SetText skips it.
        Transform t = go.transform.Find(name);
        return t != null ? t.GetComponent<UILabel>() : null;
    }

    void OnGuildItem(GameObject go, int realIndex, int rowIndex)
    {
        GuildItem item;
        if (!m_GuildItems.TryGetValue(go, out item))
        {
            item = new GuildItem();
            item.rank = Label(go, "rank");
            item.id = Label(go, "id");
            item.name = Label(go, "name");
            item.level = Label(go, "level");
            item.count = Label(go, "count");
            item.leader = Label(go, "leader");
            UIEventListener.Get(go).onClick += delegate(GameObject clicked)
            {
                // Reads the row's index at click time, so a reused row reports the guild it shows
                // now.
                if (Action_SelectGuild != null) Action_SelectGuild(m_GuildItems[clicked].index);
            };
            m_GuildItems.Add(go, item);
        }
        // Example: row R showed 3 and scrolls to 11. Entry 11 is set to R and R's index to 11,
        // then the event gets (11, 3). Entry 3 still names R until another row takes it.
        int pre = item.index;
        m_GuildItemIndexs[realIndex] = go;
        item.index = realIndex;
        if (Action_ShowGuildItem != null) Action_ShowGuildItem(realIndex, pre);
    }

    public void SetGuildSize(int iCount)
    {
        m_GuildList.ResetContent(iCount, true);
    }

    static void SetText(UILabel label, string text)
    {
        if (label != null) label.text = text;
    }

    /// <summary>Fills the row bound to iIndex; rows out of view are left alone.</summary>
    public void SetGuildItem(int iIndex, string rank, string id, string name, string level, string count, string leader)
    {
        GameObject go;
        GuildItem item;
        // In the example above, SetGuildItem(3, …) finds R through the stale entry 3, but R's
        // index is 11, so nothing is written.
        if (!m_GuildItemIndexs.TryGetValue(iIndex, out go) || !m_GuildItems.TryGetValue(go, out item) || item.index != iIndex) return;
        SetText(item.rank, rank);
        SetText(item.id, id);
        SetText(item.name, name);
        SetText(item.level, level);
        SetText(item.count, count);
        SetText(item.leader, leader);
    }

    public void SetSearchID(string id)
    {
        SetText(m_Input, id);
    }

    public void SetDescTag(string desc)
    {
        SetText(m_DescTag, desc);
    }

    public void SetDeclTag(string decl)
    {
        SetText(m_DeclTag, decl);
    }
}
