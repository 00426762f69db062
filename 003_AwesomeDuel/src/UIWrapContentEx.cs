using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A long list shown with a few reused rows: the children stand itemXSpace (horizontal scroll view) or
/// itemYSpace (vertical) apart; as the scroll view moves, the rows that leave the clip are taken for
/// the data places that come in, and onInitializeItem(row, data index, row index) fills each row for
/// its place. Rows past itemCount are hidden. onListOnTop/onListOnBottom report whether the first
/// and last data places are in view; onChildCenter reports the place moved to the centre.
/// </summary>
public class UIWrapContentEx : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int realIndex, int rowIndex);
    public delegate void OnChildCenter(int index);
    public delegate void OnListEdge(bool reached);

    public int itemXSpace = 100;
    public int itemYSpace = 100;
    /// <summary>Number of data places; set by ResetContent and RefreshContent.</summary>
    public int itemCount = 0;
    /// <summary>The data place in the centre, -1 before any; setting it scrolls that place there.</summary>
    public int CenterIndex
    {
        get { return mCenter; }
        set
        {
            mCenter = value;
            if (value >= 0 && itemCount > 0) offset = value * space - (viewLength - space) * 0.5f;
        }
    }
    /// <summary>Set to have the next WrapContent fill every row again.</summary>
    public bool dirty = false;

    public UIScrollView mScroll;
    public UIScrollBar scrollBar;

    public OnInitializeItem onInitializeItem;
    public OnChildCenter onChildCenter;
    public OnListEdge onListOnTop;
    public OnListEdge onListOnBottom;

    List<Transform> mChildren = new List<Transform>();
    Dictionary<Transform, int> mPlaces = new Dictionary<Transform, int>();
    bool mHorizontal = false;
    UIPanel mPanel;
    int mTop = -1, mBottom = -1;
    int mCenter = -1;

    int space { get { return Mathf.Max(1, mHorizontal ? itemXSpace : itemYSpace); } }

    void Awake()
    {
        FindScroll();
    }

    void Start()
    {
        if (mChildren.Count == 0) SortBasedOnScrollMovement();
        WrapContent();
    }

    void OnDestroy()
    {
        if (mPanel != null) mPanel.onClipMove -= OnMove;
        if (mScroll != null) mScroll.onDragFinished -= OnDragFinished;
    }

    void OnMove(UIPanel panel) { WrapContent(); }

    void FindScroll()
    {
        if (mScroll == null) mScroll = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (mScroll == null || mPanel != null) return;
        mHorizontal = mScroll.movement == UIScrollView.Movement.Horizontal;
        mPanel = mScroll.panel;
        if (mPanel != null) mPanel.onClipMove += OnMove;
        mScroll.onDragFinished += OnDragFinished;
    }

    // A wheel (one that reports its centre) centres the place nearest the middle when a drag ends.
    void OnDragFinished()
    {
        if (onChildCenter != null) MoveToCenter(Mathf.RoundToInt((offset + (viewLength - space) * 0.5f) / space), true);
    }

    /// <summary>How far the list is scrolled from its first place, along its axis.</summary>
    float offset
    {
        get
        {
            if (mPanel == null) return 0f;
            Vector2 co = mPanel.clipOffset;
            return mHorizontal ? co.x : -co.y;
        }
        set
        {
            if (mScroll == null || mPanel == null) return;
            Vector2 co = mPanel.clipOffset;
            mScroll.MoveRelative(mHorizontal ? new Vector3(co.x - value, 0f, 0f) : new Vector3(0f, co.y + value, 0f));
        }
    }

    float viewLength
    {
        get
        {
            if (mPanel == null) return space * mChildren.Count;
            Vector4 cr = mPanel.finalClipRegion;
            return mHorizontal ? cr.z : cr.w;
        }
    }

    /// <summary>Takes the children as the rows, in their order along the scroll axis.</summary>
    public void SortBasedOnScrollMovement()
    {
        FindScroll();
        mChildren.Clear();
        mPlaces.Clear();
        for (int i = 0; i < transform.childCount; ++i) mChildren.Add(transform.GetChild(i));
        if (mHorizontal) mChildren.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else mChildren.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        dirty = true;
    }

    /// <summary>Shows count data places (none by default); rePos scrolls back to the first.</summary>
    public void ResetContent(int count = 0, bool rePos = false)
    {
        FindScroll();
        if (mChildren.Count == 0 || mChildren.Count != transform.childCount) SortBasedOnScrollMovement();
        itemCount = count;
        if (rePos) offset = 0f;
        mTop = mBottom = -1;
        dirty = true;
        WrapContent();
    }

    /// <summary>Shows count data places from where the list stands.</summary>
    public void RefreshContent(int count)
    {
        itemCount = count;
        dirty = true;
        WrapContent();
    }

    /// <summary>Gives each data place in view a row, and fills the rows whose place changed.</summary>
    public void WrapContent()
    {
        int n = mChildren.Count;
        if (n == 0) return;
        int first = Mathf.Clamp(Mathf.FloorToInt(offset / space), 0, Mathf.Max(0, itemCount - n));
        for (int i = 0; i < n; ++i)
        {
            int place = first + i;
            int row = place % n;
            Transform t = mChildren[row];
            if (t == null) continue;
            int old;
            if (!dirty && mPlaces.TryGetValue(t, out old) && old == place) continue;
            mPlaces[t] = place;
            t.localPosition = mHorizontal ? new Vector3(place * space, 0f, 0f) : new Vector3(0f, -place * space, 0f);
            bool show = place < itemCount;
            t.gameObject.SetActive(show);
            if (show && onInitializeItem != null) onInitializeItem(t.gameObject, place, row);
        }
        dirty = false;
        if (scrollBar != null) scrollBar.value = barValue;

        int top = offset <= 0f ? 1 : 0;
        int bottom = offset + viewLength >= itemCount * space ? 1 : 0;
        if (top != mTop)
        {
            mTop = top;
            if (onListOnTop != null) onListOnTop(top == 1);
        }
        if (bottom != mBottom)
        {
            mBottom = bottom;
            if (onListOnBottom != null) onListOnBottom(bottom == 1);
        }
    }

    /// <summary>The scrolled part of the list, 0 at the first place and 1 past the last.</summary>
    public float barValue
    {
        get { return itemCount <= 0 ? 0f : Mathf.Clamp01(offset / (itemCount * space)); }
        set { offset = Mathf.Clamp01(value) * itemCount * space; }
    }

    /// <summary>Scrolls so that the data place index is the first in view.</summary>
    public void ScrollToIndex(int index)
    {
        offset = Mathf.Clamp(index, 0, Mathf.Max(0, itemCount - 1)) * space;
    }

    /// <summary>Scrolls so that the data place index stands in the centre, and reports it.</summary>
    public void MoveToCenter(int index, bool animate)
    {
        if (itemCount <= 0) return;
        CenterIndex = Mathf.Clamp(index, 0, itemCount - 1);
        if (onChildCenter != null) onChildCenter(CenterIndex);
    }

    /// <summary>Moves the list by delta (as a drag of the content would), kept within its ends.</summary>
    public void Drag(Vector3 delta, float strength)
    {
        if (mScroll == null) return;
        mScroll.MoveRelative(mHorizontal ? new Vector3(delta.x, 0f, 0f) : new Vector3(0f, delta.y, 0f));
        float max = Mathf.Max(0f, itemCount * space - viewLength);
        float o = offset;
        if (o < 0f || o > max) offset = Mathf.Clamp(o, 0f, max);
    }
}
