/*
 * Keeps a growable list of data entries and shows them through a fixed pool of recycled item views
 * inside a wrap-content scroll list. Start clones Viewer.itemCount copies of ChildPrefab under the
 * Viewer, links each to the parent scroll view, registers OnPayItem as the fill callback and hides
 * the list. Every later data change goes through Refresh, which resets the Viewer to the current
 * entry count and shows the list again.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using alvatro;

public class ContentItemView<T, U> :MonoBehaviour where U : IWrapContentExItem<T>
{
    public UIWrapContentEx Viewer;                           //垂直滑动列表
    public GameObject ChildPrefab;                           //子item
    public UIScrollView ParentScrollView;                    //SVpanel
    readonly List<T> _infos = new List<T>();                 //数据

    protected virtual void Start()
    {
        _infos.Clear();

        GameObject cloneRoot = Viewer.gameObject;
        for (int i = 0; i < Viewer.itemCount; i++)
        {
            GameObject item = NGUITools.AddChild(cloneRoot, ChildPrefab);
            U iWrapItem = item.GetComponent<U>();
            iWrapItem.ParentScroll = this.ParentScrollView;
        }

        Viewer.SortBasedOnScrollMovement();
        Viewer.ResetContent(Viewer.itemCount, true);
        Viewer.onInitializeItem = new UIWrapContentEx.OnInitializeItem(OnPayItem);

        Utility.Hide(cloneRoot);
    }

    /// <summary>
    /// Fills a recycled view with the entry at realIndex; views whose index has no entry yet are
    /// left unchanged. The view is renamed to its index and given both indices, so a later click
    /// can report which entry it shows.
    /// </summary>
    private void OnPayItem(GameObject go, int realIndex, int rowIndex)
    {
        if (_infos.Count > realIndex)
        {
            go.name = realIndex.ToString();
            var iWrapItem = go.GetComponent<U>();
            iWrapItem.RealIndex = realIndex;
            iWrapItem.RowIndex = rowIndex;
            iWrapItem.SetData(_infos[realIndex], realIndex, rowIndex);
        }
    }

    //添加一条数据
    public void AddData(T info)
    {
        _infos.Add(info);
        Refresh();
    }

    public void AddDataRange(List<T> infos)
    {
        _infos.AddRange(infos);
        Refresh();
    }

    /// <summary>
    /// Replaces an existing entry, or appends when idx equals the count, so idx 3 on a 3-entry list
    /// adds a fourth; negative or larger indices only log an error.
    /// </summary>
    public void SetData(int idx, T info, bool addIfIndexEqualsCount)
    {
        if (0 <= idx && idx < _infos.Count)
        {
            _infos[idx] = info;
            Refresh();
        }
        else if (idx == _infos.Count)
        {
            AddData(info);
        }
        else
        {
            DebugerLog.LogError("index out of range exception!!!");
        }
    }

    private void Refresh()
    {
        GameObject clone_root = Viewer.gameObject;

        Viewer.ResetContent(_infos.Count, true);
        Utility.Show(clone_root);
    }
}
