using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A list of rows, one per data object, laid out by its grid: each row is made from itemPrefab (or
/// the grid's first child), keeps its data as its UserData obj and is drawn by OnItemRender. A
/// click selects the row and runs OnItemClick; a change of the selection runs OnSelectedChange.
/// SelectedIndex is -1 when nothing is selected.
/// </summary>
public class SelectList : MonoBehaviour
{
    public UIGrid grid;
    public GameObject itemPrefab;
    public System.Action<GameObject, object> OnItemRender;
    public List<EventDelegate> OnItemClick = new List<EventDelegate>();
    public List<EventDelegate> OnSelectedChange = new List<EventDelegate>();
    public List<object> datas = new List<object>();

    readonly List<GameObject> m_Items = new List<GameObject>();
    int m_Selected = -1;

    GameObject parent { get { return grid != null ? grid.gameObject : gameObject; } }

    public int SelectedIndex
    {
        get { return m_Selected; }
        set
        {
            int index = value >= 0 && value < datas.Count ? value : -1;
            if (index == m_Selected) return;
            m_Selected = index;
            EventDelegate.Execute(OnSelectedChange);
        }
    }

    public object SelectedData
    {
        get { return m_Selected >= 0 && m_Selected < datas.Count ? datas[m_Selected] : null; }
        set { SelectedIndex = datas.IndexOf(value); }
    }

    GameObject MakeItem()
    {
        if (itemPrefab == null && parent.transform.childCount > 0)
        {
            itemPrefab = parent.transform.GetChild(0).gameObject;
            itemPrefab.SetActive(false);
        }
        GameObject go = itemPrefab != null ? NGUITools.AddChild(parent, itemPrefab) : NGUITools.AddChild(parent);
        go.SetActive(true);
        UIEventListener.Get(go).onClick = delegate(GameObject clicked)
        {
            SelectedIndex = m_Items.IndexOf(clicked);
            EventDelegate.Execute(OnItemClick);
        };
        return go;
    }

    void Render(int index)
    {
        GameObject go = m_Items[index];
        UserData.Get(go).obj = datas[index];
        go.name = index.ToString();
        if (OnItemRender != null) OnItemRender(go, datas[index]);
    }

    void Reposition()
    {
        if (grid != null) grid.Reposition();
    }

    /// <summary>A row for data, made at the end of the list; data already listed keeps its row, drawn again.</summary>
    public GameObject AddItem(object data)
    {
        if (UpdateItem(data)) return m_Items[datas.IndexOf(data)];
        datas.Add(data);
        GameObject go = MakeItem();
        m_Items.Add(go);
        Render(datas.Count - 1);
        Reposition();
        return go;
    }

    /// <summary>Draws every row again.</summary>
    public void UpdateItems()
    {
        for (int i = 0; i < datas.Count; ++i) Render(i);
        Reposition();
    }

    /// <summary>Draws the row of data again; false when data is not in the list.</summary>
    public bool UpdateItem(object data)
    {
        int index = datas.IndexOf(data);
        if (index < 0) return false;
        Render(index);
        return true;
    }

    public void RemoveItem(object data, bool reposition)
    {
        int index = datas.IndexOf(data);
        if (index < 0) return;
        datas.RemoveAt(index);
        Destroy(m_Items[index]);
        m_Items.RemoveAt(index);
        if (m_Selected == index) SelectedIndex = -1;
        else if (m_Selected > index) m_Selected--;
        if (reposition) Reposition();
    }

    public void Clear()
    {
        foreach (GameObject go in m_Items) Destroy(go);
        m_Items.Clear();
        datas.Clear();
        m_Selected = -1;
    }
}
