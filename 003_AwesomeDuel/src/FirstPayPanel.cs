/*
 * Shows the first-payment reward panel: the local player's avatar wearing the prize outfit, a grid
 * of reward slots, and a pay button that raises Action_Pay(false). Awake creates the avatar and
 * then InitWidgets, which the m_Inited flag guards against running twice. Subscribers fill slots
 * through SetItem. Closing raises Action_Exit and then asks HintProxy to show the next hint.
 */
using System.Collections.Generic;
using UnityEngine;

public class FirstPayPanel : BaseDialogPanel
{
	public static event System.Action Action_Exit;
	public static event System.Action<bool> Action_Pay;

	public UILabel lblReceive;
	public GameObject m_Pay;
	public UIGrid m_GridRoot;
	public GameObject m_FirstPrefab;

	public class FirstItem
	{
		public UILabel name;
		public UILabel count;
		public UITexture icon;
	}

	List<FirstItem> m_Items = new List<FirstItem>();
	private UIShow3D show3d;

	public void InitWidgets()
	{
		// Without this guard, a repeat call would add a second pay handler and a second set of
		// slots.
		if (m_Inited)
			return;
		UIEventListener.Get(m_Pay).onClick += (go) => {
			if (Action_Pay != null)Action_Pay(false);
		};

		InitPayItems();

		 UISetUITexturePath.Get(this.logo.gameObject).SetPath("Icon/fistpay/bg", true);
		
		m_Inited = true;
	}

	public override void Close()
	{
		// Action_Exit fires before the base close, and the next hint is requested after it.
		if (Action_Exit != null) Action_Exit();
		base.Close();
		Singleton<HintProxy>.instance.ShowNext(true);
	}

	#region Vip Item
	public GameObject logo;

	private void InitPayItems()
	{
		// The slot count comes from VipPayProxy.ms_PoolsCount when the panel is initialized, and
		// Reposition lays out the grid once all slots exist.
		for (int i = 0; i < Singleton<VipPayProxy>.instance.ms_PoolsCount; ++i)
		{
			FirstItem item = CreateFirstItem();
			m_Items.Add(item);
		}
		m_GridRoot.Reposition();
	}

	private FirstItem CreateFirstItem()
	{
		FirstItem item = new FirstItem();

		GameObject vipItem = NGUITools.AddChild(m_GridRoot.gameObject, m_FirstPrefab);
		// Slots are named "0", "1", "2"… from the count before the new one is added to m_Items.
		vipItem.name = m_Items.Count.ToString();
		vipItem.transform.parent = m_GridRoot.transform;
		vipItem.transform.localPosition = Vector3.zero;
		vipItem.transform.localRotation = Quaternion.identity;
		vipItem.transform.localScale = Vector3.one;

		item.name = vipItem.transform.FindChild("name").gameObject.GetComponent<UILabel>();
		item.count = vipItem.transform.FindChild("count").gameObject.GetComponent<UILabel>();
		item.icon = vipItem.transform.FindChild("icon").gameObject.GetComponent<UITexture>();

		return item;
	}

	public void SetReceive(string desc)
	{
		lblReceive.text = desc;
	}

	/// <summary>
	/// Indices outside the slot list are ignored. The first call for a slot adds an icon-sized
	/// collider, an ItemTipsBridge and a UIDragScrollView, and later calls find the bridge and skip
	/// that. The item id is stored in UserData on the icon object.
	/// </summary>
	public void SetItem(int index, string num, uint itemdataId, string rarity, string icon)
	{
		if (index < 0 || index >= m_Items.Count)
			return;

		FirstItem item = m_Items[index];
		item.count.text = num.ToString();
		if (item.icon.gameObject.GetComponent<ItemTipsBridge>() == null)
		{
			item.icon.gameObject.AddComponent<BoxCollider>().size = new Vector3(item.icon.width,item.icon.height,1);
			item.icon.gameObject.AddComponent<ItemTipsBridge>().m_AvatarView = true;
			item.icon.gameObject.AddComponent<UIDragScrollView>();
			item.icon.gameObject.GetComponent<ItemTipsBridge>().m_RegardObject = item.icon.gameObject;
		}
		NGUIUtil.SetUITexturePath(item.icon, icon);
		UserData.Get(item.icon.gameObject.GetComponent<ItemTipsBridge>().gameObject).obj = System.Convert.ToUInt32(itemdataId);
	}
	#endregion

	protected override void Awake()
	{
		base.Awake();
		show3d = gameObject.transform.Find("AvatarShow/Root").gameObject.GetComponent<UIShow3D>();
		setAvatar();
		InitWidgets();
	}
	private void setAvatar()
	{
		// The avatar uses the local player's gender and wears the prize set VipPayProxy returns
		// for that gender. If player creation fails, only the delayed show still runs.
		PlayerData playerData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
		uint gender = playerData.publicInfo.Gender;
		Player player = EntityManager.instance.CreatePlayer(gender, show3d.layer, show3d.target);
		if (player != null)
		{
			EffectManager.instance.PlayEffect(110, player.gameObject);
			player.Wear(Singleton<VipPayProxy>.instance.GetPrizeCount(gender), true);
		}
		show3d.DelayShow(0.3f);
	}

	void OnDestroy()
	{
	}

	void Start()
	{

	}

	void Update()
	{

	}
}
