/*
 * Rows come from a pooled wrap list: each time a row comes into view, OnActivityItem caches its
 * widgets by row object, stamps the row's data index and asks the owner to fill it through
 * Action_ShowActivityItem. The owner then calls SetActivityItem and SetTips, which find the row by
 * data index through GetItem. m_Selected holds the chosen data index, and the chosen row's button
 * is disabled. Activity pages are parented under m_PageRoot by AddPage and hidden by HideAllPage.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The activity panel: a wrap list of activities on the left (ActProxy or ActivityProxy fills each
/// row on Action_ShowActivityItem and hears the chosen one on Action_ActivitySelected) and the
/// chosen activity's page on the right. Closing raises Action_Exit, destroying Action_Destroy.
/// </summary>
public class ActivityPanel : BaseDialogPanel
{
    public static event System.Action Action_Destroy;
    public static event System.Action Action_Exit;
    public static event System.Action<int> Action_ActivitySelected;
    public static event System.Action<int, int> Action_ShowActivityItem;

    public UIWrapContentEx m_ActivityList;
    public GameObject m_PageRoot;
    public GameObject mask;
    public UILabel m_Time;
    public UILabel m_OpenSoon;

    class ActivityItem
    {
        public GameObject root;
        public UIButton btn;
        public UITexture icon;
        public UILabel value;
        public GameObject tip;
        public int index;
    }

    /// <summary>
    /// Data index of the chosen activity, or -1 for none; a click or SetActivityItem with bSelected
    /// sets it, and ResetActivitys clears it.
    /// </summary>
    int m_Selected = -1;
    /// <summary>
    /// Keyed by pooled row object, so a row keeps its entry while its index changes as the list
    /// scrolls.
    /// </summary>
    readonly Dictionary<GameObject, ActivityItem> m_Items = new Dictionary<GameObject, ActivityItem>();

    protected override void Awake()
    {
        base.Awake();
        if (m_ActivityList != null) m_ActivityList.onInitializeItem = OnActivityItem;
        if (mask != null) mask.SetActive(false);
    }

    public override void Close()
    {
        if (Action_Exit != null) Action_Exit();
        base.Close();
    }

    // The pages go with the panel, out of the UI manager's panels too (so a later open loads them again).
    void OnDestroy()
    {
        // The true argument includes inactive pages, so hidden pages are removed from the UI
        // manager too.
        foreach (BasePanel page in m_PageRoot.GetComponentsInChildren<BasePanel>(true))
            UIManager.instance.DestroyPanel(page.panelName, true);
        if (Action_Destroy != null) Action_Destroy();
    }

    T Find<T>(GameObject go, string name) where T : Component
    {
        Transform t = go.transform.Find(name);
        return t != null ? t.GetComponent<T>() : null;
    }

    void OnActivityItem(GameObject go, int realIndex, int rowIndex)
    {
        ActivityItem item;
        // A row is built and its click handler added only the first time the pool shows it, so the
        // += never stacks on a reused row.
        if (!m_Items.TryGetValue(go, out item))
        {
            item = new ActivityItem();
            item.root = go;
            item.btn = go.GetComponent<UIButton>();
            item.icon = Find<UITexture>(go, "icon");
            item.value = Find<UILabel>(go, "value");
            Transform tip = go.transform.Find("tip");
            item.tip = tip != null ? tip.gameObject : null;
            UIEventListener.Get(go).onClick += ClickedActivityItem;
            m_Items.Add(go, item);
        }
        // A reused row now stands for a new data index; clicks and GetItem read this value.
        item.index = realIndex;
        if (Action_ShowActivityItem != null) Action_ShowActivityItem(realIndex, rowIndex);
    }

    ActivityItem GetItem(int index)
    {
        // Only a row that is active and shows this index matches; a data index scrolled out of
        // view gives null, and the setters do nothing for it.
        foreach (ActivityItem item in m_Items.Values)
            if (item.index == index && item.root.activeSelf) return item;
        return null;
    }

    void ClickedActivityItem(GameObject go)
    {
        ActivityItem item;
        // A click on the row already chosen raises nothing.
        if (!m_Items.TryGetValue(go, out item) || item.index == m_Selected) return;
        // The old row is null when it is out of view, so its button is not re-enabled here.
        ActivityItem old = GetItem(m_Selected);
        if (old != null && old.btn != null) old.btn.isEnabled = true;
        m_Selected = item.index;
        if (item.btn != null) item.btn.isEnabled = false;
        if (Action_ActivitySelected != null) Action_ActivitySelected(m_Selected);
    }

    public void ResetActivitys(int iCount, bool rePos)
    {
        // Cleared before the list refills, so a SetActivityItem with bSelected can record the
        // choice again.
        m_Selected = -1;
        m_ActivityList.ResetContent(iCount, rePos);
    }

    public void SetTime(string strTime)
    {
        if (m_Time != null) m_Time.text = strTime;
    }

    public void SetOpenSoon(bool bActive)
    {
        if (m_OpenSoon != null) m_OpenSoon.gameObject.SetActive(bActive);
    }

    public void SetMask(bool ismask)
    {
        if (mask != null) mask.SetActive(ismask);
    }

    public void SetTips(int iIndex, bool hasTip)
    {
        ActivityItem item = GetItem(iIndex);
        if (item != null && item.tip != null) item.tip.SetActive(hasTip);
    }

    public void SetActivityItem(int iIndex, string icon, string value, bool hasTip, bool bSelected, ActivityAllInfokey key)
    {
        ActivityItem item = GetItem(iIndex);
        if (item == null) return;
        if (item.value != null) item.value.text = value;
        if (item.icon != null)
        {
            // The fallback path is set before SetPath, so a missing icon shows the default
            // activity icon.
            UISetUITexturePath.Get(item.icon.gameObject).notFoundPath = "Icon/acticon/activity32";
            UISetUITexturePath.Get(item.icon.gameObject).SetPath("Icon/acticon/" + icon, true);
        }
        if (item.tip != null) item.tip.SetActive(hasTip);
        if (item.btn != null) item.btn.isEnabled = !bSelected;
        // Records the selection without raising Action_ActivitySelected.
        if (bSelected) m_Selected = iIndex;
    }

    public void AddPage(GameObject page)
    {
        UIPanel panel = page.GetComponent<UIPanel>();
        if (panel != null) panel.depth = 1;
        Transform t = page.transform;
        // After reparenting, the local transform is reset so the page sits at the root's origin
        // with unit scale, and its layer is matched so the root's camera draws it.
        t.parent = m_PageRoot.transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        page.layer = m_PageRoot.layer;
        page.SetActive(true);
    }

    public void HideAllPage()
    {
        // Every child page is deactivated, whether shown or not; pages stay parented under the
        // root.
        for (int i = m_PageRoot.transform.childCount - 1; i >= 0; i--)
            m_PageRoot.transform.GetChild(i).gameObject.SetActive(false);
    }
}
