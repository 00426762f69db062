/*
 * Keeps a pool of cells in m_Cells that only grows, apart from removeAll, and hides the cells
 * beyond the current list rather than destroying them. Start finds the nearest UIScrollView among
 * its parents and hooks its drag-finished event, which OnDestroy unhooks. Each cell reports clicks
 * back through OnItemSelected, which keeps the isSelected flags and curClickData consistent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A grid of CustomBaseItem cells, one per CustomData: replaceItemList shows a list (cells are made
/// from cellPrefab, or from the grid's first child, named by their place from 0, and reused), a
/// clicked cell's data becomes curClickData and goes to onClickItem, and onScrollBottom runs when a
/// drag ends at the bottom.
/// </summary>
public class CustomGrid : MonoBehaviour
{
    public GameObject cellPrefab;
    public float cellWidth = 200f;
    public float cellHeight = 100f;
    public bool horizontal = false;

    public Action onScrollBottom;
    public Action<CustomData> onClickItem;
    public CustomData curClickData;

    readonly List<CustomBaseItem> m_Cells = new List<CustomBaseItem>();
    UIScrollView m_Scroll;

    void Start()
    {
        m_Scroll = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (m_Scroll != null) m_Scroll.onDragFinished += CheckBottom;
    }

    void OnDestroy()
    {
        if (m_Scroll != null) m_Scroll.onDragFinished -= CheckBottom;
    }

    void CheckBottom()
    {
        if (m_Scroll == null || m_Scroll.panel == null || onScrollBottom == null) return;
        Bounds b = m_Scroll.bounds;
        Vector4 cr = m_Scroll.panel.finalClipRegion;
        // cr holds the clip centre in x and y and its size in z and w, with 1 unit of slack. For
        // example, a vertical clip centred at 0 with height 400 has its bottom at -200, so content
        // whose min.y is -200.5 passes the test (-200.5 >= -201).
        bool end = horizontal ? b.max.x <= cr.x + cr.z * 0.5f + 1f : b.min.y >= cr.y - cr.w * 0.5f - 1f;
        if (end) onScrollBottom();
    }

    GameObject template
    {
        get
        {
            if (cellPrefab != null) return cellPrefab;
            return transform.childCount > 0 ? transform.GetChild(0).gameObject : null;
        }
    }

    CustomBaseItem MakeCell()
    {
        GameObject t = template;
        GameObject go = t != null ? NGUITools.AddChild(gameObject, t) : NGUITools.AddChild(gameObject);
        // Cells are only appended, so the count before adding is the new cell's place, e.g. the
        // fourth cell is named "3".
        go.name = m_Cells.Count.ToString();
        CustomBaseItem cell = go.GetComponent<CustomBaseItem>();
        if (cell == null) cell = go.AddComponent<CustomBaseItem>();
        cell.grid = this;
        cell.Init();
        return cell;
    }

    /// <summary>Shows one cell per entry of list, in order.</summary>
    public void replaceItemList<T>(List<T> list) where T : CustomData
    {
        // This runs only before the first cell exists. The child becomes a hidden template and is
        // never one of m_Cells.
        if (cellPrefab == null && m_Cells.Count == 0 && transform.childCount > 0)
        {
            cellPrefab = transform.GetChild(0).gameObject;
            cellPrefab.SetActive(false);
        }
        int count = list == null ? 0 : list.Count;
        while (m_Cells.Count < count) m_Cells.Add(MakeCell());
        for (int i = 0; i < m_Cells.Count; ++i)
        {
            CustomBaseItem cell = m_Cells[i];
            bool show = i < count;
            cell.gameObject.SetActive(show);
            if (!show) continue;
            // Places cells from the grid's origin, e.g. with the default cellHeight of 100 the
            // fourth cell sits at y = -300.
            cell.transform.localPosition = horizontal ? new Vector3(i * cellWidth, 0f, 0f) : new Vector3(0f, -i * cellHeight, 0f);
            cell.upDateData(list[i], true);
        }
    }

    /// <summary>Destroys every cell.</summary>
    public void removeAll()
    {
        foreach (CustomBaseItem cell in m_Cells)
            if (cell != null) Destroy(cell.gameObject);
        m_Cells.Clear();
        // Cleared so a later click does not try to unselect data from the destroyed cells.
        curClickData = null;
    }

    public CustomBaseItem[] getCellLists()
    {
        return m_Cells.ToArray();
    }

    /// <summary>Scrolls by count cells, forward (down or right) or back.</summary>
    public void dragByCell(bool forward, int count)
    {
        if (m_Scroll == null) m_Scroll = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (m_Scroll == null) return;
        float d = (forward ? 1f : -1f) * count;
        // Content moves opposite to the scroll direction. Forward by 2 cells moves it -400 in x
        // when horizontal, or +200 in y when vertical.
        m_Scroll.MoveRelative(horizontal ? new Vector3(-d * cellWidth, 0f, 0f) : new Vector3(0f, d * cellHeight, 0f));
        m_Scroll.RestrictWithinBounds(true);
    }

    public void OnItemSelected(CustomBaseItem cell)
    {
        CustomData last = curClickData;
        curClickData = cell.customData;
        // Clicking the cell that is already selected skips this step, keeps it selected and still
        // raises onClickItem.
        if (last != null && last != curClickData)
        {
            last.isSelected = false;
            foreach (CustomBaseItem c in m_Cells)
                if (c != null && c.customData == last) c.upDateData(last, true);
        }
        if (curClickData != null) curClickData.isSelected = true;
        if (onClickItem != null) onClickItem(curClickData);
    }
}
