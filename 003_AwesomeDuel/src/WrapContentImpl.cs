using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A UIWrapContentEx list of T rows: Init makes the pool of rows from the prefab; whenever a row is
/// given a data place, Action_ShowItems(this, data index, row index) asks the owner for its data,
/// which the owner hands back with SetItem(index, vo).
/// </summary>
public class WrapContentImpl<T> where T : WrapItem
{
    public Action<WrapContentImpl<T>, int, int> Action_ShowItems;

    UIWrapContentEx m_List;
    readonly Dictionary<GameObject, T> m_Items = new Dictionary<GameObject, T>();

    /// <summary>
    /// Makes poolCount rows from prefab under list, runs initItem on each; resetNow shows the empty
    /// list at once.
    /// </summary>
    public void Init(int poolCount, GameObject prefab, UIWrapContentEx list, Action<T> initItem = null, bool resetNow = false)
    {
        m_List = list;
        m_Items.Clear();
        for (int i = 0; i < poolCount; ++i)
        {
            GameObject go = prefab != null ? NGUITools.AddChild(list.gameObject, prefab) : NGUITools.AddChild(list.gameObject);
            go.name = i.ToString();
            T item = go.GetComponent<T>();
            if (item == null) item = go.AddComponent<T>();
            item.root = go;
            item.InitX();
            if (initItem != null) initItem(item);
            m_Items[go] = item;
        }
        list.onInitializeItem = OnInitializeItem;
        list.SortBasedOnScrollMovement();
        if (resetNow) list.ResetContent(0, true);
    }

    void OnInitializeItem(GameObject go, int realIndex, int rowIndex)
    {
        T item;
        if (!m_Items.TryGetValue(go, out item)) return;
        item.index = realIndex;
        if (Action_ShowItems != null) Action_ShowItems(this, realIndex, rowIndex);
    }

    public void ResetContent(int count, bool rePos = false)
    {
        if (m_List != null) m_List.ResetContent(count, rePos);
    }

    /// <summary>The row showing data place index, or null when it is not in view.</summary>
    public T GetItem(int index)
    {
        foreach (T item in m_Items.Values)
            if (item.index == index && item.gameObject.activeSelf) return item;
        return null;
    }

    /// <summary>Fills the row showing data place index with vo.</summary>
    public void SetItem(int index, WrapVo vo)
    {
        T item = GetItem(index);
        if (item == null || vo == null) return;
        vo.index = index;
        item.SetItem(vo);
    }
}
