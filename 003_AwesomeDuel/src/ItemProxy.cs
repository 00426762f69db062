/*
 * Keeps the client copy of the role's bag and drives the bag panel around it. Server responses and
 * notifications fill `m_Items`, keyed by instance ID. `T_UpdateList` filters and sorts those keys
 * into `m_ShowingList`, and `T_ShowItem` draws one tile at a time on request. The unsaved outfit
 * lives in `m_TryAvatars`: clicks wear items on the 3D `Player` in `m_CurPlayer` and pad missing
 * base parts, and saving sends the set to the server. The file also holds the sell and decompose
 * dialogs, item-count and expiry helpers, and grading and attribute previews. `RegisterEvent` must
 * run once to wire UI and network handlers, and `PendingShowBagPanel` opens the panel, which then
 * calls `ShowBagPanel`.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using alvatro;
using RALSAVO;

/// <summary>
/// View data for one tile of the worn-outfit strip. `instId` 0 marks a tile with nothing tried on;
/// `UpdateAvatarSlot` treats such a tile as the slot's default. `selected` is rewritten on every
/// redraw from `m_SelectedWearSlot`.
/// </summary>
public class WearInfoItemVo : WrapVo {
	public WearAvatarSlot slot = WearAvatarSlot.None;
	public ulong instId = 0;
	public string bk = string.Empty;
	public string rarity = string.Empty;
	public string icon = string.Empty;
	public string lv = string.Empty;
	public string tag = string.Empty;
	public bool selected = false;
}

/// <summary>
/// Other code reaches the one shared instance through `Singleton&lt;ItemProxy&gt;.instance`, and
/// several static helpers below also call back into that instance, so all of them see the same bag
/// and try-on state.
/// </summary>
public class ItemProxy : Singleton<ItemProxy> {
	#region event
	/// <summary>
	/// `ItemChangeHandler` fires once at the end of every `Noti_ItemUpdate`, after the bag, the
	/// try-on set and the model are updated. `ItemAddedHandler` fires before the added units are
	/// inserted into `m_Items`. `ItemDeletedHandler` fires before the deleted units are removed, so
	/// subscribers to either see the bag as it was before the change.
	/// </summary>
	public event Action ItemChangeHandler;
	public Action<List<ItemUnit>> ItemAddedHandler;
	public Action<List<ItemUnit>> ItemDeletedHandler;
	#endregion
	#region member
	/// <summary>
	/// Overwritten from the player's public info by `InitPalyer` and `InitStylePalyer`. Used to
	/// create the model and to pick the try-on sound.
	/// </summary>
	uint m_eGender = GenderPolicy.FEMALE;

	// for bag
	private class DestroyInfo {
		public ulong itemInsId = 0; // used
		public uint iItemId = 0;
		public int deCompCost = 0;	//拆分需要的本源
		public int quantity = 1;
	}
	/// <summary>
	/// The active top tab. `GroupTypeChanged` also resets `m_eFilterType` to the first filter
	/// registered for the tab.
	/// </summary>
	BagGroupType m_eSelectGroup = BagGroupType.Cloth;
	ItemFilterType m_eFilterType = ItemFilterType.All;
	/// <summary>
	/// Built once in `InitFilter`. The first entry of each group is that group's default filter.
	/// </summary>
	Dictionary<BagGroupType, List<FilterInfo>> m_Filters = new Dictionary<BagGroupType, List<FilterInfo>>();
	/// <summary>
	/// Instance IDs in display order. A position in this list is the tile index used by
	/// `T_ShowItem` and stored in `m_TryAvatars`. An entry of `ulong.MaxValue` is drawn as the
	/// add-slot tile.
	/// </summary>
	List<ulong> m_ShowingList = new List<ulong>(); // InsKey
	/// <summary>
	/// Maps tile index to instance ID for tiles that have been drawn. `T_ShowItem` moves an entry
	/// as tiles are recycled, so `RefreshTimeQuantity` touches only tiles on screen. `T_UpdateList`
	/// clears it.
	/// </summary>
	Dictionary<int, ulong> m_WarpContentItemList = new Dictionary<int, ulong>();
	/// <summary>
	/// Set from the item-list response or `BagCapUpdate`, and shown by `GetBagSlotInfo`.
	/// </summary>
	int m_nBagCapLimit = 0;
	/// <summary>
	/// `m_BagPlayer` is the model created for the bag panel. `m_CurPlayer` is the model every
	/// try-on call acts on. `DestroyBagPanel` nulls both; `Reset` nulls only `m_CurPlayer`.
	/// </summary>
	Player m_BagPlayer = null;
	Player m_CurPlayer = null;
	Dictionary<ulong, ItemUnit> m_Items = new Dictionary<ulong, ItemUnit>(); // InsKey ItemUnit
	/// <summary>
	/// Values are tile indexes. `T_UpdateList` sets them to -1, `T_ShowItem` sets them to the tile
	/// index when the tile is drawn, and `AddTryOnAvatar` returns the old values so callers can
	/// unhighlight those tiles. Keys can name instances no longer in `m_Items`; every loop over
	/// this map skips keys that `GetItemUnit` cannot resolve.
	/// </summary>
	Dictionary<ulong, int> m_TryAvatars = new Dictionary<ulong, int>(); // InsKey, ShowIndex, NO 0 Is Not In Current Show Range
	// for state
	bool m_DeletingState = false;
	/// <summary>
	/// While set, every tile draws as selected, timed items show the refine label, `ShowItemInfo`
	/// opens refine tips, and `RefreshTimeQuantity` does nothing.
	/// </summary>
	bool m_RefiningState = false;
	/// <summary>
	/// While set, `T_UpdateList` uses the Item type filter instead of the tab and its filter.
	/// `DoAvatarSort` clears it.
	/// </summary>
	bool m_ItemingState = false;
	/// <summary>
	/// When false, `T_UpdateList` drops expired items. Opening and exiting the panel reset it to
	/// true.
	/// </summary>
	bool m_ShowExpireItem = true;

	DestroyInfo m_DestroyInfo = new DestroyInfo();

	/// <summary>
	/// Label search. When non-empty, `T_UpdateList` keeps only cloth or beauty items that carry one
	/// of the labels.
	/// </summary>
	List<int> m_SelectedLabels = new List<int>();
	
	// for decompose
	DestroyPage m_DestroyPage;
	class DecomGainMaterial { 
		public uint iItemId = 0;
		public int quantity = 1;
	}
	/// <summary>
	/// Both lists are rebuilt each time `Decomposite_Sell_Item` opens its dialog.
	/// `DecomShowMaterialItem` reads them by index.
	/// </summary>
	List<DecomGainMaterial> m_DecomGains = new List<DecomGainMaterial>();
	List<DecomGainMaterial> m_SellGains = new List<DecomGainMaterial>();

	public class SelectItem {
		public ulong insId = 0;
		public int iIndexx = -1;
	}

	/// <summary>
	/// The highlighted bag tile. An `iIndexx` of -1 means none; group change, search, `Reset` and
	/// exit clear it.
	/// </summary>
	SelectItem m_Select = new SelectItem();

	/// <summary>
	/// Filled on the first `GetDeCompClip` call. It is keyed by rarity 1–4, and each row is indexed
	/// by time level minus one.
	/// </summary>
	private static Dictionary<int, int[]> s_TimeLimitDeCompClips = new Dictionary<int, int[]>();
	/// <summary>
	/// Indexed by treasure rarity minus one in `GetClipDeComposeSoul`.
	/// </summary>
	public static int[] s_arrSoul = new int[] { 40, 40, 60, 60 };

	/// <summary>
	/// Filter labels are looked up once here, so `StringTableReader` text loaded later is not
	/// picked up by the filter bar.
	/// </summary>
	public ItemProxy() {
		InitActionCards();
		InitFilter();
		InitBeauty();
	}

	public BagGroupType selectGroup {
		get { return m_eSelectGroup ; }
		set { m_eSelectGroup = value ; }
	}
	
	public ItemFilterType filterType {
		get { return m_eFilterType; }
		set { m_eFilterType = value; }
	}

	public Dictionary<int, ulong> warpContentItemList {
		get { return m_WarpContentItemList; }
	}

	public Dictionary<ulong, int> tryAvatars {
		get { return m_TryAvatars; }
		set { m_TryAvatars = value; }
	}

	public bool showExpireItem {
		get { return m_ShowExpireItem; }
		set { m_ShowExpireItem = value; }
	}

	/// <summary>
	/// Copies the given list, so later changes to the caller's list do not reach the filter.
	/// </summary>
	public List<int> selectLabels {
		set {
			m_SelectedLabels.Clear();
			m_SelectedLabels.AddRange(value);
		}
	}
	
	// for wearing
	private List<WearAvatarSlot> s_DefaultClothSlots = new List<WearAvatarSlot> { WearAvatarSlot.Hair,
		WearAvatarSlot.Jacket, WearAvatarSlot.Pant, WearAvatarSlot.Shoe };
	/// <summary>
	/// The four cloth slots above show at most one item each, because `GetItemBySlot` stops at the
	/// first match for them. The beauty slots listed here can show several items each.
	/// </summary>
	private List<WearAvatarSlot> s_DefaultBeautySlots = new List<WearAvatarSlot> { WearAvatarSlot.Wing,
		WearAvatarSlot.Handy, WearAvatarSlot.Face, WearAvatarSlot.Shoulder, WearAvatarSlot.Body };

	/// <summary>
	/// One empty tile per slot, carrying the slot's label tag and the "bg_23" background. Used
	/// whenever a slot has nothing tried on.
	/// </summary>
	Dictionary<WearAvatarSlot, WearInfoItemVo> m_DefaultWearSlots = new Dictionary<WearAvatarSlot, WearInfoItemVo>();
	/// <summary>
	/// Both lists are rebuilt by `UpdateAvatarSlot`. The beauty list backs the wrap content that
	/// `ShowBeautysItem` fills by index.
	/// </summary>
	List<WearInfoItemVo> m_WearClothShowing = new List<WearInfoItemVo>();
	List<WearInfoItemVo> m_WearBeautyShowing = new List<WearInfoItemVo>();
	/// <summary>
	/// The first click on a slot selects it; a second click on the same slot takes its item off.
	/// </summary>
	WearAvatarSlot m_SelectedWearSlot = WearAvatarSlot.None;

	/// <summary>
	/// Pairs each slot with a tag by position. The loop stops at the shorter array, so a missing
	/// tag drops that slot rather than throwing. Adding a slot twice would throw from
	/// `Dictionary.Add`.
	/// </summary>
	private void InitBeauty() {
		string[] defaultStr = new string[] {
			"Hair", "Jacket", "Pant", "Shoes"
		};

		for (int i = 0; i < s_DefaultClothSlots.Count && i < defaultStr.Length; ++i) {
			WearInfoItemVo slotInfo = new WearInfoItemVo();
			slotInfo.slot = s_DefaultClothSlots[i];
			slotInfo.tag = defaultStr[i];
			slotInfo.bk = "bg_23";
			m_DefaultWearSlots.Add(s_DefaultClothSlots[i], slotInfo);
			
		}
		
		string[] defaultBeautyStr = new string[] {
			"Wing", "Hand", "Face", "Shoulder", "Body"
		};
		
		for (int i = 0; i < s_DefaultBeautySlots.Count && i < defaultBeautyStr.Length; ++i) {
			WearInfoItemVo slotInfo = new WearInfoItemVo();
			slotInfo.slot = s_DefaultBeautySlots[i];
			slotInfo.tag = defaultBeautyStr[i];
			slotInfo.bk = "bg_23";
			m_DefaultWearSlots.Add(s_DefaultBeautySlots[i], slotInfo);
		}
	}

	/// <summary>
	/// Each group's list order is its filter-bar order, and entry 0 becomes the default on group
	/// change. `Clip` and `Material` get one entry each. The second argument is a sprite name and
	/// the third a localized label.
	/// </summary>
	private void InitFilter() {
		// cloth
		m_Filters.Add(BagGroupType.Cloth, new List<FilterInfo>());
		m_Filters[BagGroupType.Cloth].Add(new FilterInfo(ItemFilterType.All, "all", Singleton<StringTableReader>.instance.GetItem("All")));
		m_Filters[BagGroupType.Cloth].Add(new FilterInfo(ItemFilterType.Hair, "hair", Singleton<StringTableReader>.instance.GetItem("Hair")));
		m_Filters[BagGroupType.Cloth].Add(new FilterInfo(ItemFilterType.Jacket, "jacket", Singleton<StringTableReader>.instance.GetItem("Jacket")));
		m_Filters[BagGroupType.Cloth].Add(new FilterInfo(ItemFilterType.Pants, "pants", Singleton<StringTableReader>.instance.GetItem("Pants")));
		m_Filters[BagGroupType.Cloth].Add(new FilterInfo(ItemFilterType.Shoe, "shoe",  Singleton<StringTableReader>.instance.GetItem("Shoe")));
		m_Filters[BagGroupType.Cloth].Add(new FilterInfo(ItemFilterType.Suit, "suit",  Singleton<StringTableReader>.instance.GetItem("Suit")));
		
		// beauty
		m_Filters.Add(BagGroupType.Beauty, new List<FilterInfo>());
		m_Filters[BagGroupType.Beauty].Add(new FilterInfo(ItemFilterType.All, "all", Singleton<StringTableReader>.instance.GetItem("All")));
		m_Filters[BagGroupType.Beauty].Add(new FilterInfo(ItemFilterType.Head, "face_beauty",  Singleton<StringTableReader>.instance.GetItem("Facing")));
		m_Filters[BagGroupType.Beauty].Add(new FilterInfo(ItemFilterType.Body, "body",  Singleton<StringTableReader>.instance.GetItem("Body")));
		m_Filters[BagGroupType.Beauty].Add(new FilterInfo(ItemFilterType.Handy, "handy",  Singleton<StringTableReader>.instance.GetItem("Handy")));
		m_Filters[BagGroupType.Beauty].Add(new FilterInfo(ItemFilterType.Sprite, "sprite",  Singleton<StringTableReader>.instance.GetItem("Sprite")));
		m_Filters[BagGroupType.Beauty].Add(new FilterInfo(ItemFilterType.Wing, "wing",  Singleton<StringTableReader>.instance.GetItem("Wing")));
		
		// item
		m_Filters.Add(BagGroupType.Item, new List<FilterInfo>());
		m_Filters[BagGroupType.Item].Add(new FilterInfo(ItemFilterType.All, "all", Singleton<StringTableReader>.instance.GetItem("All")));
		m_Filters[BagGroupType.Item].Add(new FilterInfo(ItemFilterType.Item2, "item",  Singleton<StringTableReader>.instance.GetItem("Item")));
		m_Filters[BagGroupType.Item].Add(new FilterInfo(ItemFilterType.Treasure, "treasure",  Singleton<StringTableReader>.instance.GetItem("Treasure")));
		
		// soul
		m_Filters.Add(BagGroupType.Clip, new List<FilterInfo>());
		m_Filters[BagGroupType.Clip].Add(new FilterInfo(ItemFilterType.Clip, "all",  Singleton<StringTableReader>.instance.GetItem("clip")));
		
		// material
		m_Filters.Add(BagGroupType.Material, new List<FilterInfo>());
		m_Filters[BagGroupType.Material].Add(new FilterInfo(ItemFilterType.Material, "all",  Singleton<StringTableReader>.instance.GetItem("material")));
	}

	/// <summary>
	/// Falls back to `GetDummyItemUnit`, which returns null outside the `AvatarMatch` guide, so
	/// every caller must handle null.
	/// </summary>
	public ItemUnit GetItemUnit(ulong insId) {
		if (m_Items.ContainsKey(insId)) {
			return m_Items[insId];
		}

		return GetDummyItemUnit(insId);
	}
	
	/// <summary>
	/// A few item IDs are answered from role asset values instead of the bag, and 183 returns
	/// `int.MaxValue`, which `GetItemShortDesc` treats as "hide the owned count". For bag items,
	/// count-like kinds sum `nQuantity`, while timed items count each instance as 1 because their
	/// `nQuantity` is a duration. Example: two instances of a count item holding 3 and 4 give 7;
	/// two instances of a timed item give 2. An item with no table row adds nothing.
	/// </summary>
	public int GetItemCountByItemID(int itemId) {
		int count = 0;
		
		if (itemId == 184) {
			count = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.GetAssetValue(RALSAVO.AssetType.Currency);
		}
		else if (itemId == 188) {
			count = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.GetAssetValue(RALSAVO.AssetType.Diamond);
		}
		else if(itemId == 185) {//G晶元
			count = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.GetAssetValue(RALSAVO.AssetType.GWealth);
		}
		else if (itemId == 189) {
			count = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.GetAssetValue(RALSAVO.AssetType.GCoin);
		}
		else if(itemId == 594) {//Q点
			count = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.GetAssetValue(RALSAVO.AssetType.Qpoint);
		}
		else  if(itemId == 183) {
			return System.Int32.MaxValue; //礼卷
		}
		else {
			foreach (KeyValuePair<ulong, ItemUnit> kvp in m_Items) {
				if (kvp.Value.nItemID == itemId) {
					ItemData item = Singleton<ItemReader>.instance.GetItem((uint)itemId);

					if (item == null) {
						continue;
					}

					if (item.useMeans == GoodsUseMeans.EnmUseMeans_Count || 
						item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger || 
						item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps ||
						item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
						item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps) {
						count += (int)kvp.Value.nQuantity;
					} else if (item.useMeans == GoodsUseMeans.EnmUseMeans_Time) {
						count += 1;
					}
				}
			}
		}

		return count;
	}

	/// <summary>
	/// Returns null when the item table has no row for the ID.
	/// </summary>
	public string GetItemIconByItemID(ItemQuick itemId) {
		ItemData item = Singleton<ItemReader>.instance.GetItem((uint) itemId );
		if (item == null) {
			return null;
		}
		return StoreProxy.GetItemIconPath(item);
	}
	
	/// <summary>
	/// Scans values rather than indexing the key. Returns 0 when the instance is absent. For timed
	/// items the result is the raw duration, not 1.
	/// </summary>
	public int GetItemCountByInsID(ulong insId) {
		int count = 0;
		
		foreach (KeyValuePair<ulong, ItemUnit> kvp in m_Items) {
			if (kvp.Value.nItemInsID == insId) {
				count = (int)kvp.Value.nQuantity;
				break;
			}
		}
		
		return count;
	}

	/// <summary>
	/// Without `checkTime`, returns the first match in dictionary enumeration order. With
	/// `checkTime`, returns the match whose `nQuantity + nOwnTick` is largest, which for timed
	/// items is the latest expiry. Example: (tick 100, time 50) beats (tick 120, time 20), since
	/// 150 &gt; 140. `checkExpired` skips expired instances in either mode.
	/// </summary>
	public ItemUnit GetItemUnitByItemID(int itemId, bool checkExpired = false, bool checkTime = false) {
		ItemUnit result = null;
		foreach (var kvp in m_Items) {
			if (kvp.Value.nItemID == itemId) {
				if (checkExpired) {
					bool expired = false;
					GetItemVaildateDesc(kvp.Value, ref expired);
					if (expired) {
						continue;
					}
				}
				if (checkTime) {
					if (result == null ||
					    (result != null && (result.nQuantity + result.nOwnTick < kvp.Value.nQuantity + kvp.Value.nOwnTick))) {
						result = kvp.Value;
					}
				} else {
					return kvp.Value;
				}
			}
		}
		return result;
	}
	
	/// <summary>
	/// Sums raw `nQuantity` over every instance whose table `SuitID` matches. Unlike
	/// `GetItemCountByItemID`, timed items add their duration here.
	/// </summary>
	public int GetItemCountBySuit(uint suitId) {
		int quantity = 0;
		foreach (KeyValuePair<ulong, ItemUnit> kvp in m_Items) {
			ItemData item = Singleton<ItemReader>.instance.GetItem((uint)kvp.Value.nItemID);
			
			if (item == null) {
				continue;
			}
			
			if (item.SuitID == suitId) {
				quantity += (int)kvp.Value.nQuantity;
			}
		}
		
		return quantity;
	}

	/// <summary>
	/// True only when the item's params list other items and the role owns every one whose gender
	/// mask overlaps the role's gender. Params for the other gender are ignored, and params missing
	/// from the table are skipped. A missing item or an empty params list gives false.
	/// </summary>
	public bool HaveItemsInParams(uint itemid) {
		ItemData item = Singleton<ItemReader>.instance.GetItem(itemid);

		if (item == null || item.paramss == null || item.paramss.Count == 0) {
			return false;
		}

		foreach (KeyValuePair<uint, int> kvp in item.paramss) {
			ItemData paramItem = Singleton<ItemReader>.instance.GetItem(kvp.Key);

			if (paramItem == null) {
				continue;
			}

			if ((paramItem.Gender & SingletonMonoBehaviour<RoleManager>.instance.RoleGender) != 0 &&
			    GetItemUnitByItemID((int)paramItem.Id) == null) {
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Call once. Each `+=` adds another handler, so a second call would run every UI handler
	/// twice.
	/// </summary>
	public void RegisterEvent() {
		BagPanel.Action_ClickedItem += ClickedItem;
		BagPanel.Action_HintDownLoad += HintDownLoad;
		BagPanel.Action_DeleteItem += DeleteItem;
		BagPanel.Action_GroupTypeChanged += GroupTypeChanged;
		BagPanel.Action_Exit += ExitBagPanel;
		BagPanel.Action_Destroy += DestroyBagPanel;
		BagPanel.Action_Save += SaveAvatar;
		BagPanel.Action_ShowItemInfo += ShowItemInfo;
		BagPanel.Action_ItemOp2 += ShowItemOp2;
		BagPanel.Action_GotoStore += GotoStore;
		BagPanel.Action_GotoSetting += GotoSetting;
		BagPanel.Action_Search += DoSearch;
		BagPanel.Action_RefreshTimeQuantity += RefreshTimeQuantity;
		BagPanel.Action_ShowItemItem += ShowBagItem;
		BagPanel.Action_ItemLabelTips += ItemLabelTips;
		BagPanel.Action_Filter += DoAvatarFilter;
		WearInfoItem.Action_ClickRoot += ClickWearItemRoot;
		WearInfoItem.Action_ClickDetail += ClickWearItemDetail;
		DestroyItemPanel.Action_Sell += ItemSell;
		DestroyItemPanel.Action_CountChanged += DestroyItemCountChanged;
		DestroyItemPanel.Action_BegingInputCount += DestroyItemCountBegingInput;
		DestroyItemExPanel.Action_OK += DestroyItemExOK;
		DestroyItemExPanel.Action_DestroyPage += DestroyExPageChange;
		DestroyItemExPanel.Action_ShowMaterialItem += DecomShowMaterialItem;
		SingletonBehaviour<NetworkManager>.instance.Register(Convert.ToUInt16(MSGID_PLAYERDBSERVER.MSGID_PDB_ITEM_UPDATE_NOTI), Noti_ItemUpdate);
		SingletonBehaviour<NetworkManager>.instance.Register(Convert.ToUInt16(MSGID_PLAYERDBSERVER.MSGID_PDB_UPDATE_AVATAR_RESP), Resp_UpdateAvatar);
		SingletonBehaviour<NetworkManager>.instance.Register(Convert.ToUInt16(MSGID_PLAYERDBSERVER.MSGID_PDB_USE_ITEM_NOTI), Noti_UseItem);
		SingletonBehaviour<NetworkManager>.instance.Register(Convert.ToUInt16(MSGID_PLAYERDBSERVER.MSGID_PDB_SALE_ITEM_RESP), Resp_SaleItem);
		SingletonBehaviour<NetworkManager>.instance.Register(Convert.ToUInt16(MSGID_PLAYERDBSERVER.MSGID_PDB_ITEM_DELETE_NOTI), Noti_ItemDelete);
	}

	/// <summary>
	/// Maps a timed item's remaining time to a level from 1 to 10. It returns 1 for null, an
	/// unknown item, a non-timed item or an expired one, and 10 for a permanent one
	/// (`Int32.MaxValue`). Otherwise it goes by whole days left: 120+ gives 9, 60+ gives 8, 30+
	/// gives 7, 15+ gives 6, 7+ gives 5, 3+ gives 4, 1+ gives 3, and under a day gives 2. Example:
	/// 40 days left gives 7.
	/// </summary>
	public static int GetTimeLimitLevel(RALSAVO.ItemUnit itemUnit) {
		if (itemUnit == null) {
			return 1;
		}

		ItemData item = Singleton<ItemReader>.instance.GetItem((uint)itemUnit.nItemID);

		if (item == null) {
			return 1;
		}

		if (item.useMeans != GoodsUseMeans.EnmUseMeans_Time) {
			return 1;
		}

		// For timed items `nQuantity` is the duration in seconds counted from `nOwnTick`, so
		// expiry is `tick + time`.
		uint time = itemUnit.nQuantity;
		uint tick = itemUnit.nOwnTick;
		int nNowTime = Singleton<TimeManager>.instance.GetServerSeconds();

		if (time == System.Int32.MaxValue) {
			return 10;
		}

		if ((tick + time) <= nNowTime) {
			return 1;
		}

		// `TimeSpan.Days` truncates, so 1 day 23 hours counts as 1 day.
		TimeSpan left = new TimeSpan(0, 0, (int)((tick + time) - nNowTime));

		if (left.Days >= 120) {
			return 9;
		}
		if (left.Days >= 60) {
			return 8;
		}
		if (left.Days >= 30) {
			return 7;
		}
		if (left.Days >= 15) {
			return 6;
		}
		if (left.Days >= 7) {
			return 5;
		}
		if (left.Days >= 3) {
			return 4;
		}
		if (left.Days >= 1) {
			return 3;
		}
		return 2;
	}

	/// <summary>
	/// Looks up the clip yield by rarity (clamped to 1–4) and by time level from
	/// `GetTimeLimitLevel`. Example: rarity 3 with 40 days left is level 7, which reads `clips[6]`
	/// = 40. A permanent rarity-2 item reads 50, and a non-timed rarity-1 item is level 1 and reads
	/// 0. It returns 0 when the attribute row is missing.
	/// </summary>
	public static int GetDeCompClip(RALSAVO.ItemUnit itemUnit) {
		if (itemUnit == null) {
			return 0;
		}

		int timeLevel = GetTimeLimitLevel(itemUnit);
		ItemAttributeReader.TInfo attrInfo = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey(itemUnit.nItemID));

		if (attrInfo == null) {
			return 0;
		}

		if (s_TimeLimitDeCompClips.Count == 0) {
			s_TimeLimitDeCompClips.Add(1, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 20 });
			s_TimeLimitDeCompClips.Add(2, new int[] { 2, 4, 6, 8, 12, 15, 20, 25, 30, 50 });
			s_TimeLimitDeCompClips.Add(3, new int[] { 4, 8, 12, 16, 20, 30, 40, 50, 60, 100 });
			s_TimeLimitDeCompClips.Add(4, new int[] { 10, 15, 20, 25, 30, 45, 60, 75, 90, 150 });
		}

		int rarity = Mathf.Clamp(attrInfo.rarity, 1, 4);

		if (!s_TimeLimitDeCompClips.ContainsKey(rarity)) {
			return 0;
		}

		int[] clips = s_TimeLimitDeCompClips[rarity];

		// Equivalent to `clips[timeLevel - 1]` with a bounds check; a level outside
		// 1..`clips.Length` gives 0.
		for (int i = 0; i < clips.Length; ++i) {
			if (i + 1 == timeLevel) {
				return clips[i];
			}
		}

		return 0;
	}

	/// <summary>
	/// Works from table data, not an owned instance. Cloth and beauty show type with a rank taken
	/// from the attribute table (at least 1), then rarity. Other items show type with rarity, then
	/// the owned count, left blank when the count is `int.MaxValue`.
	/// </summary>
	public static bool GetItemShortDesc(ItemData kItemData, ref string typeDesc1, ref string typeDesc2) {
		if (kItemData == null) {
			return false;
		}

		int rank = 1;
		ItemAttributeReader.TInfo attrInfo = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey((int)kItemData.Id));

		if (attrInfo != null) {
			rank = Math.Max(attrInfo.rank, 1);
		}

		string typeName = StoreProxy.GetItemTypeString(kItemData);
		string rarityName = StoreProxy.GetItemRarityName(kItemData.Id);

		if (kItemData.isCloth || kItemData.isBeauty) {
			typeDesc1 = string.Format(Singleton<StringTableReader>.instance.GetItem("desc_type_1"), typeName, rank, string.Empty);
			typeDesc2 = string.Format(Singleton<StringTableReader>.instance.GetItem("desc_rarity_1"), rarityName);
		} else {
			typeDesc1 = string.Format(Singleton<StringTableReader>.instance.GetItem("desc_type_2"), typeName, rarityName);
			int ownCount = Singleton<ItemProxy>.instance.GetItemCountByItemID((int)kItemData.Id);

			if (ownCount == int.MaxValue) {
				typeDesc2 = string.Empty;
			} else {
				typeDesc2 = string.Format(Singleton<StringTableReader>.instance.GetItem("desc_own"), ownCount);
			}
		}

		return true;
	}

	/// <summary>
	/// Instance version: rank and level come from the owned unit, and level 0 shows no level text.
	/// Unlike `GetItemShortDesc`, the owned count is printed even when it is `int.MaxValue`.
	/// </summary>
	public static bool GetBagItemShortDesc(RALSAVO.ItemUnit opItem, ItemData kItemData, ref string typeDesc1, ref string typeDesc2) {
		if (opItem == null || kItemData == null) {
			return false;
		}

		string typeName = StoreProxy.GetItemTypeString(kItemData);
		string rarityName = StoreProxy.GetItemRarityName((uint)opItem.nItemID);

		if (kItemData.isCloth || kItemData.isBeauty) {
			string levelDesc = opItem.nLevel == 0 ? string.Empty : opItem.nLevel.ToString() + Singleton<StringTableReader>.instance.GetItem("level_1");
			typeDesc1 = string.Format(Singleton<StringTableReader>.instance.GetItem("desc_type_1"), typeName, opItem.nRank, levelDesc);
			typeDesc2 = string.Format(Singleton<StringTableReader>.instance.GetItem("desc_rarity_1"), rarityName);
		} else {
			typeDesc1 = string.Format(Singleton<StringTableReader>.instance.GetItem("desc_type_2"), typeName, rarityName);
			int ownCount = Singleton<ItemProxy>.instance.GetItemCountByItemID(opItem.nItemID);
			typeDesc2 = string.Format(Singleton<StringTableReader>.instance.GetItem("desc_own"), ownCount);
		}

		return true;
	}
	
	/// <summary>
	/// Normalizes a quantity for display: timed items count as 1, every other kind and unknown IDs
	/// pass through. `CheckTimeOutBox` uses it for the decomposed-item list.
	/// </summary>
	public static uint GetItemQuantity(int itemId, uint quantity) {
		ItemData item = Singleton<ItemReader>.instance.GetItem((uint)itemId);

		if (item == null) {
			return quantity;
		}
		
		if (item.useMeans == GoodsUseMeans.EnmUseMeans_Count || item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger || 
		    item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps ||
		    item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
		    item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps) {
			return quantity;
		} else if (item.useMeans == GoodsUseMeans.EnmUseMeans_Time) {
			return 1;
		}

		return quantity;
	}
	
	/// <summary>
	/// Count-like quantities above 10000 are shown in thousands: 12500 becomes "12.5k", while
	/// exactly 10000 stays "10000". Timed quantities are formatted as a duration. Any other kind,
	/// or an unknown ID, gives an empty string.
	/// </summary>
	public static string GetItemQuantityDesc(uint itemId, int quantity) {
		string desc = string.Empty;
		ItemData item = Singleton<ItemReader>.instance.GetItem(itemId);
		
		if (item == null) {
			return desc;
		}
		
		if (item.useMeans == GoodsUseMeans.EnmUseMeans_Count || item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger || 
		    item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps ||
		    item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
		    item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps) {
			if (quantity > 10000) {
				// The integer is divided by a float, so the result keeps fractional thousands.
				desc = ((float)(quantity / 1000.0f)).ToString() + "k";
			} else {
				desc = quantity.ToString();
			}
		} else if (item.useMeans == GoodsUseMeans.EnmUseMeans_Time) {
			desc = DateTimeUtils.TimeFormat3(quantity);
		}
		
		return desc;
	}
	
	/// <summary>
	/// Only timed items can expire. A permanent one never does, and otherwise the item is expired
	/// once `tick + time` is at or before server time.
	/// </summary>
	public static bool IsItemExpired(RALSAVO.ItemUnit item) {
		bool expired = false;
		
		if (item == null) {
			return expired;
		}
		
		ItemData itemTable = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);
		
		if (itemTable == null) {
			return expired;
		}
		
		int nNowTime = Singleton<TimeManager>.instance.GetServerSeconds();
		
		//时间类道具
		uint time = item.nQuantity;
		uint tick = item.nOwnTick;
		if (itemTable.useMeans == GoodsUseMeans.EnmUseMeans_Time) {
			if (time == System.Int32.MaxValue) {
				//永久
			} else if ((tick + time) <= nNowTime) {
				expired = true;
			}
		}
		
		return expired;
	}
	
	/// <summary>
	/// Returns display text and sets `expired`. Much of the file calls it only for the flag.
	/// Count-like kinds show their quantity. Timed kinds show the permanent label, the renew label
	/// once expired, or the time left. An unknown kind logs an error and returns empty.
	/// </summary>
	public static string GetItemVaildateDesc(RALSAVO.ItemUnit item, ref bool expired) {
		expired = false;
		
		if (item == null) {
			return string.Empty;
		}
		
		ItemData itemTable = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);
		
		if (itemTable == null) {
			return string.Empty;
		}
		
		int nNowTime = Singleton<TimeManager>.instance.GetServerSeconds();
		
		//time 0永久 或者倒计时秒数
		uint time = item.nQuantity;
		uint tick = item.nOwnTick;
		string desc = string.Empty;
		if (itemTable.useMeans == GoodsUseMeans.EnmUseMeans_Count ||
			itemTable.useMeans == GoodsUseMeans.EnmUseMeans_Trigger ||
		    itemTable.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps ||
		    itemTable.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
		    itemTable.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps) {
			desc = time.ToString();
		} else if (itemTable.useMeans == GoodsUseMeans.EnmUseMeans_Time) {
			if (time == System.Int32.MaxValue) {
				desc = Singleton<StringTableReader>.instance.GetItem("card_y_1");
			} else if ((tick + time) <= nNowTime) {
				expired = true;
				desc = Singleton<StringTableReader>.instance.GetItem("renew");
			} else {
				desc = DateTimeUtils.TimeFormat3((int)((tick + time) - nNowTime));
			}
		}else if (itemTable.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps ||
		          itemTable.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
		          itemTable.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps) {
			desc = time.ToString();
		}else {
			Debug.LogError("useMeans error!!");
		}
		
		return desc;
	}
	
	/// <summary>
	/// Forwards to the (uint, int) overload. `Int32.MaxValue` survives the cast to int, so a
	/// permanent quantity is still recognized.
	/// </summary>
	public static string GetTimeDesc(int itemId, uint quantity) {
		return GetTimeDesc((uint)itemId, (int)quantity);
	}
	
	// 是否可以试穿
	public ulong GetEquipmentSamePart(uint iItemId, out uint targetItemId, bool checkTry = true) {
		targetItemId = 0;
		ItemData item = Singleton<ItemReader>.instance.GetItem(iItemId);
		
		if (item == null) {
			return 0;
		}
		
		if (!item.isCloth && !item.isBeauty) {
			return 0;
		}

		if (m_TryAvatars.Count > 0 && checkTry) {
			foreach (KeyValuePair<ulong, int> kvp in m_TryAvatars) {
				ItemUnit itemUnit = GetItemUnit(kvp.Key);
				if (itemUnit == null) {
					continue;
				}

				ItemData ownedItem = Singleton<ItemReader>.instance.GetItem((uint)itemUnit.nItemID);
				
				if (ownedItem == null) {
					continue;
				}
				
				if (item.IsIntersect(ownedItem)) {
					targetItemId = (uint)itemUnit.nItemID;
					return itemUnit.nItemInsID;
				}
			}
		} else {
			PlayerData playerData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
			
			if (playerData == null || playerData.publicInfo == null || playerData.publicInfo.AvatrInfo == null ||
			    playerData.publicInfo.AvatrInfo.arrAvatarItem == null) {
				return 0;
			}

			foreach (AvatarItem avatarItem in playerData.publicInfo.AvatrInfo.arrAvatarItem) {
				ItemData ownedItem = Singleton<ItemReader>.instance.GetItem((uint)avatarItem.nItemID);
				
				if (ownedItem == null) {
					continue;
				}
				
				if (item.IsIntersect(ownedItem)) {
					targetItemId = (uint)avatarItem.nItemID;
					return avatarItem.nItemInsID;
				}
			}
		}

		return 0;
	}
	
	/// <summary>
	/// Covers both the unsaved try-on set and the saved outfit. The loop matches the same keys
	/// `ContainsKey` would.
	/// </summary>
	public bool IsEquipmented(ulong iItemInsId) {
		// unsaved
		foreach (KeyValuePair<ulong, int> kvp in m_TryAvatars) {
			if (kvp.Key == iItemInsId) {
				return true;
			}
		}
		// saved
		return IsSaved(iItemInsId);
	}

	/// <summary>
	/// Only the unsaved try-on set; a saved item that was taken off in the bag is not counted.
	/// </summary>
	public bool IsTrying(ulong iItemInsId) {
		// unsaved
		foreach (KeyValuePair<ulong, int> kvp in m_TryAvatars) {
			if (kvp.Key == iItemInsId) {
				return true;
			}
		}
		
		return false;
	}

	// 是否已经保存在数据库了
	public bool IsSaved(ulong iItemInsId) {
		// Returns false if any link from the player data down to the avatar list is missing.
		PlayerData playerData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;

		if (playerData == null || playerData.publicInfo == null || playerData.publicInfo.AvatrInfo == null ||
		    playerData.publicInfo.AvatrInfo.arrAvatarItem == null) {
			return false;
		}

		foreach (AvatarItem item in playerData.publicInfo.AvatrInfo.arrAvatarItem) {
			if (item.nItemInsID == iItemInsId) {
				return true;
			}
		}
		
		return false;
	}

	/// <summary>
	/// Returns the instance ID of the saved item with this item ID, or 0 when none is saved.
	/// </summary>
	public ulong IsSaved_ItemId(int itemId) {
		PlayerData playerData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
		
		if (playerData == null || playerData.publicInfo == null || playerData.publicInfo.AvatrInfo == null ||
		    playerData.publicInfo.AvatrInfo.arrAvatarItem == null) {
			return 0;
		}
		
		foreach (AvatarItem item in playerData.publicInfo.AvatrInfo.arrAvatarItem) {
			if (item.nItemID == itemId) {
				return item.nItemInsID;
			}
		}
		
		return 0;
	}
	
	// 0 for not have
	// MAX for forever
	public static string GetTimeDesc(uint itemId, int quantity) {
		string desc = string.Empty;
		ItemData item = Singleton<ItemReader>.instance.GetItem(itemId);
		
		if (item == null) {
			return desc;
		}
		
		if (item.useMeans == GoodsUseMeans.EnmUseMeans_Count || item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger ||
		    item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps ||
		    item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
		    item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps) {
			desc = "x" + quantity.ToString();
		} else if (item.useMeans == GoodsUseMeans.EnmUseMeans_Time) {
			if (quantity == System.Int32.MaxValue) {
				desc = Singleton<StringTableReader>.instance.GetItem("card_y_1");
			} else {
				desc = DateTimeUtils.TimeFormat3(quantity);
			}
		} else {
			Debug.LogError("useMeans error!!");
		}
		
		return desc;
	}
	
	/// <summary>
	/// Takes `Wealth` from the cloth-material table; an item with no row there is worth 0. A
	/// missing unit or item table returns 1. `Decomposite_Sell_Item` lists this gain only when it
	/// is positive.
	/// </summary>
	public static int GetItemSellPriceGWealth(ulong insItemId) {
		ItemUnit iu = Singleton<ItemProxy>.instance.GetItemUnit(insItemId);
		
		if (iu == null) {
			return 1;
		}
		
		ItemData item = Singleton<ItemReader>.instance.GetItem((uint)iu.nItemID);
		
		if (item == null) {
			return 1;
		}

		ClothMateReader.TInfo mateItem = Singleton<ClothMateReader>.instance.GetItem((uint)iu.nItemID);
		if (mateItem != null) {
			return mateItem.Wealth;
		} else {
			return 0;
		}
	}

	/// <summary>
	/// Chips only: the chip maps to its treasure item, and the soul is read from that treasure.
	/// Wings give a flat 150 whatever the quantity. Otherwise the result is `s_arrSoul[rarity - 1]
	/// * quantity`. Example: rarity 3 with quantity 5 gives 60 × 5 = 300. Rarity 0 or 1 uses index
	/// 0 (40 each), and rarity above 4 gives 0.
	/// </summary>
	public static int GetClipDeComposeSoul(uint itemId, int quantity) {
		ItemData item = Singleton<ItemReader>.instance.GetItem(itemId);
		if (item == null || !item.isChip) {
			return 0;
		}

		uint treasureItemId = Singleton<ItemReader>.instance.GetChipToItem(itemId);
		ItemData treasurItem = Singleton<ItemReader>.instance.GetItem(treasureItemId);
		if (treasurItem == null) {
			return 0;
		}

		if (treasurItem.isWing) {
			return 150;
		}
		
		ItemAttributeReader.TInfo treasuieTable = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey((int)treasureItemId));
		if (treasuieTable == null) {
			return 0;
		}

		int rarity = Math.Max(0, treasuieTable.rarity-1);
		if (rarity < 0 || rarity >= s_arrSoul.Length) {
			return 0;
		}
		
		return s_arrSoul[rarity] * quantity;
	}
	
	/// <summary>
	/// Unit price, checked in order. A missing unit or table gives 1, and item 193 gives 100. A
	/// cloth-material row gives its `GCoin`. Cloth and beauty take the sale-table price for their
	/// rarity and rank, times `SuitCount` for a list holding only the glove part. Everything else
	/// is priced by speaker flag, defaulting to 1000. Callers multiply by quantity.
	/// </summary>
	public static int GetItemSellPriceGCoin(ulong insItemId) {
		ItemUnit iu = Singleton<ItemProxy>.instance.GetItemUnit(insItemId);

		if (iu == null) {
			return 1;
		}

		ItemData item = Singleton<ItemReader>.instance.GetItem((uint)iu.nItemID);
		
		if (item == null) {
			return 1;
		}

		if (iu.nItemID == 193) {
			return 100;
		}

		ClothMateReader.TInfo mateItem = Singleton<ClothMateReader>.instance.GetItem((uint)iu.nItemID);
		if (mateItem != null) {
			return mateItem.GCoin;
		}

		if (item.isCloth || item.isBeauty) {
			AvatarSaleReader.TInfo saleItem = Singleton<AvatarSaleReader>.instance.GetItem(new AvatarSaleReader.TKey((int)iu.rarity, iu.nRank));
			
			if (saleItem == null) {
				return 1;
			}

			List<uint> suits = new List<uint>();
			suits.Add(ClothPartPolicy.GLOVE);
			int suitCount = item.SuitCount(suits);
			return suitCount * saleItem.GCoin;
		} else {
			if (item.isSmallSpeaker) {
				return 1000;
			} else if (item.isBigSpeaker) {
				return 5000;
			} else if (item.isZoneSpeaker) {
				return 20000;
			} else if (item.isUSpeaker) {
				return 50000;
			} else if (item.isLSSpeaker) {
				return 2000;
			} else if (item.isLBSpeaker) {
				return 10000;
			} else {
				return 1000;
			}
		}
	}

    #region SkillAttr
	/// <summary>
	/// When false, `ShowBagPanel` returns early and keeps the previous model, try-on set and list.
	/// It is set true by role info, skill and avatar changes, item notifications, `Reset`/`Clear`,
	/// and by `PendingShowBagPanel` when the panel does not exist yet.
	/// </summary>
	private bool m_bNeedRefreshBag = true;

    /// <summary>
    /// Only the player's own role marks the bag for refresh.
    /// </summary>
    private void RoleInfoUpdateAction(PlayerPublicInfo data) {
		if(data.RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId){
			m_bNeedRefreshBag = true;
		}
    }

    /// <summary>
    /// Reloads the skill list from the player's own data when the bag panel exists, then marks the
    /// bag for refresh.
    /// </summary>
    private void RoleSkillChange(PlayerPublicInfo info) {
        BagPanel bagPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);
        if (bagPanel != null) {
            DoAvatarSkill(bagPanel.QuickAttr(), SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.skillInfo);
        }
		m_bNeedRefreshBag = true;
    }

    /// <summary>
    /// Ignores other roles. It recomputes attributes against the saved outfit, then puts on any
    /// listed avatar the current model is not wearing, without taking anything off.
    /// </summary>
    private void RoleAvatarChange(PlayerPublicInfo info) {
        if (info.RoleID != SingletonMonoBehaviour<RoleManager>.instance.RoleId) {
            return;
        }
        BagPanel bagPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);
        if (bagPanel != null) {
            DoAvatarAttribute(bagPanel.QuickAttr(), SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.AvatrInfo.arrAvatarItem, false);
        }

        // 更新玩家
        if (m_CurPlayer != null) {
            for (int i = 0; i < info.avatarList.Count; ++i) {
                if (!m_CurPlayer.IsOn(info.avatarList[i])) {
                    m_CurPlayer.Wear(info.avatarList[i]);
                }
            }
        }
        m_bNeedRefreshBag = true;
    }
    #endregion
	#endregion

    #region private function
    #region AvatarFunc

    #region WearInfo
    
    /// <summary>
    /// Cloth items match through their suit-part list, so a multi-part cloth matches several slots,
    /// and a glove part maps to `Handy`. Non-cloth items match by type flags. A cloth item never
    /// matches `Wing`, `Face`, `Shoulder` or `Body`.
    /// </summary>
    private bool IsBelongToSlot(WearAvatarSlot eSlot, ItemData itemTable) {
        if (itemTable.isCloth) {
            for (int i = 0; i < itemTable.SuitList.Count; ++i) {
                if (eSlot == WearAvatarSlot.Hair && itemTable.SuitList[i] == ClothPartPolicy.HAIR) {
                    return true;
                }
                if (eSlot == WearAvatarSlot.Jacket && itemTable.SuitList[i] == ClothPartPolicy.JACKET) {
                    return true;
                }
                if (eSlot == WearAvatarSlot.Pant && itemTable.SuitList[i] == ClothPartPolicy.PANT) {
                    return true;
                }
                if (eSlot == WearAvatarSlot.Shoe && itemTable.SuitList[i] == ClothPartPolicy.SHOES) {
                    return true;
                }
                if (eSlot == WearAvatarSlot.Handy && itemTable.SuitList[i] == ClothPartPolicy.GLOVE) {
                    return true;
                }
            }
        } else {
            switch (eSlot) {
                case WearAvatarSlot.Wing: {
                        if (itemTable.isWing) {
                            return true;
                        }
                    }
                    break;
                case WearAvatarSlot.Handy: {
                        if (itemTable.isLHand || itemTable.isRHand || itemTable.isGlove || itemTable.isRing) {
                            return true;
                        }
                    }
                    break;
                case WearAvatarSlot.Face: {
                        if (itemTable.isTop || itemTable.isFace || itemTable.isFaceExp || itemTable.isGlass ||
                                    itemTable.isMouth || itemTable.isEar || itemTable.isFaceMask) {
                            return true;
                        }
                    }
                    break;
                case WearAvatarSlot.Shoulder: {
                        if (itemTable.isLShoulder || itemTable.isRShoulder) {
                            return true;
                        }
                    }
                    break;
                case WearAvatarSlot.Body: {
                        if (itemTable.isBody || itemTable.isBack || itemTable.isTail) {
                            return true;
                        }
                    }
                break;
            }
        }

        return false;
    }
    
    /// <summary>
    /// Builds tiles for try-on items that belong to the slot, in dictionary order. Cloth slots keep
    /// only the first match, while beauty slots collect all matches. With no match and a default
    /// entry, the result is one empty tile with `instId` 0.
    /// </summary>
    private List<WearInfoItemVo> GetItemBySlot(WearAvatarSlot eSlot) {
        List<WearInfoItemVo> result = new List<WearInfoItemVo>();

        PlayerData playerData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
        
        foreach (KeyValuePair<ulong, int> kvp in m_TryAvatars) {
            ItemUnit item = GetItemUnit(kvp.Key);
            
            if (item == null) {
                continue;
            }
            
            ItemData itemTable = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);
            
            if (itemTable == null) {
                continue;
            }
            
            if (IsBelongToSlot(eSlot, itemTable)) {
                ItemUnit owned = GetItemUnit(item.nItemInsID);

                if (owned == null) {
                    continue;
                }
                
                WearInfoItemVo slotInfo = new WearInfoItemVo();

                slotInfo.slot = eSlot;
                 
                string icon = StoreProxy.GetItemIconPath(itemTable);
                
                slotInfo.instId = item.nItemInsID;
                slotInfo.icon = icon;
                // Level is shown as "+n" from level 1 up; level 0 shows nothing.
                slotInfo.lv = owned.nLevel >= 1 ? "+" + owned.nLevel : string.Empty;
                slotInfo.bk = StoreProxy.GetItemRaritySpriteEx((uint)item.nItemID);
                result.Add(slotInfo);

				if (s_DefaultClothSlots.Contains(eSlot)) {
					break;
				}
            }
        }

        if (result.Count <= 0 && m_DefaultWearSlots.ContainsKey(eSlot)) {
            WearInfoItemVo slotInfo = new WearInfoItemVo();
            
            slotInfo.slot = eSlot;
            slotInfo.bk = "bg_23";
            slotInfo.icon = string.Empty;
            slotInfo.tag = m_DefaultWearSlots[eSlot].tag;
            result.Add(slotInfo);
        }
        
        return result;
    }
    
    /// <summary>
    /// Does nothing unless the bag panel is visible. `rePos` false means a user change, so the save
    /// button is enabled. `clothList` carries instance IDs already shown, so an item spanning
    /// several slots appears only once. Selection is cleared on every rebuild.
    /// </summary>
    private void UpdateAvatarSlot(bool rePos) {
        BagPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);
        
        if (kPanel == null || !Utility.IsVisible(kPanel.gameObject)) {
            return;
        }
        
        if (!rePos) {
            kPanel.SetSaveActive(true);
        }
        
        m_SelectedWearSlot = WearAvatarSlot.None;
        
        m_WearClothShowing.Clear();
        List<ulong> clothList = new List<ulong>();
        
        for (int nSlot = 0; nSlot < s_DefaultClothSlots.Count; ++nSlot) {
            List<WearInfoItemVo> items = GetItemBySlot(s_DefaultClothSlots[nSlot]);
            
            if (items.Count == 0) {
                continue;
            }
            
            // Example: a suit covering jacket and pant shows under Jacket, and the Pant slot then
            // finds the same `instId` in `clothList` and shows its default tile.
            if (items[0].instId == 0 || clothList.Contains(items[0].instId)) {
                if (m_DefaultWearSlots.ContainsKey(s_DefaultClothSlots[nSlot])) {
                    kPanel.SetCloth(s_DefaultClothSlots[nSlot], m_DefaultWearSlots[s_DefaultClothSlots[nSlot]]);
                }
                
                continue;
            }
            
            kPanel.SetCloth(s_DefaultClothSlots[nSlot], items[0]);
            clothList.Add(items[0].instId);
            m_WearClothShowing.Add(items[0]);
        }
        
        int oldBeautyCount = m_WearBeautyShowing.Count;
        m_WearBeautyShowing.Clear();
        for (int nSlot = 0; nSlot < s_DefaultBeautySlots.Count; ++nSlot) {
            List<WearInfoItemVo> items = GetItemBySlot(s_DefaultBeautySlots[nSlot]);
            
            bool bAdd = false;
            
            for (int i = 0; i < items.Count; ++i) {
                // Default tiles (`instId` 0) are always added; real items are added only if no
                // earlier slot showed them.
                if (items[i].instId == 0 || !clothList.Contains(items[i].instId)) {
                    m_WearBeautyShowing.Add(items[i]);
                    clothList.Add(items[i].instId);
                    bAdd = true;
                }
            }
            
            // `bAdd` stays false only when every candidate was already shown in an earlier slot,
            // in which case the default tile is used.
            if (!bAdd && m_DefaultWearSlots.ContainsKey(s_DefaultBeautySlots[nSlot])) {
                m_WearBeautyShowing.Add(m_DefaultWearSlots[s_DefaultBeautySlots[nSlot]]);
            }
        }
        // Scroll position is reset only when asked for or when the tile count changed, so a
        // content-only change keeps the user's place.
        kPanel.m_BeautyList.ResetContent(m_WearBeautyShowing.Count, rePos || m_WearBeautyShowing.Count != oldBeautyCount);
    }
    
    private WearInfoItemVo GetWearVoBySlot(WearAvatarSlot slot) {
        for (int i = 0; i < m_WearClothShowing.Count; ++i) {
            if (m_WearClothShowing[i].slot == slot) {
                return m_WearClothShowing[i];
            }
        }
        
        for (int i = 0; i < m_WearBeautyShowing.Count; ++i) {
            if (m_WearBeautyShowing[i].slot == slot) {
                return m_WearBeautyShowing[i];
            }
        }
        
        return null;
    }
    
    /// <summary>
    /// Two-step take-off: `TakeOffWear` rebuilds the slots, then every cloth tile and the beauty
    /// list are redrawn so the highlight follows `m_SelectedWearSlot`.
    /// </summary>
    private void ClickWearItemRoot(WearAvatarSlot slot) {
        if (m_SelectedWearSlot == slot) {
            
            WearInfoItemVo info = GetWearVoBySlot(slot);
            
            if (info != null) {
                TakeOffWear(info.instId, false);
            }

            m_SelectedWearSlot = WearAvatarSlot.None;
        } else {
            m_SelectedWearSlot = slot;
        }
        
        BagPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);

        if (panel != null) {
            for (int i = 0; i < m_WearClothShowing.Count; ++i) {
                m_WearClothShowing[i].selected = m_SelectedWearSlot == m_WearClothShowing[i].slot &&
                    m_SelectedWearSlot != WearAvatarSlot.None;
                panel.SetCloth(m_WearClothShowing[i].slot, m_WearClothShowing[i]);
            }
            
            panel.m_BeautyList.ResetContent(m_WearBeautyShowing.Count, false);
        }
    }
    
    private void ClickWearItemDetail(ulong insId) {
        Singleton<ItemTipsProxy>.instance.ShowItemDetailInfo(insId, false, null, ItemTipsProxy.SourceItem.BagWear);
    }
    
    /// <summary>
    /// Wrap-content draw callback for the beauty strip. An index outside the list is ignored.
    /// </summary>
    private void ShowBeautysItem(WrapContentImpl<WearInfoItem> impl, int index, int deIndex) {
        if (index < 0 || index >= m_WearBeautyShowing.Count) {
            return;
        }

        WearInfoItemVo item = m_WearBeautyShowing[index];
        item.selected = m_SelectedWearSlot == item.slot && m_SelectedWearSlot != WearAvatarSlot.None;
        impl.SetItem(index, item);
    }
    #endregion

    /// <summary>
    /// Callback from the sort panel. It unsubscribes itself, so the sort panel handler must be
    /// added again on each open. It also leaves the item-only mode before rebuilding.
    /// </summary>
    private void DoAvatarSort(int i) {
        m_ItemingState = false;
        m_eFilterType = (ItemFilterType)i;
        UpdateBagAvatarSort();
		UpdateBagItemList(true);

		SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.AvatarSortPanel, false);
        AvatarSortPanel.Action_SortChanged -= DoAvatarSort;
    }

    private void UpdateBagAvatarSort() {
        BagPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);

        if (panel == null) {
            return;
        }
        string sprite = StoreProxy.GetAvatarSpriteName(m_eFilterType);
        string content = Singleton<StringTableReader>.instance.GetItem(StoreProxy.GetAvatarString(m_eFilterType));

        panel.SetAvatarSort(sprite, content);
    }

    #endregion
	
	#region TopbarFunc
	private void GotoSetting() {
	}

	private void GotoStore() {
		Singleton<StoreLobbyProxy>.instance.ShowStoreLobbyPanel();
	}
	#endregion
	
    #region SYNCNET
    #region ==PDBUpdateAvatarReq==
    /// <summary>
    /// Maps each item ID to an owned, unexpired instance (the first found). IDs that are unowned,
    /// unknown, or whose gender mask misses the role are dropped silently, so the saved outfit can
    /// end up smaller than the list given.
    /// </summary>
    public void Req_UpdateAvatar(List<uint> itemIds) {
        List<AvatarItem> avatars = new List<AvatarItem>();
        foreach (uint uiId in itemIds) {
            ItemUnit iu = Singleton<ItemProxy>.instance.GetItemUnitByItemID((int)uiId, true);

            if (iu == null) {
                continue;
            }

            ItemData itemData = Singleton<ItemReader>.instance.GetItem(uiId);

            if (itemData == null) {
                continue;
            }

            if ((itemData.Gender & RoleManager.instance.RoleGender) == 0) {
                continue;
            }

            AvatarItem tempAvatarItem = new AvatarItem();
            tempAvatarItem.nItemInsID = iu.nItemInsID;
            avatars.Add(tempAvatarItem);
        }

        Singleton<ItemProxy>.instance.Req_UpdateAvatar(avatars);
    }

    /// <summary>
    /// Only instance IDs are filled on the items sent. The answer arrives through
    /// `Resp_UpdateAvatar`, registered in `RegisterEvent`.
    /// </summary>
    public void Req_UpdateAvatar(List<AvatarItem> avatars) {
        PDBUpdateAvatarReq req = new PDBUpdateAvatarReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.stAvatarInfo = new AvatarInfo();
        req.stAvatarInfo.arrAvatarItem.AddRange(avatars);
		SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req);
	}

    /// <summary>
    /// On success shows the saved message and disables the save button; a non-zero error code does
    /// nothing here.
    /// </summary>
    private void Resp_UpdateAvatar(object resp_) {
        PDBUpdateAvatarResp resp = (PDBUpdateAvatarResp)resp_;

		alvatro.DebugerLog.Log("Resp_UpdateAvatar");

        if (resp.nErrorCode == 0) {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("save_avatar_ok"));
            BagPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);

            if (panel != null) {
                panel.SetSaveActive(false);
            }
        }
    }
    #endregion

    #region ==PDBGetItemListReq==
    /// <summary>
    /// Coroutine. After applying the list it yields 1, and on a network error it yields 0, as its
    /// final value.
    /// </summary>
    public IEnumerator Req_GetItemList() {

        var net = new WaitForResp<PDBGetItemListReq, PDBGetItemListResp>(new PDBGetItemListReq {
				nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId
			});
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);

        if (net.error == null) {
            Resp_GetItemList(net.resp);
            yield return 1;
        } else {
            yield return 0;
        }
    }

    /// <summary>
    /// Replaces the whole bag, records capacity and bought bags, redraws the list, then validates
    /// the saved outfit, which may send an update request.
    /// </summary>
    private void Resp_GetItemList(object resp_) {
        m_Items.Clear();
        PDBGetItemListResp resp = (PDBGetItemListResp)resp_;
        m_nBagCapLimit = resp.nCapLimit;
        alvatro.DebugerLog.Log("Resp_GetItemList");
        foreach (ItemUnit item in resp.arrItemUnit) {
            m_Items[item.nItemInsID] = item;
        }

        Singleton<StoreProxy>.instance.m_BuyedBag = resp.arrHasBuyBag.ToArray();
        
        UpdateBagItemList(true);
		CheckWearingAvatarsValidate();

    }
    #endregion
	
    #region ==PDBItemUpdateNoti==
    /// <summary>
    /// Runs in this order: added handlers, insert added units, apply updates, deleted handlers,
    /// remove deleted units (taking tried ones off the model), show shop rewards, refresh the list,
    /// re-wear the try-on set. For shop-sourced notifications, rewards list added units at full
    /// quantity and updated units by their increase. Example: a stack going from 3 to 8 shows 5.
    /// </summary>
    private void Noti_ItemUpdate(object noti_) {
		m_bNeedRefreshBag = true;
        PDBItemUpdateNoti noti = (PDBItemUpdateNoti)noti_;

        if (noti.arrAddedItemUnit.Count > 0 && ItemAddedHandler != null) {
            ItemAddedHandler(noti.arrAddedItemUnit);
        }

		List<ItemBase> rewardItems = null;
		if(noti.source == SourceChannel.ChannelShop){
			rewardItems = new List<ItemBase>();
		}

        foreach (ItemUnit item in noti.arrAddedItemUnit) {
			if(rewardItems != null){
				ItemBase ib = new ItemBase();
				ib.nItemID = item.nItemID;
				ib.nQuantity = item.nQuantity;
				rewardItems.Add(ib);
			}
			// A duplicate add keeps the existing unit and only logs.
			if(!m_Items.ContainsKey(item.nItemInsID)){
            	m_Items.Add(item.nItemInsID, item);
			}else{
				Debug.LogError("add item.已经有key了");
			}
        }

        bool bTry = false;

        foreach (ItemUnit item in noti.arrUpdatedItemUnit) {
			if(!m_Items.ContainsKey(item.nItemInsID)){
				DebugerLog.Log("Update item.但是本地没有");
				continue;
			}
			// Must run before the unit is replaced below, because it reads the old quantity; a
			// permanent quantity is reported whole.
			if(rewardItems != null && item.nQuantity > m_Items[item.nItemInsID].nQuantity){
				ItemBase ib = new ItemBase();
				ib.nItemID = item.nItemID;
				if(item.nQuantity == System.Int32.MaxValue){
					ib.nQuantity = item.nQuantity;
				}else{
					ib.nQuantity = item.nQuantity - m_Items[item.nItemInsID].nQuantity;
				}
				rewardItems.Add(ib);
			}
			// update
			m_Items[item.nItemInsID] = item;
			// An update to a tried-on item triggers the slot and model refresh at the end.
			if (m_TryAvatars.ContainsKey(item.nItemInsID)) {
				bTry = true;
			}
        }

        if (noti.arrDeletedItemUnit.Count > 0 && ItemDeletedHandler != null) {
            ItemDeletedHandler(noti.arrDeletedItemUnit);
        }

        foreach (ItemUnit item in noti.arrDeletedItemUnit) {
            if (m_TryAvatars.ContainsKey(item.nItemInsID)) {
                if (m_CurPlayer != null) {
                    m_CurPlayer.Takeoff((uint)item.nItemID, false);
                }
                m_TryAvatars.Remove(item.nItemInsID);
                // padding default part
                if (PaddingDefaultPart(true)) {
                }

                bTry = true;
            }

            m_Items.Remove(item.nItemInsID);
        }

		if (rewardItems != null && rewardItems.Count > 0) {
			LuaOutputInterface.ShowRewardsView(rewardItems, 3.0f);
		}
		
		//如果增加的道具和删除的道具都有则需要全部刷新
		bool bFullyUpdateItems = noti.arrAddedItemUnit.Count == 0 &&
								 noti.arrDeletedItemUnit.Count == 0;
		
        UpdateBagItemList(false, bFullyUpdateItems);

        if (bTry) {
            UpdateAvatarSlot(false);
            // Re-wears tried items the model is not showing, such as ones just padded in or
            // updated.
            foreach (KeyValuePair<ulong, int> kvp in m_TryAvatars) {
                ItemUnit item = GetItemUnit(kvp.Key);
                
                if (item == null) {
                    continue;
                }
                
                if (m_CurPlayer != null && !m_CurPlayer.IsOn((uint)item.nItemID)) {
                    m_CurPlayer.Wear((uint)item.nItemID);
                }
            }
        }

        if (ItemChangeHandler != null) {
            ItemChangeHandler();
        }
    }
    #endregion
	
	#region bag normal content
	/// <summary>
	/// `player` is by reference so a newly created model is handed back to the caller; a new model
	/// gets a 0.3 s delay before showing. Unless standalone, the try-on set is reset to owned
	/// default avatars (index 0) and the model wears them; unowned defaults are skipped.
	/// </summary>
	public void InitStylePalyer(ref Player player, UIShow3D show3D) {
        float fPlayerWaitCreateTime = 0;

        PlayerData playerData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
        m_eGender = playerData.publicInfo.Gender;

        if (player == null) {
            player = SingletonBehaviour<EntityManager>.instance.CreatePlayer(m_eGender, show3D.layer, show3D.target);
            VipPlayerBridge.Get(player.gameObject);
            
            player.PutonFailed.Add(Singleton<StoreProxy>.instance.PlayerAvatarPutFailed);
            fPlayerWaitCreateTime = 0.3f;
        }
        
        if (!Const.standAlone) {
            player.TakeOffAllDecoration();
            
            m_TryAvatars.Clear();
			List<uint> avatars = new List<uint>(); 
			foreach(uint avId in Singleton<DefaultAvatarReader>.instance.defaultAvatarIds){
				ItemUnit iu = GetItemUnitByItemID((int)avId);
				if(iu == null){
					continue;
				}
				m_TryAvatars[iu.nItemInsID] = 0;
				avatars.Add(avId);
			}
            player.Wear(avatars, true);
            m_SelectedWearSlot = WearAvatarSlot.None;
        }
        
        if (show3D != null) {
            show3D.DelayShow(fPlayerWaitCreateTime);
        }
    }

	/// <summary>
	/// Same setup as `InitStylePalyer`, but the try-on set is seeded from the saved outfit's
	/// instance IDs and the model wears the saved `avatarList`. A new model outside standalone is
	/// dressed twice, once on creation and once after decorations are stripped.
	/// </summary>
	public void InitPalyer(ref Player player, UIShow3D show3D) {
        float fPlayerWaitCreateTime = 0;
        
        PlayerData playerData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
        m_eGender = playerData.publicInfo.Gender;
        
        if (player == null) {
            player = SingletonBehaviour<EntityManager>.instance.CreatePlayer(m_eGender, show3D.layer, show3D.target);
            VipPlayerBridge.Get(player.gameObject);

            player.Wear(playerData.publicInfo.avatarList, true);
            player.PutonFailed.Add(Singleton<StoreProxy>.instance.PlayerAvatarPutFailed);
            fPlayerWaitCreateTime = 0.3f;
        }
        
        if (!Const.standAlone) {
            player.TakeOffAllDecoration();
            m_TryAvatars.Clear();
            foreach (AvatarItem item in playerData.publicInfo.AvatrInfo.arrAvatarItem) {
                m_TryAvatars[item.nItemInsID] = 0;
            }
            
            player.Wear(playerData.publicInfo.avatarList, true);
            m_SelectedWearSlot = WearAvatarSlot.None;
        }
        
        if (show3D != null) {
            show3D.DelayShow(fPlayerWaitCreateTime);
        }
    }
	#endregion

    #region ==PDBUseItemReq==
    // Multi HP_Potion
    public IEnumerator Req_UseItem(long targetId, int[] nItemId, uint[] count) {
        if (nItemId.Length <= 0) {
            yield break;
        }

        if (count.Length <= 0) {
            yield break;
        }

        if (nItemId.Length != count.Length) {
            yield break;
        }

		PDBUseItemReq req = new PDBUseItemReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
		req.nTargetID = targetId;

		int i = 0;
		foreach(int itemId in nItemId){
			if(Singleton<ItemProxy>.instance.GetItemCountByItemID(itemId) > 0){
                ItemUnit item = Singleton<ItemProxy>.instance.GetItemUnitByItemID(itemId);
                if (item != null) {
                    OperateItemInfo use = new OperateItemInfo();
                    use.operateItemType = OperateItemType.OperateType_UseItem;
                    use.nItemID = itemId;
                    use.nItemInsID = item.nItemInsID;
                    use.nQuantity = count[i];
                    req.arrOperateItemInfo.Add(use);
                }
			}
			++i;
		}

		if(req.arrOperateItemInfo.Count > 0){
			var net = new WaitForResp<PDBUseItemReq, PDBUseItemResp>(req);
			yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
			
			if (net.error == null) {
				Resp_UseItem(net.resp, nItemId);
			}
		}
    }

    /// <summary>
    /// Single-item form; it does not check ownership before sending.
    /// </summary>
    public IEnumerator Req_UseItem(long targetId, int nItemId, ulong insItemId, uint count) {
        PDBUseItemReq req = new PDBUseItemReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.nTargetID = targetId;

        OperateItemInfo use = new OperateItemInfo();
        use.operateItemType = OperateItemType.OperateType_UseItem;
        use.nItemID = nItemId;
        use.nItemInsID = insItemId;
        use.nQuantity = count;
        req.arrOperateItemInfo.Add(use);

        var net = new WaitForResp<PDBUseItemReq, PDBUseItemResp>(req);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        
        if (net.error == null) {
			Resp_UseItem(net.resp, new int[]{nItemId});
        }
    }

    /// <summary>
    /// On success, writes one chat line per ID in `useItemId` that has a table row, then shows the
    /// added items as rewards.
    /// </summary>
    private void Resp_UseItem(PDBUseItemResp resp, int[] useItemId) {
        if (resp.nErrorCode == 0) {
            DebugerLog.Log("Resp_UseItem Success!!!");
			foreach(int itemId in useItemId){
                ItemData item = Singleton<ItemReader>.instance.GetItem((uint)itemId);
				if(item != null){
                    SingletonMonoBehaviour<ChatManager>.instance.AddSystemMessage(string.Format("{0} {1}", item.Name, Singleton<StringTableReader>.instance.GetItem("use_ok")));
                }
			}

            // 显示奖励界面
            LuaOutputInterface.ShowRewardsView(resp.arrAddedItemBase, 3.0f);
        }
    }

    /// <summary>
    /// Only logs the notification.
    /// </summary>
    private void Noti_UseItem(object noti_) {
        DebugerLog.Log("Noti_UseItem !!!");
    }
    #endregion
    #region ==PDBAdvanceItemReq==
    /// <summary>
    /// Wing upgrade flow. It needs an advance row and its cost item, and only wings with a
    /// non-empty, non-"0" `OptionStr` go on; a wing that is not permanent only gets a hint. After
    /// confirming, a short cost item leads to a buy offer when it is buyable, or a not-enough
    /// message otherwise. Enough of it starts `Req_AdvanceItem`.
    /// </summary>
    public void ShowItemOp2(ulong insId) {
        ItemUnit item = GetItemUnit(insId);

        if (item == null) {
            return;
        }

        ItemData itemDataTable = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);

        if (itemDataTable == null) {
            return;
        }

        ItemAdvanceReader.TInfo itemAdvanceTable = Singleton<ItemAdvanceReader>.instance.GetItem(item.nItemID);

        if (itemAdvanceTable == null) {
            return;
        }
        
        ItemData itemAdvanceItemTable = Singleton<ItemReader>.instance.GetItem((uint)itemAdvanceTable.costItemId);
        
        if (itemAdvanceItemTable == null) {
            return;
        }

        if (itemDataTable.isWing && itemDataTable.OptionStr != string.Empty && itemDataTable.OptionStr != "0") {
            if (item.nQuantity != System.Int32.MaxValue) {
                Singleton<MessageBoxManager>.instance.ShowStringTableMessage("wing_upgrade_hint");
                return;
            }
            
            Singleton<MessageBoxManager>.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("up_fly_confirm", itemAdvanceTable.costCount, itemAdvanceItemTable.Name), (MessageBoxManager.Result result) => {
                if (result == MessageBoxManager.Result.OK) {
                    int itemCount = GetItemCountByItemID(itemAdvanceTable.costItemId);

                    if (itemCount < itemAdvanceTable.costCount) {
                        GoodsData gData = Singleton<GoodsReader>.instance.GetItem((uint)itemAdvanceTable.costItemId);

                        if (gData == null || !gData.CanBuy()) {
                            Singleton<MessageBoxManager>.instance.ShowMessage(string.Format("{0}{1}", itemAdvanceItemTable.Name, Singleton<StringTableReader>.instance.GetItem("not_enough")));
                        } else {
                            Singleton<MessageBoxManager>.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("buy_upfly_item", itemAdvanceItemTable.Name), (MessageBoxManager.Result result2) => {
                                if (result2 == MessageBoxManager.Result.OK) {
                                    Singleton<ItemTipsProxy>.instance.ItemBuyItemPanel((uint)itemAdvanceTable.costItemId);
                                }
                            });
                        }
                    } else {
                        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_AdvanceItem(item.nItemInsID));
                    }
                }
            });
        }
    }

    /// <summary>
    /// Shows a success message only; it does not touch `m_Items` itself.
    /// </summary>
    public IEnumerator Req_AdvanceItem(ulong insId) {
        var net = new WaitForResp<PDBAdvanceItemReq, PDBAdvanceItemResp>(new PDBAdvanceItemReq {
                nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId,
                nItemInsID = (long)insId
            }
        );
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        
        if (net.error == null) {
            Singleton<MessageBoxManager>.instance.ShowStringTableMessage("levelup_success");
        }
    }
    #endregion
    #region optip
    /// <summary>
    /// In refine mode, opens refine tips without checking that the instance is in the bag.
    /// </summary>
    public void ShowItemInfo(ulong insId, bool clickBtn) {
		if(m_RefiningState){
			Singleton<ItemTipsProxy>.instance.TipsPanelRefine(insId);
		}else{
        	ItemUnit iu = GetItemUnit(insId);

	        if (iu == null) {
	            return;
	        }

			Singleton<ItemTipsProxy>.instance.ShowItemDetailInfo(insId, clickBtn, null, ItemTipsProxy.SourceItem.Default);
		}
    }
    #endregion
	#region func
	/// <summary>
	/// Drops the try-on set, model reference and selection, and marks the bag for refresh.
	/// `m_Items` and `m_BagPlayer` stay; `Clear` also empties the bag, so the next `ShowBagPanel`
	/// requests the item list.
	/// </summary>
	public void Reset() {
		m_CurPlayer = null;
		m_TryAvatars.Clear();
		m_Select.iIndexx = -1;
		m_Select.insId = 0;
		m_bNeedRefreshBag = true;
	}

	public void Clear() {
		Reset();
		m_Items.Clear();
		m_bNeedRefreshBag = true;
	}

	/// <summary>
	/// Removes the first try-on entry with the same item ID (by item, not instance) and takes that
	/// item off the model. It then pads base parts, optionally refreshes tips, rebuilds the slot
	/// strip, redraws tiles and regrades.
	/// </summary>
	public void TakeOffWear(ulong insId, bool refresh) {
		ItemUnit iu = GetItemUnit(insId);
		
		if (iu == null) {
			return;
		}
		
		RemoveTryAvatar((uint)iu.nItemID);
		StoreProxy.TakeOff(m_CurPlayer, (uint)iu.nItemID);
		
		// padding default part
		if (PaddingDefaultPart(false)) {
		}

		if (refresh) {
			Singleton<ItemTipsProxy>.instance.ShowItemDetailInfo(insId, false, null, ItemTipsProxy.SourceItem.BagWear);
		}

		UpdateAvatarSlot(false);
		T_UpdateList_Fast<BagPanel>(UIPath.BagPanel, false);
		DoGradeAvatar(SourceChannel.ChannelNone);
	}
	
	/// <summary>
	/// Redraws tiles when a download package completes, so download markers update.
	/// </summary>
	private void PackageLoaded(int i) {
		T_UpdateList_Fast<BagPanel>(UIPath.BagPanel, false);
	}
	
	/// <summary>
	/// Runs once the panel has loaded. Wrap callbacks, guide steps and the package listener are set
	/// on every call, before the early return. A full refresh rebuilds in order: the model and
	/// try-on set first, because tiles and slots read `m_TryAvatars`, then the tab, slots and bag.
	/// The bag is requested when `m_Items` is empty and drawn otherwise. The `Contains` checks keep
	/// role listeners from being added twice.
	/// </summary>
	private void ShowBagPanel(GameObject go) {
		BagPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BagPanel>(UIPath.BagPanel, true);

		panel.m_Filters.Action_ShowItems = ShowFilterItem;
        panel.m_Beautys.Action_ShowItems = ShowBeautysItem;

        if (GuideType.CompositeGuide == Singleton<GuideProxy>.instance.curType || GuideType.AvatarLevelUpGuide == Singleton<GuideProxy>.instance.curType) {
            Singleton<GuideProxy>.instance.Next(true);
        }
		PreLoadManager.instance.PackageLoadCompleteAction.Add(PackageLoaded);

		if (!m_bNeedRefreshBag) {
			return;
		}

        m_bNeedRefreshBag = false;

		m_SelectedLabels.Clear();
		panel.SetSearchStyle(Singleton<StringTableReader>.instance.GetItem("screening"));

		InitPalyer(ref m_BagPlayer, panel.m_Show3D);
		m_CurPlayer = m_BagPlayer;
		panel.SetSaveActive(false);
		GroupTypeChanged(m_eSelectGroup, false);
		panel.SelectTopType((int)m_eSelectGroup);
		UpdateBagAvatarSort();
		UpdateAvatarSlot(true);

		if (m_Items.Count == 0) {
			SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_GetItemList());
		} else {
			UpdateBagItemList(true);
		}

		panel.QuickAttr().Action_AttrQuickPage = AttrQuickPageChanged;
		panel.QuickAttr().Action_ShowSkillItem = AttrQuickShowSkillItem;
		panel.QuickAttr().Action_SkillTips = SkillTips;
		panel.QuickAttr().Action_Toggle = AttrQuickToggle;

		RefreshQuickSkill(true);
		RefreshQuickAttribute();
		DoGradeAvatar(SourceChannel.ChannelNone);

		if (!SingletonMonoBehaviour<RoleManager>.instance.OnPlayerAvatarChangeAction.Contains(RoleAvatarChange)) {
			WeakAction.Add<PlayerPublicInfo>(SingletonMonoBehaviour<RoleManager>.instance.OnPlayerAvatarChangeAction, RoleAvatarChange);
		}

        if (!SingletonMonoBehaviour<RoleManager>.instance.OnPlayerSkillChangeAction.Contains(RoleSkillChange)) {
            WeakAction.Add<PlayerPublicInfo>(SingletonMonoBehaviour<RoleManager>.instance.OnPlayerSkillChangeAction, RoleSkillChange);
		}

        if (!SingletonMonoBehaviour<RoleManager>.instance.OnPlayerInfoChangeAction.Contains(RoleInfoUpdateAction)) {
			WeakAction.Add<PlayerPublicInfo>(SingletonMonoBehaviour<RoleManager>.instance.OnPlayerInfoChangeAction, RoleInfoUpdateAction);
		}
	}
	#endregion
	#region AttrQuick
	private void AttrQuickPageChanged(AttrQuickPage ePage) {
		T_AttrQuickPageChanged<BagPanel>(UIPath.BagPanel, ePage);
	}

	/// <summary>
	/// The skill page resets its scroll; the attribute page is recomputed from the saved outfit.
	/// </summary>
	public void T_AttrQuickPageChanged<T>(string panel, AttrQuickPage ePage) where T : ItemListPanel {
		if (ePage == AttrQuickPage.Skill) {
			T_RefreshQuickSkill<T>(panel, true);
		} else {
			T_RefreshQuickAttribute<T>(panel);
		}
	}

	private void AttrQuickToggle(bool toggle) {
		BagPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);
		
		if (panel == null) {
			return;
		}
		
		panel.ToggleSave(toggle);
	}

	/// <summary>
	/// Copies the skills and sorts them by `nRandom`, highest first; null entries compare equal.
	/// `List.Sort` is not stable, so skills with equal `nRandom` may change order.
	/// </summary>
	public void SetAttrQuickTrying(RoleSkillInfo skillInfo) {
		m_TrySkillinfos.Clear();
		m_TrySkillinfos.AddRange(skillInfo.arrSkillInfo);
		m_TrySkillinfos.Sort(Sort_TrySkill);
	}
	
	private int Sort_TrySkill(SkillInfo a, SkillInfo b) {
		if (a == null || b == null) {
			return 0;
		}
		
		if (a.nRandom != b.nRandom) {
			return a.nRandom > b.nRandom ? -1 : 1;
		}

		return 0;
	}
	
	private List<SkillInfo> m_TrySkillinfos = new List<SkillInfo>();
	
	public void AttrQuickShowSkillItem(int index, int deIndex) {
		T_AttrQuickShowSkillItem<BagPanel>(UIPath.BagPanel, index, deIndex);
	}

	/// <summary>
	/// Draws one skill row and compares the tried skill's `nRandom` with the role's own skill of
	/// the same ID to choose an up, down or no arrow. `nRandom` ≤ 0 marks it unlearned. The row is
	/// skipped when the role lacks that skill.
	/// </summary>
	public void T_AttrQuickShowSkillItem<T>(string panel, int index, int deIndex) where T : ItemListPanel {
		T kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
		
		if (kPanel == null) {
			return;
		}
		
		if (index < 0 || index >= m_TrySkillinfos.Count) {
			return;
		}
		
		SkillInfo info = m_TrySkillinfos[index];
		SkillInfo equipped = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.GetSkill((int)info.skillID);

		if (equipped == null) {
			return;
		}
		
		int nLevel = (int)info.nLevel;
		string iconStr = GameSkillReader.GetSkillIconPath((int)info.skillID, nLevel);
		string rarity = GameSkillReader.GetSkillRarityIcon(info.rarity);
		bool unlearn = info.nRandom <= 0;
		
		string arrow = string.Empty;
		if (info.nRandom > equipped.nRandom) {
			arrow = "arrow_up";
		} else if (info.nRandom < equipped.nRandom) {
			arrow = "arrow_down";
		}
		
		kPanel.QuickAttr().SetSkillItem(index, (int)info.skillID, nLevel, rarity, iconStr, arrow, unlearn);
	}
	
	private void SkillTips (Transform pos, int skillId, int level, bool state) {
		if (state) {
			GameSkillReader.TInfo item = Singleton<GameSkillReader>.instance.GetItem(skillId, level);
			SingletonMonoBehaviour<TooltipsManager>.instance.ShowSkill2(item);
			SingletonMonoBehaviour<TooltipsManager>.instance.tipTran = pos;
		} else {
			SingletonMonoBehaviour<TooltipsManager>.instance.Hide();
		}
	}
	
	private void RefreshQuickAttribute() {
		T_RefreshQuickAttribute<BagPanel>(UIPath.BagPanel);
	}

	private void RefreshQuickSkill(bool rePos) {
		T_RefreshQuickSkill<BagPanel>(UIPath.BagPanel, rePos);
	}

	// The worn outfit's attributes, until a grade answers with the tried outfit's.
	public void T_RefreshQuickAttribute<T>(string panel) where T : ItemListPanel {
		T kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
		if (kPanel != null) {
			DoAvatarAttribute(kPanel.QuickAttr(), SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.AvatrInfo.arrAvatarItem, false);
		}
	}

	// The role's own skills, until a grade answers with the tried outfit's.
	public void T_RefreshQuickSkill<T>(string panel, bool rePos) where T : ItemListPanel {
		T kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
		if (kPanel != null) {
			RoleSkillInfo skillInfo = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.skillInfo;
			SetAttrQuickTrying(skillInfo);
			kPanel.QuickAttr().ResetSkills(skillInfo.arrSkillInfo.Count, rePos);
		}
	}
	#endregion
	#region pendingshowbag
	/// <summary>
	/// Resets every mode flag before opening. `|=` keeps a refresh already requested and adds one
	/// when the panel does not exist yet; `ShowBagPanel` runs once the panel has loaded.
	/// </summary>
	public void PendingShowBagPanel() {
		m_DeletingState = false;
		m_RefiningState = false;
		m_ItemingState = false;
		m_ShowExpireItem = true;

		// if need refresh bag
		m_bNeedRefreshBag |= SingletonBehaviour<UIManager>.instance.GetPanel(UIPath.BagPanel) == null;

	    SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.BagPanel, ShowBagPanel);
	    Singleton<StoreProxy>.instance.StopActionCard();
	
	    // 始终屏蔽按键
	    Singleton<GuideProxy>.instance.TryLockAllScreen();
	}
	#endregion
	#region ActionCard
	private void InitActionCards() {
		// empty
	}
	#endregion
	#region EXIT
	/// <summary>
	/// `PreLoadManager` may already be gone at teardown, hence the null check.
	/// </summary>
	private void DestroyBagPanel() {
		m_CurPlayer = m_BagPlayer = null;

		if (PreLoadManager.instance != null) {
			PreLoadManager.instance.PackageLoadCompleteAction.Remove(PackageLoaded);
		}
	}

	/// <summary>
	/// Clears the selection and closes the panel. In standalone it stops there; otherwise it resets
	/// mode flags and clears loaded textures and memory.
	/// </summary>
	public void ExitBagPanel() {
		m_Select.iIndexx = -1;
		m_Select.insId = 0;

		PreLoadManager.instance.PackageLoadCompleteAction.Remove(PackageLoaded);
		SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.BagPanel, false);

		if (Const.standAlone) {
			return;
		}
		
		m_RefiningState = false;
		m_DeletingState = false;
		m_ItemingState = false;
		m_ShowExpireItem = true;
		AvatarStyleProxy.instance.CheckStartShow();
		TextureLoader.instance.Clear();
		Util.ClearMemory();
	}
	#endregion
	#region SAVE
	/// <summary>
	/// Makes sure hair, jacket, pant and shoes are each covered by the try-on set. For each bare
	/// part, with `checkSaved` it first tries a saved item for that part through `AddTryOnAvatar`,
	/// which also unhighlights replaced tiles. Otherwise it wears the first owned default avatar of
	/// the role's gender whose only part is that part, storing it with index -1. Example: taking
	/// off the jacket leaves JACKET bare, so a default jacket is worn. `PutonEnd` always runs once
	/// the panel and model are present, and the return value says whether anything was added.
	/// </summary>
	public bool PaddingDefaultPart(bool checkSaved) {
		BagPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);
		
		if (kPanel == null || !Utility.IsVisible(kPanel.gameObject)) {
			return false;
		}
		
		if (m_CurPlayer == null) {
			return false;
		}
		
		List<uint> defaultHasPart = new List<uint> { ClothPartPolicy.HAIR, ClothPartPolicy.JACKET,
			ClothPartPolicy.PANT, ClothPartPolicy.SHOES };

		List<uint> curSuitParts = new List<uint>();

		foreach (KeyValuePair<ulong, int> kvp in m_TryAvatars) {
			ItemUnit item = GetItemUnit(kvp.Key);
			
			if (item == null) {
				continue;
			}

			ItemData itemTable = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);
			
			if (itemTable == null) {
				continue;
			}
			if (itemTable.SuitList != null) {
				for (int i = 0; i < itemTable.SuitList.Count; ++i) {
					defaultHasPart.Remove(itemTable.SuitList[i]);
				}
			}
		}

        PlayerData playerData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;

        bool inited = false;

		for (int i = 0; i < defaultHasPart.Count; ++i) {
			// find saved avatars
			bool isDone = false;

			if (checkSaved) {
                foreach (AvatarItem itemInsID in playerData.publicInfo.AvatrInfo.arrAvatarItem) {
					// Owned units are looked up by the saved item's item ID, but the saved
					// instance ID is what gets tried on. Gender here must equal the role's gender
					// exactly, not just overlap a mask.
					ItemUnit tmpUnit = GetItemUnitByItemID(itemInsID.nItemID);
					
					if (tmpUnit == null) {
						continue;
					}

					ItemData tmpItem = Singleton<ItemReader>.instance.GetItem((uint)itemInsID.nItemID);
					
					if (tmpItem == null) {
						continue;
					}
					
					if (tmpItem.SuitList == null) {
						continue;
					}
					
					if (tmpItem.Gender != SingletonMonoBehaviour<RoleManager>.instance.RoleGender) {
						continue;
					}
					
					if (!tmpItem.SuitList.Contains(defaultHasPart[i])) {
						continue;
					}

					List<int> replacedAvatars = AddTryOnAvatar(itemInsID.nItemInsID, -1);

					if (replacedAvatars != null) {
						foreach (int index in replacedAvatars) {
							kPanel.SetSelectedItem(index, false);
						}
					}

					inited = true;
					isDone = true;
					break;
				}
			}

			if (!isDone) {
                foreach (uint defaultId in Singleton<DefaultAvatarReader>.instance.defaultAvatarIds) {
					ItemUnit iUnit = GetItemUnitByItemID((int)defaultId);
					
					if (iUnit == null) {
						continue;
					}
					
					ItemData ItemT = Singleton<ItemReader>.instance.GetItem(defaultId);
					
					if (ItemT == null) {
						continue;
					}
					
					if (ItemT.SuitList == null || ItemT.SuitList.Count != 1) {
						continue;
					}
					
					if (ItemT.Gender != SingletonMonoBehaviour<RoleManager>.instance.RoleGender) {
						continue;
					}
					
					if (ItemT.SuitList[0] != defaultHasPart[i]) {
						continue;
					}
					
					m_CurPlayer.Wear(defaultId);
					
					Util.TryAddValue(m_TryAvatars, iUnit.nItemInsID, -1);
					inited = true;
					break;
				}
			}
		}
		
		m_CurPlayer.PutonEnd();

		return inited;
	}
		
	/// <summary>
	/// Static variant over a list with no model involved. It appends owned default avatars for bare
	/// base parts to `wearing` itself and returns true if anything was appended.
	/// </summary>
	public static bool PaddingBaseAvatarPart(List<AvatarItem> wearing) {
		bool result = false;
		List<uint> HasPart = new List<uint> { ClothPartPolicy.HAIR, ClothPartPolicy.JACKET,
			ClothPartPolicy.PANT, ClothPartPolicy.SHOES };
		for (int i = 0; i < wearing.Count; ++i) {
			var wearItem = Singleton<ItemProxy>.instance.GetItemUnit(wearing[i].nItemInsID);
			if (wearItem == null) {
				continue;
			}
			var wearData = Singleton<ItemReader>.instance.GetItem((uint)wearItem.nItemID);
			if (wearData == null) {
				continue;
			}
			if (wearData.SuitList != null) {
				for (int j = 0; j < wearData.SuitList.Count; ++j) {
					HasPart.Remove(wearData.SuitList[j]);
				}
			}
		}
		for (int i = 0; i < HasPart.Count; ++i) {
			foreach (uint dfOne in Singleton<DefaultAvatarReader>.instance.defaultAvatarIds) {
				var dfOneUnit = Singleton<ItemProxy>.instance.GetItemUnitByItemID((int)dfOne);
				if (dfOneUnit == null) {
					continue;
				}
				var dfOneData = Singleton<ItemReader>.instance.GetItem(dfOne);
				if (dfOneData == null) {
					continue;
				}
				if (dfOneData.SuitList == null || dfOneData.SuitList.Count != 1) {
					continue;
				}
				if (dfOneData.SuitList[0] != HasPart[i]) {
					continue;
				}
				if (dfOneData.Gender != SingletonMonoBehaviour<RoleManager>.instance.RoleGender) {
					continue;
				}
				AvatarItem ai = new AvatarItem();
				ai.nItemID = dfOneUnit.nItemID;
				ai.nItemInsID = dfOneUnit.nItemInsID;
				wearing.Add(ai);
				result = true;
				break;
			}
		}

		return result;
	}

	/// <summary>
	/// Keeps saved items whose units are in the bag and not expired, pads base parts, and sends an
	/// update only when padding added something or the count dropped. Example: 5 saved with 1
	/// expired leaves 4, padding may add one back, and the request is sent.
	/// </summary>
	public void CheckWearingAvatarsValidate() {
		List<AvatarItem> validated = new List<AvatarItem>();
		PlayerData playerData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
		
		if (playerData.publicInfo.AvatrInfo == null || playerData.publicInfo.AvatrInfo.arrAvatarItem == null) {
			return;
		}
		
		foreach (AvatarItem wearing in playerData.publicInfo.AvatrInfo.arrAvatarItem) {
			ItemUnit targetUnit = GetItemUnit(wearing.nItemInsID);
			if (targetUnit == null) {
				continue;
			}
			bool bExpired = false;
			GetItemVaildateDesc(targetUnit, ref bExpired);
			if (!bExpired) {
				validated.Add(wearing);
			}
		}   
		if (PaddingBaseAvatarPart(validated) || validated.Count != playerData.publicInfo.AvatrInfo.arrAvatarItem.Count) {
			Req_UpdateAvatar(validated);
		}
	}
	
	/// <summary>
	/// Expired try-on entries are removed from `m_TryAvatars` before saving. Padded items are also
	/// added to the try-on set with index -1 and the slot strip is rebuilt, so the list matches
	/// what is sent.
	/// </summary>
	private void DoSaveAvatar() {
		List<AvatarItem> avatarList = new List<AvatarItem>();
		
		List<ulong> removeList = new List<ulong>();
		foreach (KeyValuePair<ulong, int> kvp in m_TryAvatars) {
			ItemUnit item = GetItemUnit(kvp.Key);
			
			if (item == null) {
				continue;
			}

			bool expired = false;
			GetItemVaildateDesc(item, ref expired);
			
			if (expired) {
				removeList.Add(kvp.Key);
			} else {
				AvatarItem tempItem = new AvatarItem();
				tempItem.nItemInsID = item.nItemInsID;
				avatarList.Add(tempItem);
			}
		}
		
		foreach (ulong removeId in removeList) {
			m_TryAvatars.Remove(removeId);
		}

        if (PaddingBaseAvatarPart(avatarList)) {
            foreach (AvatarItem item in avatarList) {
                if (!m_TryAvatars.ContainsKey(item.nItemInsID)) {
                    m_TryAvatars.Add(item.nItemInsID, -1);
                }
            }
            UpdateAvatarSlot(false);
        }

        T_UpdateList_Fast<BagPanel>(UIPath.BagPanel, false);
		Req_UpdateAvatar(avatarList);
	}
	
	/// <summary>
	/// With a changed outfit and a lover task of type 4 active, saving needs confirmation and then
	/// grades with that task channel. An unchanged outfit shows the saved message without sending a
	/// request.
	/// </summary>
	private void SaveAvatar() {
		// check update level up guide
		if ((Singleton<GuideProxy>.instance.curType == GuideType.AvatarLevelUpGuide)) {
			Singleton<GuideProxy>.instance.Next(true);
        }

		// check update lovernew Task
		if (CheckAvatarChanged()) {
			// go to tryavatar panel if king task
			if (Singleton<LoverTaskPanelProxy>.instance.GetCurTaskType() == 4) {
				// Grading with a channel other than `ChannelNone` skips the panel update in
				// `Req_GradeAvatar`.
				Singleton<MessageBoxManager>.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("go_tryavatar_whenlovetask"), (MessageBoxManager.Result result) => {
					if (result == MessageBoxManager.Result.OK) {
						DoSaveAvatar();
						DoGradeAvatar(SourceChannel.ChannelTaskSourceLoveGiftKingTask);
					}
				});
			} else {
				DoSaveAvatar();
			}
		}	else {
			Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("save_avatar_ok"));
			BagPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);
			
			if (kPanel != null) {
				kPanel.SetSaveActive(false);
			}
		}
	}
	
	/// <summary>
	/// Counts as changed when the sizes differ, a saved instance is not in the try-on set, or a
	/// saved item has expired. Null avatar info counts as unchanged, and saved instances missing
	/// from the bag do not count as a change.
	/// </summary>
	private bool CheckAvatarChanged() {
        PlayerData playerData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
        AvatarInfo info = playerData.publicInfo.AvatrInfo;

		if (info == null) {
			return false;
		}

        if (m_TryAvatars.Count != info.arrAvatarItem.Count) {
			return true;
		}
		
        foreach (AvatarItem pre in info.arrAvatarItem) {
			if (!m_TryAvatars.ContainsKey(pre.nItemInsID)) {
				return true;
			}
			ItemUnit item = GetItemUnit(pre.nItemInsID);
			if (item == null) {
				continue;
			}
			bool isExpired = false;
			GetItemVaildateDesc(item, ref isExpired);
			if (isExpired) {
				return true;
			}
		}
		
		return false;
	}
	#endregion
    #region item operate
    /// <summary>
    /// Expects "index" as a boxed int and "insId" as a boxed ulong; unboxing to any other type
    /// throws.
    /// </summary>
    public void ClickedItem(System.Collections.Hashtable data) {
        int iIndex = (int)data["index"];
        ulong iItemInsId = (ulong)data["insId"];
		T_ClickedItem<BagPanel>(iIndex, iItemInsId, UIPath.BagPanel);
    }

	#region SELL
	/// <summary>
	/// Clamps the quantity to the count by item ID, then opens the sell panel. Count-like kinds
	/// show the count row and multiply the price by quantity; other kinds hide it and show the unit
	/// price. Example: asking for 5 while owning 3 sells 3.
	/// </summary>
	public void SellItem(ulong insItemId, int nQuantity) {
		ItemUnit item = GetItemUnit(insItemId);
		
		if (item == null) {
			return;
		}
		
		ItemData itemTable = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);
		
		if (itemTable == null) {
			return;
		}
		
		int itemCount = GetItemCountByItemID(item.nItemID);
		m_DestroyInfo.itemInsId = insItemId;
		m_DestroyInfo.iItemId = (uint)item.nItemID;
		m_DestroyInfo.quantity = Math.Min(nQuantity, itemCount);
		SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.DestroyItemPanel, delegate(GameObject go) {
			DestroyItemPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<DestroyItemPanel>(UIPath.DestroyItemPanel);
			
			string quantityDesc = string.Empty;
			int moneyCount = GetItemSellPriceGCoin(insItemId);
			string iconType = "goin";
			string extra = string.Empty;

			if (itemTable.useMeans != GoodsUseMeans.EnmUseMeans_Count && itemTable.useMeans != GoodsUseMeans.EnmUseMeans_Trigger &&
			    itemTable.useMeans != GoodsUseMeans.EnmUseMeans_DayTimeProps &&
			    itemTable.useMeans != GoodsUseMeans.EnmUseMeans_WeekTimeProps &&
			    itemTable.useMeans != GoodsUseMeans.EnmUseMeans_MouthTimeProps) {
				kPanel.SetCountRootActive(false);
			} else {
				kPanel.SetCountRootActive(true);
				int ownCount = GetItemCountByInsID(m_DestroyInfo.itemInsId);
				quantityDesc = string.Format("{0}/{1}", m_DestroyInfo.quantity, ownCount);
				moneyCount *= m_DestroyInfo.quantity;
			}

			string icon = StoreProxy.GetItemIconPath(itemTable);
			string rarity = StoreProxy.GetItemRaritySprite(m_DestroyInfo.iItemId);
			string name = StoreProxy.GetItemName(itemTable);
			
			kPanel.SetItem(m_DestroyInfo.itemInsId, (int)m_DestroyInfo.iItemId, name, 
			               iconType, moneyCount.ToString(), extra, string.Empty, icon, rarity, quantityDesc);
		});
	}
	
	/// <summary>
	/// Cloth and beauty only, and a decompose row for the rank is required. Without an attribute
	/// row it falls back to a plain sell of 1. Both pages' gain lists are built when the panel
	/// opens, and the decompose page is shown first.
	/// </summary>
	private void Decomposite_Sell_Item(ulong insItemId) {
		ItemUnit item = GetItemUnit(insItemId);
		
		if (item == null) {
			return;
		}
		
		ItemData itemTable = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);
		
		if (itemTable == null) {
			return;
		}
		
		if (!itemTable.isCloth && !itemTable.isBeauty) {
			return;
		}

		DecomReader.TInfo decomTable = Singleton<DecomReader>.instance.GetItem(new DecomReader.TKey(item.nRank));
	
		if (decomTable == null) {
			return;
		}
		
		ItemAttributeReader.TInfo attrInfo = Singleton<ItemAttributeReader>.instance.GetItem (new ItemAttributeReader.TKey(item.nItemID));
		if (attrInfo == null) {
			this.SellItem(insItemId, 1);
			return;
		}

		m_DestroyInfo.itemInsId = insItemId;
		m_DestroyInfo.iItemId = (uint)item.nItemID;
		// The dialog's Sell page sends this quantity as is.
		m_DestroyInfo.quantity = (int)item.nQuantity;
		
		SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.DestroyItemExPanel, delegate(GameObject go) {
			DestroyItemExPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<DestroyItemExPanel>(UIPath.DestroyItemExPanel);
			
			m_SellGains.Clear();
			
			// sell get
			int sellCost = GetItemSellPriceGCoin(insItemId);
			if (sellCost > 0) {
				DecomGainMaterial getAvatarCost = new DecomGainMaterial();
				getAvatarCost.iItemId = 184;
				getAvatarCost.quantity = sellCost;
				m_SellGains.Add(getAvatarCost);
			}

			int sellWealth = GetItemSellPriceGWealth(insItemId);
			if (sellWealth > 0) {
				DecomGainMaterial getWealth = new DecomGainMaterial();
				getWealth.iItemId = 185;
				getWealth.quantity = sellWealth;
				m_SellGains.Add(getWealth);
			}

			int nSuitCount = itemTable.SuitCount(new List<uint>() { ClothPartPolicy.GLOVE });
			
			// decomposite get
			//decomposite cost:
			int costFromItemLev   = 0;
			// The decompose cost is the per-part cost (wing or avatar rate) times the part count,
			// plus the strengthening cost divided by 4000 with integer division. Example: rate
			// 100, 2 parts, strengthening cost 10000 gives 200 + 2 = 202. `DestroyItemExOK` checks
			// GCoin against this total.
			int costForDecomposite = itemTable.isWing ? decomTable.wingCost : decomTable.avatarCost;
			costForDecomposite *= nSuitCount;
			int costSuitNum = 0;
			
			//计算强化花费(不含拼图)
			costFromItemLev = ItemStrengthReader.GetItemLevelUpCost(item.nLevel);
			
			costSuitNum = costFromItemLev / 4000;
			m_DestroyInfo.deCompCost = costForDecomposite + costSuitNum;

			m_DecomGains.Clear();

			int nItemMaxRank = item.nRank;
			if (item.nQuantity == int.MaxValue) {
				nItemMaxRank = 10;
			}

            DecomGainMaterial treasurClip = null;
            // The chip gain comes from `GetDeCompClip`. Rank-up materials that are the same chip
            // are merged into that entry, and others are appended; strengthening cost is returned
            // as a currency entry.
            uint treasureItem = Singleton<ItemReader>.instance.GetItemChip((uint)item.nItemID);
            if (treasureItem != 0) {
                ItemData clipItem = Singleton<ItemReader>.instance.GetItem(treasureItem);

                treasurClip = new DecomGainMaterial();
                treasurClip.iItemId = treasureItem;
                treasurClip.quantity = GetDeCompClip(item);
                m_DecomGains.Add(treasurClip);
            }
			
            if (costFromItemLev > 0) {
                DecomGainMaterial getCurrency = new DecomGainMaterial();
                getCurrency.iItemId = 184;
                getCurrency.quantity = costFromItemLev;
                m_DecomGains.Add(getCurrency);
            }

            Dictionary<uint, int> materials = ItemRankUpReader.GetItemRankUpMaterials((uint)item.nItemID, item.nRank);

            foreach (KeyValuePair<uint, int> material in materials) {
                if (treasurClip != null && treasurClip.iItemId == material.Key) {
                    treasurClip.quantity += material.Value;
                } else {
                    DecomGainMaterial tempItem = new DecomGainMaterial();

                    tempItem.iItemId = material.Key;
                    tempItem.quantity = material.Value;
                    m_DecomGains.Add(tempItem);
                }
            }


			string icon = StoreProxy.GetItemIconPath(itemTable);
			string rarity = StoreProxy.GetItemRaritySprite(m_DestroyInfo.iItemId);
			string rankDesc = Singleton<StringTableReader>.instance.GetItem("rank_1") + ":" + item.nRank.ToString();
			string levelDesc = item.nLevel == 0 ? string.Empty : item.nLevel.ToString();
			string name = StoreProxy.GetItemName(itemTable);
			
			kPanel.SetItem(m_DestroyInfo.itemInsId, name, icon, rarity, levelDesc, rankDesc, m_DestroyInfo.deCompCost.ToString());
			kPanel.SetCostActive(m_DestroyInfo.deCompCost > 0);

			m_DestroyPage = DestroyPage.DeCom;
			kPanel.SetDestroyToggle(m_DestroyPage);
		});
	}


	/// <summary>
	/// Cloth and beauty open the decompose dialog; everything else opens the sell dialog for one.
	/// </summary>
	public void DeleteItem(ulong insItemId) {
		ItemUnit item = GetItemUnit(insItemId);
		
		if (item == null) {
			return;
		}
		
		ItemData itemTable = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);
		
		if (itemTable == null) {
			return;
		}
		
		if (itemTable.isCloth || itemTable.isBeauty) {
			Decomposite_Sell_Item(insItemId);
		} else {
			SellItem(insItemId, 1);
		}
	}
	
	private void ItemSell() {
		Req_SellItem(m_DestroyInfo.itemInsId, m_DestroyInfo.quantity);
	}
	
	/// <summary>
	/// Step change from the +/- buttons, for count-like kinds only. The result is clamped to
	/// between 1 and the instance's own count. Example: quantity 3, step +5, owning 6 gives 6, and
	/// step -5 gives 1. With no instance it is clamped to 1..9999999.
	/// </summary>
	private void DestroyItemCountChanged(int count) {
		DestroyItemPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<DestroyItemPanel>(UIPath.DestroyItemPanel);
		
		if (kPanel == null) {
			return;
		}
		
		ItemData itemData = Singleton<ItemReader>.instance.GetItem(m_DestroyInfo.iItemId);

		if (itemData == null) {
			return;
		}
		
		if (itemData.useMeans != GoodsUseMeans.EnmUseMeans_Count && itemData.useMeans != GoodsUseMeans.EnmUseMeans_Trigger &&
		    itemData.useMeans != GoodsUseMeans.EnmUseMeans_DayTimeProps &&
		    itemData.useMeans != GoodsUseMeans.EnmUseMeans_WeekTimeProps &&
		    itemData.useMeans != GoodsUseMeans.EnmUseMeans_MouthTimeProps) {
			return;
		}
		
		if (m_DestroyInfo.itemInsId != 0) {
			int ownCount = GetItemCountByInsID(m_DestroyInfo.itemInsId);
			m_DestroyInfo.quantity = Mathf.Clamp(m_DestroyInfo.quantity + count, 1, ownCount);
			kPanel.SetCount(m_DestroyInfo.quantity.ToString() + "/" + ownCount.ToString());
		} else {
			m_DestroyInfo.quantity = Mathf.Clamp(m_DestroyInfo.quantity + count, 1, 9999999);
			kPanel.SetCount(m_DestroyInfo.quantity.ToString());
		}

		UpdateDestroyItemPrice();
	}
	
	/// <summary>
	/// Typed entry; an empty string reads as 0. The clamped value is written back to the board, so
	/// typing 10 while owning 4 shows 4. With no instance the lower bound is 0 instead of 1.
	/// </summary>
	private void DestroyItemCountBegingInput(Vector3 pos) {
		DestroyItemPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<DestroyItemPanel>(UIPath.DestroyItemPanel);
		
		if (panel == null) {
			return;
		}
		
		Singleton<NumberBoardProxy>.instance.BeginNumber(3, string.Empty, pos, new Vector3(30.0f, 30.0f, 0),

		(string count) => {
			if (count == string.Empty) {
				count = "0";
			}
			int count2 = int.Parse(count);

			if (m_DestroyInfo.itemInsId != 0) {
				int ownCount = GetItemCountByInsID(m_DestroyInfo.itemInsId);
				m_DestroyInfo.quantity = Mathf.Clamp(count2, 1, ownCount);
				Singleton<NumberBoardProxy>.instance.SetNumber(m_DestroyInfo.quantity.ToString());
				panel.SetCount(m_DestroyInfo.quantity.ToString() + "/" + ownCount.ToString());
			} else {
				m_DestroyInfo.quantity = Mathf.Clamp(count2, 0, 9999999);
				Singleton<NumberBoardProxy>.instance.SetNumber(m_DestroyInfo.quantity.ToString());
				panel.SetCount(m_DestroyInfo.quantity.ToString());
			}
			
			UpdateDestroyItemPrice();
		}, null);
	}
	
	/// <summary>
	/// Total is quantity × unit price from `GetItemSellPriceGCoin`.
	/// </summary>
	private void UpdateDestroyItemPrice() {
		DestroyItemPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<DestroyItemPanel>(UIPath.DestroyItemPanel);
		
		if (kPanel == null) {
			return;
		}
		
		int count = m_DestroyInfo.quantity * GetItemSellPriceGCoin(m_DestroyInfo.itemInsId);
		kPanel.SetPrice(count.ToString());
	}
	
	#endregion
	#region Delete_Refine_Avatarss
	/// <summary>
	/// Wrap-content draw for one bag tile. `ulong.MaxValue` draws the add-slot tile, and a missing
	/// unit draws a blank tile. Otherwise it records the tile mapping, updates the try-on index,
	/// and builds the tile's selection, description, buttons, delete permission and new mark.
	/// </summary>
	public void T_ShowItem<T>(string panel, int index, int deIndex) where T : ItemListPanel {
		T kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
		
		if (kPanel == null) {
			return;
		}
		
		if (index < 0 || index >= m_ShowingList.Count) {
			return;
		}
		
		ItemItemVO itemInfo = new ItemItemVO();
		
		if (m_ShowingList[index] == ulong.MaxValue) {
			
			itemInfo.index = index;
			itemInfo.insId = ulong.MaxValue;
			itemInfo.bAddSlot = true;
			kPanel.SetItem(itemInfo);
			return;
		}
		
		ItemUnit item = GetItemUnit(m_ShowingList[index]);
		
		if (item == null) {
			itemInfo.index = index;
			kPanel.SetItem(itemInfo);
			return;
		}


		// Drops the recycled tile's old index before recording the new one, so the map only holds
		// drawn tiles.
		m_WarpContentItemList.Remove(deIndex);
		m_WarpContentItemList[index] = item.nItemInsID;

		ItemData itemTable = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);

		if (itemTable == null) {
			return;
		}

		bool bEquip = m_TryAvatars.ContainsKey(item.nItemInsID);
        if (bEquip) {
            m_TryAvatars[item.nItemInsID] = index;
        }

        bool selected = m_RefiningState || index == m_Select.iIndexx;
		bool expired = false;
		string desc = string.Empty;
		string ticketContent = Singleton<StringTableReader>.instance.GetItem("detailinfo");
		string ticketSprite = "bg_17";
		if (m_RefiningState && itemTable.useMeans == GoodsUseMeans.EnmUseMeans_Time) {
			desc = Singleton<StringTableReader>.instance.GetItem("Refine");
			ticketSprite = "bg_11";
		} else {
			if (itemTable.isChip) {
				int nNeedCount = StoreProxy.GetChipCompConsume(itemTable);
				desc = string.Format("{0}/{1}", item.nQuantity, nNeedCount);
				// Chips override selection: enough pieces selects the tile and changes its button
				// to composition. Example: need 10, have 12 shows "12/10" and selected.
				selected = nNeedCount <= (long)item.nQuantity;

				if (selected) {
					ticketContent = Singleton<StringTableReader>.instance.GetItem("composition");
				}
			} else {
				desc = GetItemVaildateDesc(item, ref expired);
			}
		}

        string icon = string.Empty;
		icon = StoreProxy.GetItemIconPath(itemTable);
		string rarity = StoreProxy.GetItemRaritySpriteEx(itemTable.Id);
		
		bool navigation = true;
		if (itemTable.isBeauty || itemTable.isCloth || itemTable.isActionCard) {
			navigation = StoreProxy.HasLocalItem(itemTable) == true;
		} else {
			navigation = true;
		}
		
		string name = StoreProxy.GetItemName(itemTable);
		// Delete is offered only in delete mode, for items that are not tried on, not saved and
		// not default avatars.
		bool canDel = m_DeletingState && !bEquip && !IsEquipmented(item.nItemInsID) && !Singleton<DefaultAvatarReader>.instance.defaultAvatarIds.Contains((uint)item.nItemID);

		if (itemTable.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps ||
		    itemTable.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
		    itemTable.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps) {
			itemInfo.label1Sprite = "limit_time";
		}
		string newState = string.Empty;
		string newValue = string.Empty;

		if ((item.nItemState & (int)ItemState.bNew) != 0) {
			newState = "tag_new";
			newValue = "New";
		}

		itemInfo.index = index;
		itemInfo.insId = item.nItemInsID;
		itemInfo.lv = item.nLevel == 0 ? string.Empty : "+" + item.nLevel;
		itemInfo.name = StoreProxy.GetItemName(itemTable);
		itemInfo.infoValue = desc;
		itemInfo.opValue1 = ticketContent;
		// The upgrade button appears only for wings with an option string and an advance row,
		// matching what `ShowItemOp2` requires.
		bool wingCanOp = itemTable.isWing && itemTable.OptionStr != string.Empty && itemTable.OptionStr != "0" &&
					     Singleton<ItemAdvanceReader>.instance.GetItem(item.nItemID) != null;
		itemInfo.opValue2 = wingCanOp ? Singleton<StringTableReader>.instance.GetItem("up_fly") : string.Empty;
		itemInfo.icon = icon;
		itemInfo.state = newState;
		itemInfo.stateValue = newValue;
		itemInfo.bOn = bEquip;
		itemInfo.selected = selected;
		itemInfo.rarity = rarity;
		itemInfo.btnSprite = ticketSprite;
		itemInfo.bCloth = itemTable.isCloth || itemTable.isBeauty;
		itemInfo.bCanDelete = canDel;
		itemInfo.bChip = itemTable.isChip;
		itemInfo.tagSprite = expired ? "have_expired" : string.Empty;
		// `HasLocalItem` returning false or null both mark the tile as downloadable.
		itemInfo.downLoadable = !navigation;
		
		if (itemTable.isMarkEffect) {
			
		}
		
		kPanel.SetItem(itemInfo);
	}
	private void ShowBagItem(int index, int deIndex) {
		T_ShowItem<BagPanel>(UIPath.BagPanel, index, deIndex);
	}

	public void HintDownLoad(System.Collections.Hashtable data) {
		ulong iItemInsId = (ulong)data["insId"];
		ItemUnit iu = Singleton<ItemProxy>.instance.GetItemUnit(iItemInsId);
		
		if (iu == null) {
			return;
		}
		SingletonMonoBehaviour<PreLoadManager>.instance.CheckItemFileInLocal((uint)iu.nItemID);		
	}

	/// <summary>
	/// Shows a tip only for daily, weekly and monthly items; count and trigger items, and any other
	/// kind, return without showing anything.
	/// </summary>
	private void ItemLabelTips(Transform target, ulong iItemInsId, bool state) {

		if (state) {
			ItemUnit item = Singleton<ItemProxy>.instance.GetItemUnit(iItemInsId);
			
			if (item == null) {
				return;
			}
			
			ItemData itemDataTable = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);
			
			if (itemDataTable == null) {
				return;
			}

            string title = Singleton<StringTableReader>.instance.GetItem("time_deleteitem");
            string content = string.Empty;

            if (itemDataTable.useMeans == GoodsUseMeans.EnmUseMeans_Count ||
                itemDataTable.useMeans == GoodsUseMeans.EnmUseMeans_Trigger) {
                //quantity
                return;
            } else if (itemDataTable.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps) {
                content = Singleton<StringTableReader>.instance.GetItem("today_over");
            } else if (itemDataTable.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps) {
                content = Singleton<StringTableReader>.instance.GetItem("week_over");
            } else if (itemDataTable.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps) {
                content = Singleton<StringTableReader>.instance.GetItem("month_over");
            }
			
			if (content == string.Empty) {
				return;
			}

            SimpleTipsBox box = (SimpleTipsBox)SingletonMonoBehaviour<TooltipsManager>.instance.GetOrCreate(ToolTipType.CommonSimple);

            if (box == null) {
                return;
            }

			box.SetItem(title, content);
			box.Show(string.Empty);
			SingletonMonoBehaviour<TooltipsManager>.instance.AutoPosition(box, target, target, UIWidget.Pivot.Center);
        } else {
            SingletonMonoBehaviour<TooltipsManager>.instance.Hide(ToolTipType.CommonSimple);
		}
	}

	/// <summary>
	/// For each entry, takes the first try-on instance with that item ID; the cast to uint keeps
	/// only the low 32 bits of the instance ID.
	/// </summary>
	private List<uint> TryItemData_TO_ItemInsId(List<ItemData> items) {
		if (items == null) {
			return null;
		}

		List<uint> result = new List<uint>();

		foreach (ItemData itemData in items) {
			foreach (KeyValuePair<ulong, int> kvp in m_TryAvatars) {
				ItemUnit item = GetItemUnit(kvp.Key);

				if (item == null) {
					continue;
				}

				if (item.nItemID == itemData.Id) {
					result.Add((uint)item.nItemInsID);
					break;
				}
			}
		}

		return result;
	}

	/// <summary>
	/// Skipped in refine mode. It refreshes the validity text on drawn cloth and beauty tiles, then
	/// asks the server about every expired item in the bag, on each call while any remain.
	/// </summary>
	private void RefreshTimeQuantity(BagPanel kPanel) {
		if (m_RefiningState) {
			return;
		}

		foreach (KeyValuePair<int, ulong> kvp in m_WarpContentItemList) {
			ItemUnit item = GetItemUnit(kvp.Value);

			if (item == null) {
				continue;
			}

			ItemData itemTable = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);

			if (itemTable == null) {
				continue;
			}

			if (!itemTable.isCloth && !itemTable.isBeauty) {
				continue;
			}

			bool expired = false;
			string desc = GetItemVaildateDesc(item, ref expired);
			kPanel.SetItemQuantity(kvp.Key, desc);
		}

		List<ulong> expiredList = new List<ulong>();

		foreach (KeyValuePair<ulong, ItemUnit> kvp in m_Items) {
			if (IsItemExpired(kvp.Value)) {
				expiredList.Add(kvp.Key);
			}
		}

		if (expiredList.Count > 0) {
			SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_GetItemInfoReq(expiredList));
		}
	}

	/// <summary>
	/// Bag count over capacity, wrapped in color markup for the label.
	/// </summary>
	public string GetBagSlotInfo() {
		string countInfo = string.Format("[D05243]{0}[-][7B471B]/{1}[-]", m_Items.Count, m_nBagCapLimit);
		return countInfo;
	}
	
	/// <summary>
	/// The cost line is shown only on the decompose page, and only when the cost is positive.
	/// </summary>
	private void DestroyExPageChange(DestroyPage ePage) {
		m_DestroyPage = ePage;
		
		DestroyItemExPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<DestroyItemExPanel>(UIPath.DestroyItemExPanel);
		
		if (kPanel == null) {
			return;
		}
		
		switch (ePage) {
		case DestroyPage.DeCom:
			kPanel.SetCostActive(m_DestroyInfo.deCompCost > 0);
			kPanel.ResetMaterials(m_DecomGains.Count);
			break;
		case DestroyPage.Sell:
			kPanel.SetCostActive(false);
			kPanel.ResetMaterials(m_SellGains.Count);
			break;
		}
	}
	
	/// <summary>
	/// Draws one gain row from whichever list the current page uses; a bad index or an unknown item
	/// draws nothing.
	/// </summary>
	private void DecomShowMaterialItem(int index, int deIndex) {
		DestroyItemExPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<DestroyItemExPanel>(UIPath.DestroyItemExPanel);
		
		if (kPanel == null) {
			return;
		}
		
		List<DecomGainMaterial> list = null;
		switch (m_DestroyPage) {
		case DestroyPage.DeCom:
			list = m_DecomGains;
			break;
		case DestroyPage.Sell:
			list = m_SellGains;
			break;
		}
		
		if (list == null) {
			return;
		}
		
		if (index < 0 || index >= list.Count) {
			return;
		}
		
		DecomGainMaterial material = list[index];
		ItemData item = Singleton<ItemReader>.instance.GetItem(material.iItemId);
		
		if (item == null) {
			return;
		}
		
		string rarity = StoreProxy.GetItemRaritySprite(material.iItemId);
		string icon = StoreProxy.GetItemIconPath(item);
		
		kPanel.SetMaterialItem(index, material.iItemId, icon, rarity, material.quantity.ToString());
	}
	
	/// <summary>
	/// Decompose confirms, then passes the request for one item as the action
	/// `CheckEnoughAsset_AndAction` runs against the GCoin cost. Sell confirms and sends
	/// `m_DestroyInfo.quantity`.
	/// </summary>
	private void DestroyItemExOK() {
		switch (m_DestroyPage) {
		case DestroyPage.DeCom:
			Singleton<MessageBoxManager>.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("confirm_decom"), (MessageBoxManager.Result result) => {
				if (result == MessageBoxManager.Result.OK) {
					Dictionary<AssetType, int> checkList = new Dictionary<AssetType, int>();
					checkList.Add(AssetType.GCoin, m_DestroyInfo.deCompCost);

					if (!StoreProxy.CheckEnoughAsset_AndAction(checkList,
					                                           () => {SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_DecomposeItem(m_DestroyInfo.itemInsId, 1));})) {
						return;
					}
				}
			}, true);
			break;
		case DestroyPage.Sell:
			Singleton<MessageBoxManager>.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("confirm_sell"), (MessageBoxManager.Result result) => {
				if (result == MessageBoxManager.Result.OK) {
					Req_SellItem(m_DestroyInfo.itemInsId, m_DestroyInfo.quantity);
				}
			}, true);
			break;
		}
	}
	
	/// <summary>
	/// Toggles delete mode and redraws tiles in place; the list itself is not rebuilt.
	/// </summary>
	private void ItemFunctionDelete() {
		m_DeletingState = !m_DeletingState;
		
		BagPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);
		
		if (panel == null || !Utility.IsVisible(panel.gameObject)) {
			return;
		}
		
		panel.ResetItems(m_ShowingList.Count, false);
	}
	
	/// <summary>
	/// Toggles refine mode and redraws tiles in place.
	/// </summary>
	private void ItemFunctionRefine() {
		m_RefiningState = !m_RefiningState;
		
		BagPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);
		
		if (panel == null || !Utility.IsVisible(panel.gameObject)) {
			return;
		}
		
		panel.ResetItems(m_ShowingList.Count, false);
	}
	#endregion
	#region tryOn
	// 显示查询结果
	public int GetShowingCount() {
		return m_ShowingList.Count;
	}
	// 查找相同部位
	private List<ulong> GetIntersectTryAvatars(ItemData newAvatar) {
		// Returns try-on instances whose parts overlap the new item; if the same instance is
		// already tried on, it is included too.
		if (newAvatar == null) {
			return null;
		}
		
		List<ulong> removed = new List<ulong>();
		foreach (KeyValuePair<ulong, int> kvp in m_TryAvatars) {
			ItemUnit item = GetItemUnit(kvp.Key);
			
			if (item == null) {
				continue;
			}
			
			ItemData ownedItem = Singleton<ItemReader>.instance.GetItem((uint) item.nItemID);
			
			if (ownedItem == null) {
				continue;
			}
			
			if (newAvatar.IsIntersect(ownedItem)) {
				removed.Add(kvp.Key);
			}
		}
		
		return removed;
	}
	// 试装一个物品
	private List<int> AddTryOnAvatar(ulong iItemInsIdNew, int iIndex) {	
		ItemUnit item = GetItemUnit(iItemInsIdNew);
		
		if (item == null) {
			return null;
		}
		
		ItemData itemTable = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);
		
		if (itemTable == null) {
			return null;
		}

		List<int> indexes = new List<int>();

        List<ulong> removeList = GetIntersectTryAvatars(itemTable);

		if (removeList != null) {
			foreach (ulong iInsId in removeList) {
				if (!m_TryAvatars.ContainsKey(iInsId)) {
					continue;
				}
				
				indexes.Add(m_TryAvatars[iInsId]);
                m_TryAvatars.Remove(iInsId);

			}
		}
		
		StoreProxy.Wear(m_CurPlayer, (uint)item.nItemID);
		m_TryAvatars[iItemInsIdNew] = iIndex;

		return indexes;
	}
	/// <summary>
	/// Removes the first try-on entry with this item ID and returns its tile index, or -1.
	/// Returning right after `Remove` keeps the `foreach` from continuing over the modified
	/// dictionary.
	/// </summary>
	public int RemoveTryAvatar(uint iItemId) {
		foreach (KeyValuePair<ulong, int> kvp in m_TryAvatars) {
			ItemUnit item = GetItemUnit(kvp.Key);
			
			if (item == null) {
				continue;
			}
			if (item.nItemID == iItemId) {
				int index = kvp.Value;
				m_TryAvatars.Remove(kvp.Key);
				return index;
			}
		}

		return -1;
	}
	
	/// <summary>
	/// Replaces the try-on set with the given instances at index 0; keys are kept even for unknown
	/// units, but only known items reach the model. It redraws the style panel's list, not the
	/// bag's.
	/// </summary>
	public void ResetTryOnAvatars( List<ulong> items) {
		List<uint> tryItems = new List<uint>();
		m_TryAvatars.Clear();
        foreach (ulong item in items) {
			m_TryAvatars[item] = 0;
			ItemUnit tryItem = GetItemUnit (item);
			if (tryItem == null) {
				continue;
			}
			tryItems.Add ((uint)tryItem.nItemID);
		}
		
		if (m_CurPlayer != null) {
			m_CurPlayer.ResetAllAvatars(tryItems);
		}
		
        T_UpdateList_Fast<AvatarStylePanel>(UIPath.AvatarStylePanel, false);
    }

	/// <summary>
	/// During the `AvatarMatch` guide, moves fixed gender-specific items that are owned and listed
	/// to the front. Each is inserted at 0 in turn, so the last in `matchItems` ends up first.
	/// Example: with A then B present, the result starts B, A.
	/// </summary>
	public void AvatarMatch_Callback(List<ulong> showingList) {
		if (Singleton<GuideProxy>.instance.curType != GuideType.AvatarMatch) {
			return;
		}

		List<uint> matchItems = null;

		if (SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Gender == GenderPolicy.MALE) {
			matchItems = new List<uint> { 1762, 1816, 1841, 1869 };
		} else {
			matchItems = new List<uint> { 1770, 1827, 1852, 1881 };
		}

		foreach (uint matchId in matchItems) {
			ItemUnit item = GetItemUnitByItemID((int)matchId);

			if (item == null) {
				continue;
			}

			if (showingList.Contains(item.nItemInsID)) {
				showingList.Remove(item.nItemInsID);
				showingList.Insert(0, item.nItemInsID);
			}
		}
	}

	/// <summary>
	/// Only during the `AvatarMatch` guide: eight reserved instance IDs from `ulong.MaxValue - 1`
	/// to `- 8` map to fixed item IDs, and any other ID returns null. A new unit is built on every
	/// call, so changes to it are not kept. Attributes come from `ItemAttributeValues` at the table
	/// rank, or 1 without a row.
	/// </summary>
	private ItemUnit GetDummyItemUnit(ulong insId) {
		if (Singleton<GuideProxy>.instance.curType != GuideType.AvatarMatch) {
			return null;
		}

		ItemUnit item = new ItemUnit();
		item.nItemInsID = insId;

		if (insId == ulong.MaxValue - 1) {
			item.nItemID = 1762;
		} else if (insId == ulong.MaxValue - 2) {
			item.nItemID = 1816;
		} else if (insId == ulong.MaxValue - 3) {
			item.nItemID = 1841;
		} else if (insId == ulong.MaxValue - 4) {
			item.nItemID = 1869;
		} else if (insId == ulong.MaxValue - 5) {
			item.nItemID = 1770;
		} else if (insId == ulong.MaxValue - 6) {
			item.nItemID = 1827;
		} else if (insId == ulong.MaxValue - 7) {
			item.nItemID = 1852;
		} else if (insId == ulong.MaxValue - 8) {
			item.nItemID = 1881;
		} else {
			return null;
		}

		int nNowTime = Singleton<TimeManager>.instance.GetServerSeconds();
		item.nQuantity = (uint)(604800 + nNowTime);

		int rank = 1;
		ItemAttributeReader.TInfo attrInfo = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey(item.nItemID));

		if (attrInfo != null) {
			rank = attrInfo.rank;
		}

		int[] attrValues = StoreProxy.ItemAttributeValues((uint)item.nItemID, rank, 0);
		item.stItemAttr = new AttrInfo();
		item.stItemAttr.nMan = attrValues[0];
		item.stItemAttr.nInt = attrValues[1];
		item.stItemAttr.nDex = attrValues[2];
		item.stItemAttr.nPer = attrValues[3];
		item.stItemAttr.nCha = attrValues[4];
		item.stItemAttr.nFee = attrValues[5];
		return item;
	}
    #endregion

    #region list UI
    // Common list
    public void T_UpdateList_Fast<T>(string panel, bool bRePos = false) where T : ItemListPanel {
		// Redraws visible tiles at the current count without filtering or sorting again.
		T kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
		
		if (kPanel == null || !Utility.IsVisible(kPanel.gameObject)) {
			return;
		}

		kPanel.ResetItems(m_ShowingList.Count, bRePos);
	}
	
	/// <summary>
	/// Orders tiles as follows. While the full package is missing, items with local content come
	/// first. Then new items come before old, and among new ones the larger `nOwnTick` comes first.
	/// Otherwise items are equal. Example: two new items with ticks 500 and 300 sort 500 first. A
	/// pair with a missing unit or table returns -1.
	/// </summary>
	private int Sort_Item(ulong a, ulong b) {
		bool A_First = true;
		ItemUnit ItemA = GetItemUnit(a);
		ItemUnit ItemB = GetItemUnit(b);
		
		if (ItemA == null || ItemB == null) {
			return -1;
		}
		
		ItemData tableA = Singleton<ItemReader>.instance.GetItem((uint)ItemA.nItemID);
		ItemData tableB = Singleton<ItemReader>.instance.GetItem((uint)ItemB.nItemID);
		
		if (tableA == null || tableB == null) {
			return -1;
		}

		if (!PreLoadManager.instance.HasPackage(MultiExternalPackage.Total)) {
			// has local first
			bool? hasA = StoreProxy.HasLocalItem(tableA);
			bool? hasB = StoreProxy.HasLocalItem(tableB);
			
			if (hasA != hasB) {
				return (hasA == A_First && hasA != null) ? -1 : 1;
			}
		}

		bool ANew = (((ItemState)ItemA.nItemState) & ItemState.bNew) != ItemState.none;
		bool BNew = (((ItemState)ItemB.nItemState) & ItemState.bNew) != ItemState.none;
		
		if (ANew != BNew) {
			return ANew == A_First ? -1 : 1;
		}
		
		if (ANew) { // NEW
			if (ItemA.nOwnTick > ItemB.nOwnTick) {
				return -1;
			}
			return 1;
		}
		
		return 0;
	}
	
	/// <summary>
	/// Acts as a toggle. Active labels are cleared and the list rebuilt, keeping `AvatarStyleProxy`
	/// in step; otherwise the label filter opens with the label callback and the name-search
	/// callback.
	/// </summary>
	private void DoSearch() {
		if (m_SelectedLabels.Count > 0) {
			m_SelectedLabels.Clear();
			Singleton<AvatarStyleProxy>.instance.selectLabels = m_SelectedLabels;
			RefreshAvatarFilter(m_SelectedLabels);
		} else {
			
			Singleton<AvatarStyleProxy>.instance.DoShowLabelFilter(RefreshAvatarFilter,
			                                                       T_SearhCallback<BagPanel>, UIPath.BagPanel, FilterPage.Search);
		}
	}

	/// <summary>
	/// Copies the selection, rebuilds with scroll reset, and flips the button text between
	/// screening and cancel.
	/// </summary>
	private void RefreshAvatarFilter(List<int> selects) {
		m_SelectedLabels.Clear();
		m_SelectedLabels.AddRange(selects);

		BagPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);

		if (panel == null) {
			return;
		}

		T_UpdateList<BagPanel>(UIPath.BagPanel, true);

		if (m_SelectedLabels.Count > 0) {
			panel.SetSearchStyle(Singleton<StringTableReader>.instance.GetItem("cancel_screen"));
		} else {
			panel.SetSearchStyle(Singleton<StringTableReader>.instance.GetItem("screening"));
		}
	}
	
	/// <summary>
	/// Full rebuild: clears the showing list and tile map, then keeps each bag unit with a table
	/// row that passes four filters in turn. The filters are expiry (when hidden), labels
	/// (non-outfit items are excluded while labels are active), and either item-only mode or the
	/// type filter plus tab. The list is then sorted, the optional callback may reorder it, and
	/// guide targets are pinned first.
	/// </summary>
	public void T_UpdateList<T>(string panel, bool bRePos = true, System.Action<List<ulong>> cb = null) where T : ItemListPanel {
		T kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
		
		if (kPanel == null || !Utility.IsVisible(kPanel.gameObject)) {
			return;
		}

		m_ShowingList.Clear();
		m_WarpContentItemList.Clear();

		foreach (KeyValuePair<ulong, ItemUnit> kvp in m_Items) {
			ItemData item = Singleton<ItemReader>.instance.GetItem((uint)kvp.Value.nItemID);
			
			if (item == null) {
				continue;
			}
			
			bool bEquip = m_TryAvatars.ContainsKey(kvp.Value.nItemInsID);

			if (bEquip) {
				// Stays -1 until `T_ShowItem` draws this item's tile.
				m_TryAvatars[kvp.Value.nItemInsID] = -1;
			}
			
            if (!m_ShowExpireItem) {
                bool isExpired = false;
                GetItemVaildateDesc(kvp.Value, ref isExpired);
                if (isExpired) {
                    continue;
                }
            }
			
			// search
			if (m_SelectedLabels.Count > 0) {
				// clothfilter
				if (item.isCloth || item.isBeauty) {
					if (!StoreProxy.ItemHasLabel(item.Id, m_SelectedLabels)) {
						continue;
					}
				} else {
					continue;
				}
			}

			if (m_ItemingState) {
				if (!StoreProxy.AvatarTypeFilter(ItemFilterType.Item, item)) {
					continue;
				}
			} else {
				// filter
				if (!StoreProxy.AvatarTypeFilter(m_eFilterType, item)) {
					continue;
				}
				if (!AvatarGroupFilter(item)) {
					continue;
				}
			}

			m_ShowingList.Add(kvp.Value.nItemInsID);
		}

		m_ShowingList.Sort(Sort_Item);

		// The callback sees the sorted list before any guide target is pinned.
		if (cb != null) {
			cb(m_ShowingList);
		}

		// composite
		if (Singleton<GuideProxy>.instance.curType == GuideType.CompositeGuide &&
		    m_eSelectGroup == BagGroupType.Clip) {
			ItemUnit first = GetItemUnitByItemID((int)CompositeGuide.ms_CompositeClip);
			if (first != null) {
				m_ShowingList.Remove(first.nItemInsID);
				m_ShowingList.Insert(0, first.nItemInsID);
			}
		} else if (Singleton<GuideProxy>.instance.curType == GuideType.AvatarLevelUpGuide) {
			// `checkTime` picks the instance with the latest expiry.
			ItemUnit first = GetItemUnitByItemID((int)AvatarLevelUpGuide.ms_TargetItemId, checkTime: true);
			if (first != null) {
				m_ShowingList.Remove(first.nItemInsID);
				m_ShowingList.Insert(0, first.nItemInsID);
			}
		}

		kPanel.ResetItems(m_ShowingList.Count, bRePos);
	}
	
	// bag
	private bool ForceSelected(ItemUnit item, ItemData kItemData) {
		if (item == null || kItemData == null) {
			return false;
		}

		if (kItemData.isChip) {
			int nNeedCount = StoreProxy.GetChipCompConsume(kItemData);

			if (nNeedCount <= (long)item.nQuantity) {
				return true;
			}
		}
		
		return false;
	}

	/// <summary>
	/// A chip without enough pieces, or any material, is never highlighted on click.
	/// </summary>
	private bool ForceUnSelected(ItemUnit item, ItemData kItemData) {
		if (item == null || kItemData == null) {
			return false;
		}
		
		// 不够不可合成
		if (kItemData.isChip) {
			int nNeedCount = StoreProxy.GetChipCompConsume(kItemData);
			
			if (nNeedCount > (long)item.nQuantity) {
				return true;
			}
		}
		
		// 材料只能做为材料
		if (kItemData.isMaterial) {
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Handles a tile click. The add-slot tile buys a slot, and a new flag is cleared locally while
	/// the server is told. Items without local content are ignored. The previous tile's highlight
	/// is restored, keeping a chip highlight, and the new one is selected. Count-like kinds open
	/// their info and stop there, and expired outfit items are ignored. Otherwise try-on is
	/// toggled, base parts are padded, tiles redrawn, and outfit items are graded with sound and a
	/// slot update.
	/// </summary>
	public void T_ClickedItem<T>(int iIndex, ulong iItemInsId, string panel) where T : ItemListPanel {
		T kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
		
		if (kPanel == null) {
			return;
		}
		
		if (iItemInsId == ulong.MaxValue) {
			Singleton<StoreProxy>.instance.BuyBagSlot();
			return ;
		}
		
		ItemUnit item = GetItemUnit(iItemInsId);
		
		if (item == null) {
			return;
		}
		
		bool bNew = (((ItemState)item.nItemState) & ItemState.bNew) != ItemState.none;
		
		if (bNew) {
			SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_GetItemInfoReq(new List<ulong>() { item.nItemInsID }));
			// Cleared locally so the tile stops showing New right away; the server answer is not
			// read.
			item.nItemState &=  ~(int)ItemState.bNew;
		}

		ItemData itemTable = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);

		if (itemTable == null) {
			return;
		}
		
		bool localContent = StoreProxy.HasLocalItem(itemTable) == true;

		if (!localContent) {
			return;
		}
		
		if (m_Select.iIndexx != -1) {
			ItemUnit ownItem = GetItemUnit(m_Select.insId);
			
			if (ownItem != null) {
				ItemData getItemData = Singleton<ItemReader>.instance.GetItem((uint)ownItem.nItemID);
				
				if (getItemData != null) {
					bool bForceSelect = ForceSelected(ownItem, getItemData);
					kPanel.SetSelectedItem(m_Select.iIndexx, bForceSelect);
				}
			}
		}
		
		m_Select.iIndexx = iIndex;
		m_Select.insId = iItemInsId;

		if (!ForceUnSelected(item, itemTable)) {
			kPanel.SetSelectedItem(m_Select.iIndexx, true);
		}

		if (itemTable.useMeans == GoodsUseMeans.EnmUseMeans_Count || itemTable.useMeans == GoodsUseMeans.EnmUseMeans_Trigger ||
		    itemTable.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps ||
		    itemTable.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
		    itemTable.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps) {
			//使用 或 保存操作
			ShowItemInfo(item.nItemInsID, false);
			if (bNew == true) {
				T_UpdateList_Fast<T>(panel, false);
			}
			return;
		}

		bool bEquip = m_TryAvatars.ContainsKey(iItemInsId);
		if (itemTable.isCloth || itemTable.isBeauty) {
			uint time = item.nQuantity;
			uint tick = item.nOwnTick;
			int nNowTime = Singleton<TimeManager>.instance.GetServerSeconds();
			
			if ((tick + time) <= nNowTime) {
				return;
			}
		}

        if (bEquip) {
            // Default avatars cannot be taken off by tapping them.
            if (Singleton<DefaultAvatarReader>.instance.defaultAvatarIds.Contains((uint)item.nItemID)) {
				return;
			}
			kPanel.SetSelectedItem(iIndex, !bEquip);
			// 脱掉装备
			RemoveTryAvatar((uint)item.nItemID);
			StoreProxy.TakeOff(m_CurPlayer, (uint)item.nItemID);
        } else {
			kPanel.SetSelectedItem(iIndex, !bEquip);
			
			List<int> indexes = AddTryOnAvatar(item.nItemInsID, iIndex);
			
			if (indexes != null) {
				foreach (int index in indexes) {
					kPanel.SetSelectedItem(index, false);
				}
			}
		}
		
		if (PaddingDefaultPart(false)) {
		}

		T_UpdateList_Fast<T>(panel, false);
		
		if (itemTable.isCloth || itemTable.isBeauty) {
			DoGradeAvatar(SourceChannel.ChannelNone);
			StoreProxy.PlayTryOnSound(m_eGender, itemTable);
		}

		if (itemTable.isCloth || itemTable.isBeauty) {
			UpdateAvatarSlot(false);
		}

		// check update level up guide
		if (Singleton<GuideProxy>.instance.curType == GuideType.AvatarLevelUpGuide) {
			Singleton<GuideProxy>.instance.Next(true);
		}
	}

	/// <summary>
	/// Looks the row up again by ID. The Item tab excludes cloth, beauty, chips and materials, and
	/// the Clip tab takes chips plus item 3513.
	/// </summary>
	private bool AvatarGroupFilter(ItemData kItem) {
		ItemData item = Singleton<ItemReader>.instance.GetItem(kItem.Id);
		
		if (item == null) {
			return false;
		}
		
		if (m_eSelectGroup == BagGroupType.Cloth) {
			return item.isCloth;
		} else if (m_eSelectGroup == BagGroupType.Beauty) {
			return item.isBeauty;
		} else if (m_eSelectGroup == BagGroupType.Item) {
			return  !item.isCloth && !item.isBeauty && !item.isChip && !item.isMaterial;
		} else if (m_eSelectGroup == BagGroupType.Clip) {
			bool isClip = item.isChip || item.Id == 3513;
			return isClip;
		} else if (m_eSelectGroup == BagGroupType.Material) {
            bool isMaterial = item.isMaterial;
			return isMaterial;
		}
		return false;
	}
	
	public void UpdateBagItemList(bool bRePos, bool onlyFast = false) {
		BagPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);
		
		if (kPanel == null || !Utility.IsVisible(kPanel.gameObject)) {
			return;
		}

		if (onlyFast) {
			T_UpdateList_Fast<BagPanel>(UIPath.BagPanel, bRePos);
		} else {
			T_UpdateList<BagPanel>(UIPath.BagPanel, bRePos);
		}
	}

	/// <summary>
	/// Clears the selection, switches the tab, resets the filter to the tab's first, rebuilds with
	/// scroll reset and redraws the filter bar. The guide advances only on a user click.
	/// </summary>
	public void GroupTypeChanged(BagGroupType eType, bool userClick) {
		m_Select.iIndexx = -1;
		m_Select.insId = 0;
		m_eSelectGroup = eType;
		if (m_Filters.ContainsKey(m_eSelectGroup) && m_Filters[m_eSelectGroup].Count > 0) {
			m_eFilterType = m_Filters[m_eSelectGroup][0].eType;
		}

		UpdateBagItemList(true);
		RefreshItemFilter<BagPanel>(UIPath.BagPanel, m_eSelectGroup);

		// check update composite guide
		if (userClick && Singleton<GuideProxy>.instance.curType == GuideType.CompositeGuide) {
			Singleton<GuideProxy>.instance.Next(true);
		}
	}
	
	// Filter
	private void DoAvatarFilter(ItemFilterType eType) {
		// Rebuilds the list and redraws the filter bar without resetting its scroll.
		m_eFilterType = eType;
		T_UpdateList<BagPanel>(UIPath.BagPanel, true);
		RefreshItemFilter<BagPanel>(UIPath.BagPanel, m_eSelectGroup, false);
	}

	public void RefreshItemFilter<T>(string panel, BagGroupType eGroup, bool rePos = true) where T : ItemListPanel {
		T kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
		
		if (kPanel == null) {
			return;
		}
		
		if (!m_Filters.ContainsKey(eGroup)) {
			return;
		}
		
		kPanel.ResetBagFilterItem(m_Filters[eGroup].Count, rePos);
	}
	/// <summary>
	/// Draws one filter button for the current tab and marks the active filter as selected.
	/// </summary>
	public void ShowFilterItem(WrapContentImpl<ItemFilterItem> impl, int index, int deIndex) {
		
		if (!m_Filters.ContainsKey(m_eSelectGroup)) {
			return;
		}
		
		if (index < 0 || index >= m_Filters[m_eSelectGroup].Count) {
			return;
		}
		
		ItemFilterItemVo item = new ItemFilterItemVo();
		item.eType = m_Filters[m_eSelectGroup][index].eType;
		item.sprite = m_Filters[m_eSelectGroup][index].spriteName;
		item.label = m_Filters[m_eSelectGroup][index].label;
		item.select = m_eFilterType == m_Filters[m_eSelectGroup][index].eType;
		
		impl.SetItem(index, item);
	}
	
    #endregion
    #endregion
    #region externel asset change
    /// <summary>
    /// Records the new capacity and rebuilds the list without resetting scroll.
    /// </summary>
    public void BagCapUpdate(int nBagCapLimit) {
        m_nBagCapLimit = nBagCapLimit;
        UpdateBagItemList(false);
    }
    public List<ItemUnit> GetItems_ByType(ItemType eCommonGameSubType) {
        List<ItemUnit> ItemList = new List<ItemUnit>();
        foreach (KeyValuePair<ulong, ItemUnit> kvp in m_Items) {
            ItemData item = Singleton<ItemReader>.instance.GetItem((uint)kvp.Value.nItemID);

            if (item == null) {
                continue;
            }

            if (!item.IsCommonGameMaterSub(eCommonGameSubType)) {
                continue;
            }

            ItemList.Add(kvp.Value);
        }
        return ItemList;
    }

	/// <summary>
	/// An empty query restores the full list, shows a hint and returns true. Otherwise it does a
	/// culture-sensitive substring match on item names across the whole bag, ignoring tab, filter
	/// and expiry settings. No match shows a message, returns false and leaves the list unchanged.
	/// </summary>
	public bool T_SearhCallback<T>(string value, string panel) where T : ItemListPanel {
		
		if (value == string.Empty) {
			T_UpdateList<T>(panel, true);
			Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("input_right_content"));
			return true;
		}
		
		List < ulong > searchResults = new List<ulong>();
		
		foreach (KeyValuePair<ulong, ItemUnit> kvp in m_Items) {
			ItemData itemData = Singleton<ItemReader>.instance.GetItem((uint)kvp.Value.nItemID);
			
			if (itemData == null) {
				continue;
			}
			
			string name = StoreProxy.GetItemName(itemData);
			
			if (name.IndexOf(value) != -1) {
				searchResults.Add(kvp.Value.nItemInsID);
			}
		}
		
		if (searchResults.Count == 0) {
			Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("not_search"));
			return false;
		}
		
		T_UpdateSearchList<T>(searchResults, panel, true);
		
		return true;
	}
	
	// Common list
	public void T_UpdateSearchList<T>(List<ulong> searchResults, string panel, bool bRePos) where T : ItemListPanel {
		T kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
		
		if (kPanel == null || !Utility.IsVisible(kPanel.gameObject)) {
			return;
		}
		
		m_Select.iIndexx = -1;
		m_Select.insId = 0;
		m_ShowingList.Clear();
		int newIndex = 0;

		for (int i = 0; i < searchResults.Count; ++i) {
			ItemUnit unit = GetItemUnit(searchResults[i]); //search on m_Items
			
			if (unit == null) {
				continue;
			}
			
			bool bEquip = m_TryAvatars.ContainsKey(unit.nItemInsID);
			
			if (bEquip) {
				m_TryAvatars[unit.nItemInsID] = newIndex;
			}

			m_ShowingList.Add(searchResults[i]);
			++newIndex;
		}
		m_ShowingList.Sort(Sort_Item);
		kPanel.ResetItems(m_ShowingList.Count, bRePos);
	}
	
	#region ==PDBGetItemInfoReq==
	/// <summary>
	/// Sends without waiting; `Resp_SaleItem` handles the answer.
	/// </summary>
	private void Req_SellItem(ulong insItemId, int quantity) {
		PDBSaleItemReq req = new PDBSaleItemReq();
		
		req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
		ItemExtra item = new ItemExtra();
		item.nItemInsID = insItemId;
		item.nQuantity = (uint)quantity;
		req.arrItemExtra.Add(item);
		
		SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req);
	}
	
	/// <summary>
	/// On success shows the sold message and closes both sell dialogs and the item tips.
	/// </summary>
	void Resp_SaleItem(object resp_) {
		PDBSaleItemResp resp = (PDBSaleItemResp) resp_;
		
		if (resp.nErrorCode == 0) {
			Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("sale_ok"));
			SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.DestroyItemPanel, false);
			SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.DestroyItemExPanel, false);
			Singleton<ItemTipsProxy>.instance.TipsPanelExit();
		}
	}
	#endregion
	
	#region ==PDBDecompositeReq==
	/// <summary>
	/// The table row is read before sending, so choosing between the extract and decompose messages
	/// does not depend on the unit still being in `m_Items` when the answer arrives.
	/// </summary>
	public IEnumerator Req_DecomposeItem(ulong insItemId, int quantity) {
		PDBDecomItemReq req = new PDBDecomItemReq();

		req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
		req.nItemInsID = (long)insItemId;
		req.nQuantity = quantity;

		ItemUnit itemUnit = GetItemUnit(insItemId);
		ItemData itemTable = null;

		if (itemUnit != null) {
			itemTable = Singleton<ItemReader>.instance.GetItem((uint)itemUnit.nItemID);
		}
		
		var net = new WaitForResp<PDBDecomItemReq, PDBDecomItemResp>(req);
		yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
		
		if (net.error == null) {
			if(itemTable != null && itemTable.isChip){
				Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("extract_ok"));
			}else{
    			Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("decomposite_ok"));
			}
			SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.DestroyItemExPanel, false);
			Singleton<ItemTipsProxy>.instance.TipsPanelExit();
		}
	}
	#endregion
	
	#region ==输入数字确认==
	/// <summary>
	/// On success updates the local role name and shows it in the confirmation.
	/// </summary>
	public IEnumerator SetNickEnum(string nick) {
		var net = new WaitForResp<PDBUpdateRolePersonReq, PDBUpdateRolePersonResp>(new PDBUpdateRolePersonReq {
			szRoleName = nick,
			nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId,
			nRolePersonType = 2
		});
		yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
		
		if (net.error == null) {
			RoleManager.instance.UpdateRoleName(RoleManager.instance.RoleId, nick);

			Singleton<MessageBoxManager>.instance.ShowMessage(string.Format(Singleton<StringTableReader>.instance.GetItem("change_nick_ok"), nick));
		}
    }
    #endregion

    #region attr skill
    /// <summary>
    /// Loads and sorts the skills, then resets the skill list without moving its scroll.
    /// </summary>
    public void DoAvatarSkill(ItemQuickAttr Attr, RALSAVO.RoleSkillInfo skillInfo) {
        SetAttrQuickTrying(skillInfo);
        Attr.ResetSkills(skillInfo.arrSkillInfo.Count, false);
    }

	/// <summary>
	/// `cur` is the base attributes plus the enabled items of `avatarItems`, and `pre` is the base
	/// plus the enabled items of the saved outfit. The panel shows `pre` and `cur - pre`. Example:
	/// base 10, saved items add 5, tried items add 8 gives 15 shown with +3.
	/// </summary>
	public void DoAvatarAttribute(ItemQuickAttr Attr, List<RALSAVO.AvatarItem> avatarItems, bool showResult = false) {
		RoleAttrInfo now = RoleManager.instance.myPlayerData.publicInfo.attrInfo;
		int[] curAttr = new int[]{now.nMan, now.nInt, now.nDex, now.nPer, now.nCha, now.nFee};

        foreach (RALSAVO.AvatarItem item in avatarItems) {
			if (!item.bEnable) {
				continue;
			}

			curAttr[0] += item.stItemAttr.nMan;
			curAttr[1] += item.stItemAttr.nInt;
			curAttr[2] += item.stItemAttr.nDex;
			curAttr[3] += item.stItemAttr.nPer;
			curAttr[4] += item.stItemAttr.nCha;
			curAttr[5] += item.stItemAttr.nFee;
		}

		int[] preAttr = new int[]{now.nMan, now.nInt, now.nDex, now.nPer, now.nCha, now.nFee};
		
        foreach (RALSAVO.AvatarItem item in RoleManager.instance.myPlayerData.publicInfo.AvatrInfo.arrAvatarItem) {
			if (!item.bEnable) {
				continue;
			}
			preAttr[0] += item.stItemAttr.nMan;
			preAttr[1] += item.stItemAttr.nInt;
			preAttr[2] += item.stItemAttr.nDex;
			preAttr[3] += item.stItemAttr.nPer;
			preAttr[4] += item.stItemAttr.nCha;
			preAttr[5] += item.stItemAttr.nFee;
		}
		
		int[] diff = new int[]{curAttr[0] - preAttr[0], curAttr[1] - preAttr[1],curAttr[2] - preAttr[2],
			curAttr[3] - preAttr[3],curAttr[4] - preAttr[4],curAttr[5] - preAttr[5]};
        Attr.SetAttribute(preAttr, diff, showResult);
	}

    /// <summary>
    /// Grades only unexpired try-on instances, sending instance IDs alone.
    /// </summary>
    public void DoGradeAvatar(SourceChannel sourceChannel) {
		AvatarInfo info = new AvatarInfo();
		foreach (KeyValuePair<ulong, int> kvp in Singleton<ItemProxy>.instance.tryAvatars) {
            ItemUnit item = Singleton<ItemProxy>.instance.GetItemUnit(kvp.Key);
			
			if (item == null) {
				continue;
			}

			bool expired = false;
			GetItemVaildateDesc(item, ref expired);

			if (expired) {
				continue;
			}
			
            RALSAVO.AvatarItem avatarItem = new RALSAVO.AvatarItem();
			avatarItem.nItemInsID = item.nItemInsID;
			info.arrAvatarItem.Add(avatarItem);
        }

        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_GradeAvatar(info, sourceChannel));
    }

    /// <summary>
    /// Only a `ChannelNone` grade updates the bag panel, with the score and the graded outfit's
    /// attributes and skills.
    /// </summary>
    public IEnumerator Req_GradeAvatar(RALSAVO.AvatarInfo info, SourceChannel channel) {
        var net = new WaitForResp<PDBGradeAvatarReq, PDBGradeAvatarResp>(new PDBGradeAvatarReq {
                nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId,
                stAvatarInfo = info,
                bCheck = true,
                source = channel
            });
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);

        if (net.error == null && channel == SourceChannel.ChannelNone) {
            BagPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);
            if (panel != null) {
                string strScore = string.Format("{0}:{1}", Singleton<StringTableReader>.instance.GetItem("grade"), net.resp.stAvatarInfo.nScore);
                panel.QuickAttr().SetScore(strScore);
                DoAvatarAttribute(panel.QuickAttr(), net.resp.stAvatarInfo.arrAvatarItem, false);
                DoAvatarSkill(panel.QuickAttr(), net.resp.stRoleSkillInfo);
            }
        }
    }
    #endregion

    #region ==PDBGetItemInfoReq==
    /// <summary>
    /// The answer is not processed here.
    /// </summary>
    public IEnumerator Req_GetItemInfoReq(List<ulong> checkInsIds) {
        PDBGetItemInfoReq req = new PDBGetItemInfoReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.arrItemInsID.AddRange(checkInsIds);

        var net = new WaitForResp<PDBGetItemInfoReq, PDBGetItemInfoResp>(req);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        
        if (net.error == null) {
            
        }
    }
    #endregion
    #region ==ITEM DELETE ==
    /// <summary>
    /// Always marks the bag for refresh; only deletions caused by decomposition build a hint.
    /// </summary>
    public void Noti_ItemDelete(object noti_) {
		m_bNeedRefreshBag = true;
        PDBItemDeleteNoti noti = (PDBItemDeleteNoti)noti_;
		
		if (noti.source == SourceChannel.ChannelDecomposite) {
			CheckTimeOutBox(noti);
        }
    }

	/// <summary>
	/// Lists deleted cloth and beauty items (timed ones count 1) and gains, where gains are the
	/// increases of existing stacks plus added items. Example: a stack going from 2 to 7 adds 5.
	/// Increases are measured against `m_Items` as it stands when this notification arrives, and
	/// the hint is registered only when there is at least one gain.
	/// </summary>
	private void CheckTimeOutBox(PDBItemDeleteNoti noti) {
		if (noti == null) {
			return;
		}
		
		if (noti.source != SourceChannel.ChannelDecomposite) {
			return;
		}
		
		List<ItemBase> decompositeItemsView = new List<ItemBase>();
		
		foreach (ItemUnit item in noti.arrDeletedItemUnit) {
			ItemBase temp = new ItemBase();
			temp.nItemID = item.nItemID;
			temp.nQuantity = GetItemQuantity(item.nItemID, item.nQuantity);
			ItemData itemTable = Singleton<ItemReader>.instance.GetItem((uint)temp.nItemID);

			if (itemTable == null) {
				continue;
			}
			
			if (!itemTable.isCloth && !itemTable.isBeauty) {
				continue;
			}

			decompositeItemsView.Add(temp);
		}

		List<int> itemIdView = new List<int>();
		List<uint> itemNumView = new List<uint>();
		
		foreach (ItemUnit item in noti.arrUpdatedItemUnit) {
			if (item.nItemID == 0) {
				continue;
			}
			// compare
			if (m_Items.ContainsKey(item.nItemInsID) && item.nQuantity > m_Items[item.nItemInsID].nQuantity) {
				itemIdView.Add(item.nItemID);
				itemNumView.Add(item.nQuantity - m_Items[item.nItemInsID].nQuantity);
			}
		}
		
		foreach (ItemUnit item in noti.arrAddedItemUnit) {
			itemIdView.Add(item.nItemID);
			itemNumView.Add(item.nQuantity);
		}
		List<ItemBase> itemViews = new List<ItemBase>();

		if (itemIdView != null && itemIdView.Count > 0) {
			for (int i = itemIdView.Count, j = 0; j < i; ++j) {
				if (itemIdView[j] == 0) {
					continue;
				}
				ItemBase item = new ItemBase();
				item.nItemID = itemIdView[j];
				
				if (j < itemNumView.Count) {
					item.nQuantity = itemNumView[j];
				} else {
					item.nQuantity = 0;
				}

				itemViews.Add(item);
			}
			
			AutoDecompostionHint adh = new AutoDecompostionHint(decompositeItemsView, itemViews);
			HintProxy.instance.Register(adh);
		}
	}
	#endregion
    #endregion
    #endregion
    #endregion
}
