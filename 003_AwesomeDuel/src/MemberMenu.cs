/*
 * Shows a pop-up for a guild member with role icon, name, time since joining, last offline date,
 * and one pooled row per interaction entry. AdjustTargetPosition fills it and places it at the
 * mouse, clamped to the UI root. Clicking a row raises Action_Interactive with that row's type,
 * and clicking the mask raises Action_Exit. Update closes the menu once the selected UI object
 * moves outside it. Rows come from a named shared spawn pool that is prepared in Awake and
 * released on destroy.
 */
using System.Collections.Generic;
using UnityEngine;
using PathologicalGames;
using System;
using RALSAVO;

public class MemberMenu : BaseDialogPanel
{
    public UITexture m_Icon;
    public UILabel m_MemberName;
    public UILabel m_Join;
    public UILabel m_OffLine;
    public UISprite m_BkSprite;
    public UISprite m_TopBk;
    public GameObject m_InteractiveRoot;
    public GameObject m_MemberInteractivePref;
    public UIGrid m_Grid;

    public static event Action Action_Exit;
    public static event Action<MemberInteractiveType> Action_Interactive;

    private SpawnPool _pool;
    UnityEngine.Transform m_Root;

    public UnityEngine.Camera m_Camera;

    GameObject mSelection;

    UIRoot m_UIRoot;

    /// <summary>
    /// The m_Inited guard turns repeat calls into no-ops, so the mask handler is not added twice
    /// through +=.
    /// </summary>
    public void InitWidgets()
    {
        if (m_Inited)
            return;

        InitPool();

        Transform mask = this.transform.FindChild("maskbk");

        UIEventListener.Get(mask.gameObject).onClick += (GameObject go) => { Action_Exit(); };

        m_Root = this.transform.FindChild("root");
        m_Inited = true;
    }

    void OnDestroy()
    {
        RecyclingPools();
    }

    private void RecyclingPools()
    {
        _pool.RemovePrefabPool(m_MemberInteractivePref.transform);
        _pool.DeAllReParent();
    }

    private void CreateTest(Dictionary<MemberInteractiveType, string> interactives)
    {
        // Earlier rows are despawned first, so each call shows only the current entries.
        _pool.DeAllReParent();

        //创建
        foreach (var interactive in interactives)
        {
            Transform t = _pool.Spawn(m_MemberInteractivePref.transform, Vector3.zero, Quaternion.identity, m_InteractiveRoot.transform, 0);
            t.localPosition = Vector3.zero;
            t.localScale = Vector3.one;

            // Each row keeps its key in UserData, and the click handler reads it back from the
            // clicked object.
            UserData.Get(t.gameObject).obj = interactive.Key;

            Transform child = t.FindChild("value");
            UILabel label = child.GetComponent<UILabel>();
            label.text = interactive.Value;

            UIEventListener.Get(t.gameObject).onClick = (GameObject go) => { Action_Interactive((MemberInteractiveType)UserData.Get(go).obj); };
        }

        // Height grows with the row count: a top of 60, padding of 10 and three rows of 40 give 60
        // + 10 + 120 = 190.
        m_BkSprite.height = (int)m_TopBk.localSize.y + 10 + interactives.Count * (int)m_Grid.cellHeight;

        m_Grid.Reposition();
    }

    private void InitPool()
    {
        // The pool is fetched by name, and the prefab pool is registered only when absent, so
        // menus sharing that pool name reuse one registration.
        _pool = SingletonBehaviour<PoolAdmin>.instance.FetchSpawnPool("GuildMemberInteractive");
        _pool.dontReparent = true;
        _pool.group.localPosition = new Vector3(1, 0, 0);
        _pool.matchPoolScale = true;
        _pool.group.localRotation = Quaternion.identity;
        if (_pool.GetPrefab(m_MemberInteractivePref.transform) == null)
        {
            PrefabPool prefabPool = new PrefabPool(m_MemberInteractivePref.transform);
            prefabPool.preloadAmount = 2;
            prefabPool.cullDespawned = false;
            prefabPool.cullAbove = 4;
            prefabPool.cullDelay = 1;
            prefabPool.limitInstances = true;
            prefabPool.limitAmount = 10;
            prefabPool.limitFIFO = true;
            _pool.CreatePrefabPool(prefabPool);
        }
    }

    public void AdjustTargetPosition(Dictionary<MemberInteractiveType, string> interactives, Vector3 screenPos, Vector3 offset, GuildMemberInfo info)
    {
        CreateTest(interactives);

        uint nowTime = (uint)(Singleton<TimeManager>.instance.GetServerSeconds());

        // Example: server time 1000 and joinTime 400 give 600 seconds, formatted by TimeFormat2.
        string joinTime = DateTimeUtils.TimeFormat2(nowTime - info.joinTime);
        string lastTim;
        // An offline time of 0 shows the "guildproxy_12" string-table text; any other value is
        // shown as a yyyy-MM-dd date.
        if (info.genInfo.nOfflineTime == 0)
        {
            lastTim = Singleton<StringTableReader>.instance.GetItem("guildproxy_12");
        }
        else
        {
            lastTim = DateTimeUtils.TimeFormat(info.genInfo.nOfflineTime, "yyyy-MM-dd");
        }

        if (m_UIRoot == null)
            m_UIRoot = this.GetComponentInParent<UIRoot>();

        string memberName = info.genInfo.stRolePublicInfo.szRoleName;
        NGUIUtil.SetRolePhotoIcon(m_Icon,info.genInfo.stRolePublicInfo.nRoleID);
        m_MemberName.text = memberName;
        m_Join.text = joinTime;
        m_OffLine.text = lastTim;

        //计算屏幕偏移
        Vector2 scrSize = new Vector2(m_UIRoot.manualWidth, m_UIRoot.manualHeight);

        if (m_Root == null)
            return;

        // Placement comes from Input.mousePosition through m_Camera, converted into this panel's
        // local space.
        Vector3 point = m_Camera.ScreenToWorldPoint(Input.mousePosition);
        Vector3 localV = this.transform.InverseTransformPoint(point);

        Vector2 size = GetBkSize();
        Vector2 halfSize = size / 2;
        float x = 0;
        float y = 0;
        // The background's half-size keeps it inside the root. Example: activeHeight 640 and a
        // background 200 high give half 100; a mouse y of -300 yields -400 < -320, so y = -320 +
        // 100 = -220.
        if (localV.y - halfSize.y < -m_UIRoot.activeHeight / 2)
        {
            y = -m_UIRoot.activeHeight / 2 + halfSize.y;
        }
        else if (localV.y + halfSize.y > m_UIRoot.activeHeight / 2)
        {
            y = m_UIRoot.activeHeight / 2 - halfSize.y;
        }
        else
        {
            y = localV.y;
        }

        // Horizontal clamping uses manualWidth, while vertical clamping uses activeHeight.
        if (localV.x + halfSize.x > scrSize.x / 2)
        {
            x = scrSize.x / 2 - halfSize.x;
        }
        else if (localV.x - halfSize.x < -scrSize.x / 2)
        {
            x = -scrSize.x / 2 + halfSize.x;
        }
        else
        {
            x = localV.x;
        }

        m_Root.localPosition = new Vector3(x, y, localV.z);
    }

    public Vector2 GetBkSize()
    {
        return m_BkSprite.localSize;
    }

    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
    }

    void Start()
    {

    }

    protected override void OnEnable()
    {
        base.OnEnable();

        // Records the selection at enable so that the click which opened the menu does not count
        // as a change.
        mSelection = UICamera.selectedObject;
    }

    /// <summary>
    /// Stays open while the selection is the menu or one of its children; any other selection
    /// change, such as a click elsewhere, closes it.
    /// </summary>
    void Update()
    {
        if (UICamera.selectedObject != null && NGUITools.IsChild(this.gameObject.transform, UICamera.selectedObject.transform))
        {
            return;
        }
        if (mSelection != UICamera.selectedObject)
        {
            mSelection = null;
            this.Close();
        }
    }
}
