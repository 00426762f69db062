/*
 * Drives the guild dialog's tabbed pages and its post and permission lists. GuildPanel builds its
 * widgets once, from Awake or OnEnable. It links each tab button to a page through an index stored
 * in UserData. Switching tabs shows one page and raises Action_Tab. GuildPostList keeps fixed
 * pools of 8 post rows and 5 power rows inside UIWrapContentEx lists. When the list binds a pooled
 * row to a data index, the row's new and old indexes go to listeners, and SetPostItem and
 * SetPowerItem fill the row only if it is still bound to that index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;

public class GuildPanel : BaseDialogPanel {

    // Tab切换事件
    public static event Action<GuildTab> Action_Tab;
    // 退出按钮事件
    public static event Action Action_Exit;

    /// <summary>
    /// A click on this object raises the static Action_Exit event.
    /// </summary>
    public GameObject m_Exit;

    public GuildInfoPage infoPage;

    public GuildMemberPage memberPage;

    public GuildMemberList memberList;

    public GuildApplyList applyList;

    public GuildEventList eventList;

    public GuildPostList postList;

    public GuildManagePage managepage;

    public GuildFacilityPage facilitypage;

    /// <summary>
    /// Title label, set through SetTTL.
    /// </summary>
    public UILabel ttl;

    private SimpleToggle m_TabToggle;
    /// <summary>
    /// Links each GuildTab value to its page object. InitRightTab fills it, and SetRightToggle
    /// turns on only the matching page.
    /// </summary>
    private Dictionary<GuildTab, GameObject> m_PageRight = new Dictionary<GuildTab, GameObject>();
    /// <summary>
    /// The array position becomes the GuildTab value. Each name forms the button path
    /// root/page_tab/name and the page path root/name_page. Example: index 1 finds "manage" and
    /// root/manage_page and stores them as (GuildTab)1.
    /// </summary>
    private string[] guildTab = new string[] { "info", "manage", "facility", "member" };

    private SimpleToggle m_MemberToggle;
    /// <summary>
    /// Links each MemberPage value to its sub-page under member_page, filled by InitMember.
    /// </summary>
    private Dictionary<MemberPage, GameObject> m_PageMember = new Dictionary<MemberPage, GameObject>();

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void InitWidgets()
    {
        // Awake and OnEnable both call this method; the flag stops the exit listener and the
        // sub-page setup from running twice.
        if (m_Inited)
        {
            return;
        }

        // 退出按钮
        UIEventListener.Get(m_Exit).onClick += (GameObject go) =>
        {
            Action_Exit();
        };

        InitRightTab();
        m_Inited = true;

        // 初始化玩家页面
        memberPage.InitWidgets();

        memberList.InitWidgets();

        applyList.InitWidgets();

        eventList.InitWidgets();

        infoPage.InitWidgets();

        postList.InitWidgets();

        facilitypage.InitWidgets();
    }
    public void SetClickedPostItem(int index)
    {
        postList.SetClickedPostItem(index);
    }
    public void SetTTL(string ttl)
    {
        this.ttl.text = ttl;
    }

    // 初始化tab窗口控件
    private void InitRightTab()
    {
        // 默认选中第一个
        m_TabToggle = transform.FindChild("root/page_tab").GetComponent<SimpleToggle>();
        // The toggle is marked not selectable, and its disable event goes through the same
        // delegate, so both paths switch pages the same way.
        m_TabToggle.Init(ToggleRightDelegate);
        m_TabToggle.m_bSelectable = false;
        m_TabToggle.onToggleDisableEvent = delegate(GameObject go)
        {
            ToggleRightDelegate(go);
        }; 

        for (int i = 0; i < guildTab.Length; i++)
        {

            Transform tab = m_TabToggle.gameObject.transform.Find(guildTab[i]);
            // The loop stops at the first missing button or page, so later tabs stay unmapped. A
            // button found before a missing page still gets its index.
            if (null == tab)
            {
                break;
            }
            // The stored index is what ToggleRightDelegate later casts back to a GuildTab.
            UserData.Get(tab.gameObject).obj = i;

            Transform page = transform.Find("root/" + guildTab[i] + "_page");
            if (null == page)
            {
                break;
            }
            m_PageRight[(GuildTab)i] = page.gameObject;
        }

        // Info is selected at startup, which already raises Action_Tab once during setup.
        SetRightToggle(GuildTab.Info);
    }

    private void ToggleRightDelegate(GameObject go)
    {
        Debug.LogWarning("UserData.Get(go).obj" + UserData.Get(go).obj);
        // Relies on UserData.obj holding the boxed int stored in InitRightTab; it is unboxed to
        // int and then cast to the enum.
        SetRightToggle((GuildTab)((int)(UserData.Get(go).obj)));
    }

    public void SetRightToggle(GuildTab tab)
    {
        // The toggle's button index is the enum's int value, which matches the order of guildTab.
        m_TabToggle.ToggleButton((int)tab);
        foreach (KeyValuePair<GuildTab, GameObject> pair in m_PageRight)
        {
            pair.Value.SetActive(pair.Key == tab);
        }

        // Listeners are told about every tab change, including the default one made during setup.
        if (Action_Tab != null)
        {
            Action_Tab(tab);
        }
    }

    // 初始化tab窗口控件
    private void InitMember()
    {
        // 默认选中第一个
        m_MemberToggle = transform.FindChild("root/member_page/page_tab2").GetComponent<SimpleToggle>();
        m_MemberToggle.Init(ToggleMemberDelegate);

        // Array positions become MemberPage values; "list" is 0, which
        // SetMemberToggle(MemberPage.Listing) selects below.
        string[] guildMemberTab = new string[] { "list", "apply", "event" };

        for (int i = 0; i < guildMemberTab.Length; i++)
        {

            Transform tab = m_MemberToggle.gameObject.transform.Find(guildMemberTab[i]);
            if (null == tab)
            {
                break;
            }
            UserData.Get(tab.gameObject).obj = i;

            // Member sub-pages sit under root/member_page, for example root/member_page/apply_page
            // for index 1.
            Transform page = transform.Find("root/member_page/" + guildMemberTab[i] + "_page");
            if (null == page)
            {
                break;
            }
            m_PageMember[(MemberPage)i] = page.gameObject;
        }

        SetMemberToggle(MemberPage.Listing);
    }

    private void ToggleMemberDelegate(GameObject go)
    {
        Debug.LogWarning("UserData.Get(go).obj" + UserData.Get(go).obj);
        SetMemberToggle((MemberPage)((int)(UserData.Get(go).obj)));
    }

    public void SetMemberToggle(MemberPage tab)
    {
        m_MemberToggle.ToggleButton((int)tab);
        // Only the chosen member sub-page stays active.
        foreach (KeyValuePair<MemberPage, GameObject> pair in m_PageMember)
        {
            pair.Value.SetActive(pair.Key == tab);
        }
    }

    public void SetGuildMedal(int guildMedal)
    {
        // The medal is sent to both the info page and the manage page so their icons match.
        infoPage.SetGuildIcon(guildMedal);
        managepage.SetGuildIcon(guildMedal);
    }

    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Re-enabling the panel calls InitWidgets again, but it returns early after the first run.
        InitWidgets();
    }
}

public class GuildPostList : MonoBehaviour
{

    public static event Action<int, int> Action_ShowPostItem;
    public static event Action<int> Action_SelectPost;

    public static event Action<int, int> Action_ShowPowerItem;
    public static event Action<int> Action_SelectPower;

    public static event Action<int> Action_ChangeName;

    /// <summary>
    /// Pool sizes: the wrap lists reuse this many row objects, whatever the size of the data.
    /// </summary>
    private const int ms_PostCount = 8;
    private const int ms_PowerCount = 5;

    public UIWrapContentEx m_PostList;
    public GameObject m_PostPrefab;
    public UILabel MyPro;

    public UIWrapContentEx m_PowerList;
    public GameObject m_PowerPrefab;

    /// <summary>
    /// Starts at -1 so that the first click has no earlier row to restore.
    /// </summary>
    private int m_SelectedIndex = -1;
    /// <summary>
    /// With m_PostItemIndexs, gives a two-way link between a row object and the data index it
    /// shows. Old index entries can remain after a row is reused, which is why lookups compare
    /// item.index.
    /// </summary>
    private Dictionary<GameObject, PostItem> m_PostItems = new Dictionary<GameObject, PostItem>();
    private Dictionary<int, GameObject> m_PostItemIndexs = new Dictionary<int, GameObject>();
    private Dictionary<GameObject, PowerItem> m_PowerItems = new Dictionary<GameObject, PowerItem>();
    private Dictionary<int, GameObject> m_PowerItemIndexs = new Dictionary<int, GameObject>();

    private class PostItem
    {
        public GameObject root;
        public UISprite rootBG;
        public UILabel level;
        public UILabel count;
        public UILabel title;
        public UISprite edit;

        public int index;
        /// <summary>
        /// The alternating background from the pool, put back when the row is deselected.
        /// </summary>
        public string orignalBG;
    }
    private class PowerItem
    {
        public GameObject root;
        public UIWidget rootBG;
        public UILabel title;
        public UILabel desc;
        public UISprite arrow;

        public int index;
    }

    public void SetMyPro(string Pro)
    {
        // The text is a string-table prefix followed by the given value.
        MyPro.text = Singleton<StringTableReader>.instance.GetItem("GuildManagePage_2") + Pro;
    }


    public void InitWidgets()
    {
        InitPost();
        InitPower();
    }

    #region 公会职位列表

    private void InitPost()
    {
        // The pool is built once from InitWidgets. Calling it again would add more rows and
        // duplicate keys.
        for (int i = 0; i < ms_PostCount; i++)
        {

            PostItem postItem = new PostItem();
            if (i == 0)
            {
                // The prefab itself serves as the first row; the other rows are cloned under the
                // list.
                postItem.root = m_PostPrefab;
            }
            else
            {
                postItem.root = NGUITools.AddChild(m_PostList.gameObject, m_PostPrefab);
            }

            postItem.rootBG = postItem.root.transform.GetComponent<UISprite>();
            postItem.level = postItem.root.transform.FindChild("level").GetComponent<UILabel>();
            postItem.count = postItem.root.transform.FindChild("count").GetComponent<UILabel>();
            postItem.title = postItem.root.transform.FindChild("title").GetComponent<UILabel>();
            postItem.edit = postItem.root.transform.FindChild("edit").GetComponent<UISprite>();

            // Stripes follow the row's place in the pool, not its data index: odd i gets "bg_2_9"
            // and even i gets "bg_3_9".
            postItem.rootBG.spriteName = (i % 2 == 1) ? "bg_2_9" : "bg_3_9";
            postItem.orignalBG = postItem.rootBG.spriteName;

            // rootBG sits on the root object, so the clicked object is the same key that
            // m_PostItems uses.
            UIEventListener.Get(postItem.rootBG.gameObject).onClick += ClickedPostItem;
            m_PostItems.Add(postItem.root, postItem);
        }

        // The list's bind callback is attached only after every pooled row is in m_PostItems.
        m_PostList.onInitializeItem = OnPostItem;
    }

    public void ResetPosts(int iCount, bool bRePos)
    {
        m_PostList.ResetContent(iCount, bRePos);
    }

    private void ChangePostItem(GameObject go)
    {
        PostItem postItem = m_PostItems[go];
        Action_ChangeName(postItem.index);
    }
    // 公会职位点击事件
    private void ClickedPostItem(GameObject go)
    {
        // The previous selection is restored only if its index is still bound to a pooled row.
        if (m_PostItemIndexs.ContainsKey(m_SelectedIndex) && m_PostItems.ContainsKey(m_PostItemIndexs[m_SelectedIndex]))
        {
            PostItem unSelected = m_PostItems[m_PostItemIndexs[m_SelectedIndex]];
            unSelected.rootBG.spriteName = unSelected.orignalBG;
            unSelected.edit.gameObject.SetActive(false);
        }
        if (m_PostItems.ContainsKey(go))
        {
            PostItem postItem = m_PostItems[go];

            postItem.rootBG.spriteName = "bg_6_9";
            postItem.edit.gameObject.SetActive(true); ;

            // The selection follows the data index, not the row object, so it survives rows being
            // reused.
            m_SelectedIndex = postItem.index;

            // 选择职位
            if (Action_SelectPost != null)
            {
                Action_SelectPost(m_SelectedIndex);
            }
        }
    }

    /// <summary>
    /// Called when the wrap list binds a row to a data index. Example: a row that showed index 0
    /// now shows index 8, so listeners get (8, 0).
    /// </summary>
    private void OnPostItem(GameObject go, int realIndex, int rowIndex)
    {
        if (null == go)
        {
            return;
        }

        int curindex = -1;
        if (m_PostItems.ContainsKey(go))
        {
            curindex = m_PostItems[go].index;
        }

        // Binding is recorded before listeners are notified, so SetPostItem can find the row for
        // realIndex during the callback.
        m_PostItemIndexs[realIndex] = go;
        m_PostItems[go].index = realIndex;

        Action_ShowPostItem(realIndex, curindex);
    }

    public void SetPostItem(int iIndex, string level, string count, string title, bool bSelect)
    {
        // Indexes that are not bound, or whose row has since moved to another index, are ignored.
        if (!m_PostItemIndexs.ContainsKey(iIndex))
        {
            return;
        }

        if (!m_PostItems.ContainsKey(m_PostItemIndexs[iIndex]))
        {
            return;
        }

        PostItem item = m_PostItems[m_PostItemIndexs[iIndex]];
        if (item.index != iIndex)
        {
            return;
        }

        item.level.text = level;
        item.count.text = count;
        item.title.text = title;
        item.edit.gameObject.SetActive(bSelect);

        // Plain assignment replaces the earlier handler, so rebinding a row never stacks click
        // handlers. The edit click goes ahead only if GuildProxy grants the power to change member
        // duty.
        UIEventListener.Get(item.edit.gameObject).onClick = delegate(GameObject go)
        {
            if (!Singleton<GuildProxy>.instance.IsHavePower(GuildPowerType.GuildPowerType_ChangeGuildMemberDuty, true))
            {
                return;
            }
            ChangePostItem(item.rootBG.gameObject);
        };

        // The same highlight sprite as a click, so a row selected by data shows the same as a
        // clicked one.
        if (bSelect)
        {
            item.rootBG.spriteName = "bg_6_9";
        }
        else
        {
            item.rootBG.spriteName = item.orignalBG;
        }
    }
    #endregion

    #region 公会权限 变量

    private void InitPower()
    {
        // Built the same way as the post pool, but these rows have no stripes or saved background.
        for (int i = 0; i < ms_PowerCount; i++)
        {

            PowerItem powerItem = new PowerItem();
            if (i == 0)
            {
                powerItem.root = m_PowerPrefab;
            }
            else
            {
                powerItem.root = NGUITools.AddChild(m_PowerList.gameObject, m_PowerPrefab);
            }

            powerItem.rootBG = powerItem.root.transform.GetComponent<UIWidget>();
            powerItem.title = powerItem.root.transform.FindChild("title").GetComponent<UILabel>();
            powerItem.desc = powerItem.root.transform.FindChild("desc").GetComponent<UILabel>();
            powerItem.arrow = powerItem.root.transform.FindChild("arrow").GetComponent<UISprite>();

            UIEventListener.Get(powerItem.rootBG.gameObject).onClick += ClickedPowerItem;
            m_PowerItems.Add(powerItem.root, powerItem);

        }

        m_PowerList.onInitializeItem = OnPowerItem;
    }

    public void ResetPowers(int iCount, bool bRePos)
    {
        m_PowerList.ResetContent(iCount, bRePos);
    }

    // 公会权限点击事件
    private void ClickedPowerItem(GameObject go)
    {
        // The click passes the row's current data index, not its place in the pool.
        if (m_PowerItems.ContainsKey(go))
        {
            PowerItem powerItem = m_PowerItems[go];

            // 选择公会权限
            if (Action_SelectPower != null)
            {
                Action_SelectPower(powerItem.index);
            }
        }
    }

    /// <summary>
    /// The same binding steps as OnPostItem, applied to the power list.
    /// </summary>
    private void OnPowerItem(GameObject go, int realIndex, int rowIndex)
    {
        if (null == go)
        {
            return;
        }

        int curindex = -1;
        if (m_PowerItems.ContainsKey(go))
        {
            curindex = m_PowerItems[go].index;
        }

        m_PowerItemIndexs[realIndex] = go;
        m_PowerItems[go].index = realIndex;

        Action_ShowPowerItem(realIndex, curindex);
    }

    public void SetPowerItem(int iIndex, string title, string desc, bool bChecked, bool isChange)
    {
        if (!m_PowerItemIndexs.ContainsKey(iIndex))
        {
            return;
        }

        if (!m_PowerItems.ContainsKey(m_PowerItemIndexs[iIndex]))
        {
            return;
        }
        PowerItem item = m_PowerItems[m_PowerItemIndexs[iIndex]];
        if (item.index != iIndex)
        {
            return;
        }
        item.title.text = title;
        item.desc.text = desc;
        // The arrow shows the checked state; the BoxCollider is turned on only when isChange is
        // true, so other rows ignore clicks.
        item.arrow.gameObject.SetActive(bChecked);
        item.root.GetComponent<BoxCollider>().enabled = isChange;
    }
    #endregion



    /// <summary>
    /// An index with no bound row falls back to the row bound to index 0.
    /// </summary>
    public void SetClickedPostItem(int idnex)
    {
        if (!m_PostItemIndexs.ContainsKey(idnex))
        {
            ClickedPostItem(m_PostItemIndexs[0]);
        }
        else
        {
            ClickedPostItem(m_PostItemIndexs[idnex]);
        }
    }
    // Use this for initialization
    void Awake()
    {
    }

    void Start()
    {
        // Start runs after InitWidgets has built the pools, so GuildProxy can pick the selected
        // post row here.
        Singleton<GuildProxy>.instance.SetClickedPostItem();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
