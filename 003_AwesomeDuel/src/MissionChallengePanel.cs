/*
 * Drives the mission challenge dialog. InitWidgets wires the exit, sweep, multi-sweep and
 * challenge buttons and the NPC name labels to static events, so outside code reacts to clicks,
 * while the Set methods push in text, lock hints, NPC lists and rewards. Reward entries are
 * spawned from a named SpawnPool into either a fixed grid or a random grid. SetAward only spawns
 * and fills one entry, so ResetAward clears earlier entries before a batch and RepositionAward
 * lays the grids out after it. Start runs InitWidgets, and OnDestroy removes the award prefab pool
 * again.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using PathologicalGames;

public class MissionChallengePanel : BaseDialogPanel
{
    // Events
    public static event Action Action_Exit;
    /// <summary>
    /// These events are static, so handlers belong to the class rather than to one panel and stay
    /// attached until they are removed.
    /// </summary>
    public static event Action Action_Sweep;
	public static event Action Action_MultiSweep;
    public static event Action Action_Challenge;
    /// <summary>
    /// The arguments are the hovered NPC label's transform, the NPC id that SetNpcs stored in the
    /// label's UserData, and whether the tooltip is showing.
    /// </summary>
    public static event Action<Transform, int, bool> Action_NpcTips;

    public GameObject m_Exit = null;
    public GameObject m_Sweep = null;
    public UILabel m_SweepStamina = null;
	public GameObject m_MultiSweep = null;
    public GameObject m_Challenge = null;
    public UILabel m_Target = null;
	public UILabel m_Stamina = null;
	public UILabel m_ChallengeCount = null;

    public UILabel m_SweepLock = null;
    public UILabel m_MultiSweepLock = null;

    public UITable m_TitleTable = null;
	public GameObject m_NpcRoot = null;
    /// <summary>
    /// The array length caps how many NPC names SetNpcs can show; any names beyond it are ignored.
    /// </summary>
    public UILabel[] m_Npcs = new UILabel[3];
    public UITable m_NpcTable = null;

    public UIScrollView m_AwardView = null;
    public UITable m_AwardTable = null;
    public UILabel m_FixLabel = null;
    public UIGrid m_FixGrid = null;
    public UILabel m_RanLabel = null;
    public UIGrid m_RanGrid = null;
    public GameObject m_AwardsPrefab = null;
    /// <summary>
    /// InitAwardPool sets this inside InitWidgets, and SetAward, ResetAward and RecyclingPools all
    /// use it, so InitWidgets has to run first.
    /// </summary>
    private SpawnPool _pool = null;

	public int m_FriendPoolsCount = 0;
	public GameObject m_FriendsPrefab = null;
	public UIWrapContentEx m_FriendsList = null;
    public WrapContentImpl<FriendItem> m_FriendImpl = new WrapContentImpl<FriendItem>();
    public WrapContentImpl<FriendItem> friendImpl { get { return m_FriendImpl; } }

    /// <summary>
    /// Holds the child widgets of one spawned award entry. InitAwards fills it from the children
    /// named rarity, icon and count and from the tip bridges on the root, and SetAward uses it only
    /// while filling that entry.
    /// </summary>
    public class AwardsItem
    {
        public GameObject root = null;
        public int index = 0;
        public UISprite rarity = null;
        public UITexture icon = null;
        public UILabel count = null;
        public ItemTipsBridge itemTips = null;
        public PartTipsBridge partTips = null;
    }

	public void InitWidgets()
    {
		// The m_Inited guard keeps a repeated call from adding each click handler a second time.
		if (m_Inited)
			return;

		m_FriendImpl.Init(m_FriendPoolsCount, m_FriendsPrefab, m_FriendsList);

		UIEventListener.Get(m_Exit).onClick += delegate(GameObject go)
		{
			// The exit event fires before Close runs, so its handlers run while the panel has not
			// yet closed.
			if (Action_Exit != null)
				Action_Exit();

            this.Close();
		};

		UIEventListener.Get(m_Sweep).onClick += delegate(GameObject go)
		{
			if (Action_Sweep != null)
				Action_Sweep();
		};

		UIEventListener.Get(m_MultiSweep).onClick += delegate(GameObject go)
		{
			if (Action_MultiSweep != null)
				Action_MultiSweep();
		};

		UIEventListener.Get(m_Challenge).onClick += delegate(GameObject go)
		{
			if (Action_Challenge != null)
				Action_Challenge();
		};

        InitAwardPool();

        for (int i = 0; i < m_Npcs.Length; i++)
        {
            // onTooltip is assigned rather than added, so this replaces any earlier tooltip
            // handler. It reads back the id that SetNpcs stored on the label.
            UIEventListener.Get(m_Npcs[i].gameObject).onTooltip = delegate(GameObject go, bool state)
            {
				UserData userData = go.GetComponent<UserData>();
                int npcId = (int)userData.obj;

                Action_NpcTips(go.transform, npcId, state);
            };
        }

        m_Inited = true;
	}

    private void InitAwardPool()
    {
        // The pool is looked up by name. The award prefab pool is created only when it is not
        // already registered, so a later panel reuses the existing one.
        this._pool = SingletonBehaviour<PoolAdmin>.instance.FetchSpawnPool("MissionChallengeAward");
        this._pool.dontReparent = true;
        this._pool.group.localPosition = new Vector3(1f, 0f, 0f);
        this._pool.group.localRotation = Quaternion.identity;
        if (this._pool.GetPrefab(this.m_AwardsPrefab.transform) == null)
        {
			// The pool preloads 3 entries and caps instances at 16. Because limitFIFO is set, a
			// spawn past the cap takes back the oldest live entry.
			PrefabPool prefabPool = new PrefabPool(this.m_AwardsPrefab.transform);
            prefabPool.preloadAmount = 3;
            prefabPool.cullDespawned = false;
            prefabPool.cullAbove = 16;
            prefabPool.cullDelay = 1;
            prefabPool.limitInstances = true;
            prefabPool.limitAmount = 16;
            prefabPool.limitFIFO = true;
            this._pool.CreatePrefabPool(prefabPool);
        }
    }

	public void SetInfo(string target, string stamina, string count, string sweepStamina)
	{
		m_Target.text = target;
		m_Stamina.text = stamina;
		m_ChallengeCount.text = count;
        m_SweepStamina.text = sweepStamina;
    }

    public void SetNpcs(List<string> npcNames, List<int> npcIds)
    {
		// Null lists, an empty name list, or counts that differ hide the whole NPC block. For
		// example, 2 names with 3 ids hides it.
		if (npcNames == null || npcIds == null || npcNames.Count == 0 || npcNames.Count != npcIds.Count)
        {
			m_NpcRoot.SetActive(false);
        }
        else
        {
            // Every slot is hidden first, so slots left from an earlier, longer list do not stay
            // visible.
            for (int i = 0; i < m_Npcs.Length; i++)
            {
                m_Npcs[i].transform.parent.gameObject.SetActive(false);
            }

            m_NpcRoot.SetActive(true);

            // Both counts bound this loop: 5 names fill only the 3 label slots.
            for (int i = 0; i < npcNames.Count && i < m_Npcs.Length; i++)
            {
                m_Npcs[i].transform.parent.gameObject.SetActive(true);
                m_Npcs[i].text = npcNames[i];
                UserData.Get(m_Npcs[i].gameObject).obj = npcIds[i];
            }

            m_NpcTable.Reposition();
        }

        // The title table is laid out in both branches, because hiding or showing the NPC root
        // changes its size.
        m_TitleTable.Reposition();
    }

    private void InitAwards(AwardsItem item)
    {
        item.rarity = item.root.transform.FindChild("rarity").gameObject.GetComponent<UISprite>();
        item.icon = item.root.transform.FindChild("icon").gameObject.GetComponent<UITexture>();
        item.count = item.root.transform.FindChild("count").gameObject.GetComponent<UILabel>();
        item.itemTips = item.root.gameObject.GetComponent<ItemTipsBridge>();
        item.partTips = item.root.gameObject.GetComponent<PartTipsBridge>();
    }

    public void ResetAward()
    {
        List<Transform> lst = m_FixGrid.GetChildList();
        foreach (Transform child in lst)
        {
            // Each child is detached and removed from the grid. DespawnAll then returns every
            // instance to the pool.
            child.parent = null;
            m_FixGrid.RemoveChild(child);
        }

        lst = m_RanGrid.GetChildList();
        foreach (Transform child in lst)
        {
            child.parent = null;
            m_RanGrid.RemoveChild(child);
        }
        this._pool.DespawnAll();

        m_FixLabel.gameObject.SetActive(false);
        m_RanLabel.gameObject.SetActive(false);
    }

    public void SetSweepAble(bool lockx, string hint)
    {
        // A true lockx grays the button and shows the hint; false clears the gray and hides the
        // hint. The parent table is relaid because the label's visibility changed.
        UIGrayWidget.Get(m_Sweep).Gray = lockx;

        m_SweepLock.text = hint;
        m_SweepLock.gameObject.SetActive(lockx);

        UITable table = m_SweepLock.gameObject.GetComponentInParent<UITable>();
        table.Reposition();
    }

    public void SetMultiSweepAble(bool lockx, string hint)
    {
        UIGrayWidget.Get(m_MultiSweep).Gray = lockx;

        m_MultiSweepLock.text = hint;
        m_MultiSweepLock.gameObject.SetActive(lockx);

        UITable table = m_MultiSweepLock.gameObject.GetComponentInParent<UITable>();
        table.Reposition();
    }

    public void RepositionAward()
    {
        m_FixGrid.Reposition();
        m_RanGrid.Reposition();

        m_AwardTable.Reposition();
        // After layout, the award view scrolls back to its start.
        m_AwardView.SetDragAmount(0, 0, false);
    }

    /// <summary>
    /// fixItem chooses the fixed or random section and makes its label visible. item chooses
    /// whether the entry registers an item tip or a part tip, and id is stored in the entry root's
    /// UserData.
    /// </summary>
    public void SetAward(bool fixItem, int i, uint id, string icon, string rarityBk, string count, bool item)
    {
        Transform parent = null;
        if (fixItem)
        {
            m_FixLabel.gameObject.SetActive(true);
            parent = this._pool.Spawn(this.m_AwardsPrefab.transform, Vector3.zero, Quaternion.identity, this.m_FixGrid.transform);
        }
        else
        {
            m_RanLabel.gameObject.SetActive(true);
            parent = this._pool.Spawn(this.m_AwardsPrefab.transform, Vector3.zero, Quaternion.identity, this.m_RanGrid.transform);
        }

        // When the pool returns nothing, the entry is skipped, but the section label has already
        // been made visible.
        if (parent == null)
        {
            return;
        }

        // Scale is forced to one, so a spawned entry does not keep a scale from its grid parent or
        // from earlier use.
        parent.transform.localScale = Vector3.one;

        AwardsItem awdItem = new AwardsItem();
        awdItem.root = parent.gameObject;
        awdItem.root.SetActive(true);

        InitAwards(awdItem);

        NGUIUtil.SetUITexturePath(awdItem.icon, icon);
        awdItem.count.text = count;
        // An empty rarityBk hides the rarity frame, while the sprite name is still assigned.
        awdItem.rarity.gameObject.SetActive(rarityBk != string.Empty);
        awdItem.rarity.spriteName = rarityBk;

        if (item)
        {
            awdItem.itemTips.Register();
        }
        else
        {
            awdItem.partTips.Register();
        }

        UserData.Get(awdItem.root).obj = id;
    }

    private void InitFriends(FriendItem item)
    {
    }

	private void Start()
	{
		InitWidgets();
	}

	private void OnDestroy()
	{
		RecyclingPools();
	}

    private void RecyclingPools()
    {
        // Removes the award prefab pool from the shared pool and calls DeAllReParent on it.
        _pool.RemovePrefabPool(this.m_AwardsPrefab.transform);
        this._pool.DeAllReParent();
    }
}
