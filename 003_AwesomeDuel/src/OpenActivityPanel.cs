/*
 * Activity menu panel. A recycling list shows the activity buttons, and the panel tracks which
 * pooled button object currently stands for which activity index. When the list binds an object to
 * an index, the panel raises Action_ShowActivityItem, and the controller fills the entry through
 * SetActivityItem. A click marks that entry as selected and raises Action_ActivitySelected.
 * Activity pages are parented under a page root and hidden as a group, and a mask plus a copy
 * under the top menu can cover the panel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class OpenActivityPanel : BaseDialogPanel
{
    static public event System.Action Action_Destroy;
    static public event System.Action Action_Exit;
    static public event System.Action<int> Action_ActivitySelected;
    /// <summary>
    /// The arguments are the list index and a tip type, which OnActivityItem always passes as -1.
    /// </summary>
    static public event System.Action<int, int> Action_ShowActivityItem;

    public GameObject m_Exit;
    public UIWrapContentEx m_ActivityList;
    private GameObject masktop;

    private class ActivityItem
    {
        public GameObject root;
        public UIButton btn;
        public UITexture icon;
        public UILabel value;
        public RedPoint m_RedPoint;
        public int index;
    }

    /// <summary>
    /// int.MaxValue stands for no selection, because list indices bound by the wrap list do not
    /// reach it.
    /// </summary>
    private int m_SelectActivityIndex = int.MaxValue;
    /// <summary>
    /// Per-object cache, built once for each pooled list object.
    /// </summary>
    private Dictionary<GameObject, ActivityItem> m_ActivityItems = new Dictionary<GameObject, ActivityItem>();
    /// <summary>
    /// Latest object bound to each list index. Old entries remain after an object is reused, so
    /// lookups are checked against the item's own index.
    /// </summary>
    private Dictionary<int, GameObject> m_ActivityItemIndexs = new Dictionary<int, GameObject>();

    //Real init
    public void InitWidgets()
    {
        if (m_Inited)
            return;

        UIEventListener.Get(m_PageUp).onClick += delegate(GameObject go){
			// The page buttons scroll the list by three item rows up or down.
			m_ActivityList.Drag(new Vector3(0, 3 * m_ActivityList.itemYSpace, 0), 12);
		};

        UIEventListener.Get(m_PageDown).onClick += delegate(GameObject go){
			m_ActivityList.Drag(new Vector3(0, - 3 * m_ActivityList.itemYSpace, 0), 12);
		};

        m_ActivityList.onInitializeItem = OnActivityItem;
        // Reaching either end of the list hides the matching page button.
        m_ActivityList.onListOnTop = delegate(bool b) { m_PageUp.SetActive(false); };
        m_ActivityList.onListOnBottom = delegate(bool b) { m_PageDown.SetActive(false); };
        
        m_Inited = true;
    }

    public override void Close()
    {
        Action_Exit();
        base.Close();
    }

    public void SetMask(bool ismask)
    {
        mask.SetActive(ismask);
        // The copy of the mask under TopMenu is cloned on the first call only, then toggled
        // together with the original.
        if(masktop == null)
        {
            masktop = (GameObject)Instantiate(mask);
            masktop.SetActive(false);
            var t = masktop.transform;
            t.parent = transform.Find("TopMenu");
            t.localPosition = Vector3.zero;
            t.localRotation = mask.transform.localRotation;
            t.localScale = mask.transform.localScale;
        }
        masktop.SetActive(ismask);
    }

    public void SelectItem(int index)
    {
        if (m_ActivityItemIndexs.ContainsKey(index))
            ClickedActivityItem(m_ActivityItemIndexs[index]);
    }

    public void ResetActivitys(int iCount, bool rePos)
    {
        m_SelectActivityIndex = int.MaxValue;
        m_ActivityList.ResetContent(iCount, rePos);
    }

    /// <summary>
    /// First re-enables the button of the previous selection, if its index is still bound. It then
    /// disables the clicked button and stores its index, so only one entry shows as selected at a
    /// time.
    /// </summary>
    void ClickedActivityItem(GameObject go)
    {
        //如果当前的值被选中了，则进行一次切换

        if (m_ActivityItemIndexs.ContainsKey(m_SelectActivityIndex) && m_ActivityItems.ContainsKey(m_ActivityItemIndexs[m_SelectActivityIndex]))
        {
            ActivityItem activeItem = m_ActivityItems[m_ActivityItemIndexs[m_SelectActivityIndex]];
            activeItem.btn.isEnabled = true;
        }

        if (m_ActivityItems.ContainsKey(go))
        {
            ActivityItem activeItem = m_ActivityItems[go];
            m_SelectActivityIndex = activeItem.index;
            activeItem.btn.isEnabled = false;
            if (Action_ActivitySelected != null)
                Action_ActivitySelected(m_SelectActivityIndex);
        }
    }

    void InitActivityItem(GameObject go)
    {
        ActivityItem item = new ActivityItem();
        item.root = go;
        item.btn = go.GetComponent<UIButton>();
        
        item.icon = go.transform.FindChild("icon").GetComponent<UITexture>();
        item.value = go.transform.FindChild("value").GetComponent<UILabel>();


        item.m_RedPoint = go.GetComponent<RedPoint>();

        // Registered once per object, since InitActivityItem runs only for objects that are not
        // yet cached.
        UIEventListener.Get(go).onClick += ClickedActivityItem;
        m_ActivityItems.Add(go, item);
    }

    void OnActivityItem(GameObject go, int realIndex, int rowIndex)
    {
        if (go == null)
            return;

        int iTipType = -1;

        if (!m_ActivityItems.ContainsKey(go))
        {
            InitActivityItem(go);        
        }
        // Rebinds a recycled object: both maps are updated so that clicks and later
        // SetActivityItem calls resolve to the new index.
        m_ActivityItemIndexs[realIndex] = go;
        m_ActivityItems[go].index = realIndex;
		Action_ShowActivityItem(realIndex, iTipType);
    }

    public void SetTime(string strTime)
    {
        m_Time.text = strTime;
    }

    public void SetTips(int iIndex, bool hasTip)
    {
    }

    public void SetActivityItem(int iIndex, string icon, string value, bool hasTip, bool bSelected,uint RedPoint)
    {
        if (!m_ActivityItemIndexs.ContainsKey(iIndex))
            return;

        if (!m_ActivityItems.ContainsKey(m_ActivityItemIndexs[iIndex]))
            return;

        ActivityItem item = m_ActivityItems[m_ActivityItemIndexs[iIndex]];
        // Rejects stale calls whose index has since been rebound to another object. For example,
        // index 2 is ignored once its object has been rebound to index 7.
        if (item.index != iIndex)
            return;
        item.value.text = value;
        UISetUITexturePath.Get(item.icon.gameObject).notFoundPath = "Icon/acticon/activity32";
        UISetUITexturePath.Get(item.icon.gameObject).SetPath("Icon/acticon/" + icon, true);

        // The object name carries the red-point event id, and the red point is switched to that id
        // plus 300.
        item.root.name = RedPoint.ToString();//设置每个红点代表的活动事件ID
        item.m_RedPoint.EnumChange((int)RedPoint + 300);
        item.m_RedPoint.autoPosition = false;

        //控制属性
        item.btn.isEnabled = !bSelected;

        // A selected entry is shown as a disabled button and becomes the current selection.
        if (bSelected)
        {
            m_SelectActivityIndex = iIndex;
        }

    }

    public void AddPage(GameObject page)
    {
        // 设置面板depth为1，否则容易被其他DialogPage遮盖
        UIPanel panel = page.GetComponent<UIPanel>();
        if (panel != null)
            panel.depth = 1;

        Addchild(page, m_PageRoot);
        page.SetActive(true);
    }

    public void HideAllPage()
    {
        // Walks the children backwards and deactivates each one, leaving them parented under the
        // page root.
        for (int i = m_PageRoot.transform.childCount - 1; i >= 0; i-- )
        {
            m_PageRoot.transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    private void Addchild(GameObject child, GameObject parent)
    {
        Transform t = child.transform;
        t.parent = parent.transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        // Copies the parent's layer, so cameras that cull by layer treat the page like its parent.
        child.layer = parent.layer;
    }

    public GameObject m_PageUp;
    public GameObject m_PageDown;
    public GameObject mask;
    public GameObject m_PageRoot;
    public UILabel m_Time;
    public UILabel m_OpenSoon;

    public void SetOpenSoon(bool bActive)
    {
        m_OpenSoon.gameObject.SetActive(bActive);
    }

    // Use this for initialization
    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
        // The mask starts hidden until SetMask turns it on.
        mask.SetActive(false);

    }

    void OnDestroy()
    {
        if (Action_Destroy != null)
            Action_Destroy();
    }

    void Start()
    {        
    }

    void Update()
    {
    }
}
