/*
 * Drives the avatar styling screen: it wires the panel's events to handlers, keeps the item ids
 * worn by the 3D model plus an undo history of try-on states, and sends the outfit to the server
 * for grading. Owned bag items (keyed by instance id in ItemProxy.tryAvatars) and store goods
 * (keyed by item id in StoreProxy.tryGoods) both feed m_TryOnItems, the list of item ids on
 * m_CurPlayer. A try-on or take-off click updates those collections, refills missing basic parts,
 * pushes a snapshot onto m_HistoryStates, then refreshes the cart count; cloth and beauty clicks
 * also request a preview grade. The panel's events reach this class only after RegisterEvent has
 * subscribed, and ShowAvatarStylePanel stores the task id and source channel that Req_GradeAvatar
 * later uses to pick the result panel. A separate filter panel shares m_SelectedLabels and the
 * callbacks stored by DoShowLabelFilter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

public class AvatarStyleProxy : Singleton<AvatarStyleProxy>
{
	// The channel of a stage (mission) match, as the mission guide and the fix-up request send it.
	public const SourceChannel StageChannel = SourceChannel.enmSourceChannel_Mission;

	/// <summary>
	/// The 3D model being dressed; InitStylePalyer fills it in StartShow and DoRestore, and the
	/// panel's destroy event sets it to null, so most uses check it first.
	/// </summary>
	private Player m_CurPlayer;

	/// <summary>
	/// Task id given to ShowAvatarStylePanel (0 when none); it is sent as nID with each grade
	/// request and selects the hint text and the stage reward record.
	/// </summary>
	private int m_TaskId;

	/// <summary>
	/// Chooses the hint source in MatchHint and the result panel that Req_GradeAvatar opens after a
	/// checked grade.
	/// </summary>
	private SourceChannel m_SourceChannel;

	/// <summary>
	/// Item ids currently on the model, whether they came from defaults, owned items or store
	/// goods; an owned item and a goods entry with the same item id share this one list.
	/// </summary>
	private List<uint> m_TryOnItems = new List<uint>();

	/// <summary>
	/// Undo stack of try-on snapshots; StartShow and DoRestore seed it with one base entry, and
	/// revert is enabled only while more than one entry exists.
	/// </summary>
	private List<TryOnState> m_HistoryStates = new List<TryOnState>();

	/// <summary>
	/// Set by DoShowLabelFilter and invoked with the selected labels when the filter panel is
	/// confirmed.
	/// </summary>
	private Action<List<int>> m_FilterCallabck;

	/// <summary>
	/// Set by DoShowLabelFilter; DoSearch(string) calls it with the typed text and m_SearchPanel,
	/// and closes the filter panel only when it returns true.
	/// </summary>
	private Func<string, string, bool> m_SearchCallabck;

	private string m_SearchPanel;

	/// <summary>
	/// Label ids (not list positions) toggled in the filter panel; ShowLabelItem reads it to draw
	/// each label's selected state.
	/// </summary>
	private List<int> m_SelectedLabels = new List<int>();

	/// <summary>
	/// Tab last chosen through SwitchStyleShow; DoSearch uses it to pick whether the bag or the
	/// store proxy handles text search.
	/// </summary>
	private StylePanelTarget m_StyleTarget;

	/// <summary>
	/// The setter copies into the existing list instead of replacing it, so the list object held
	/// here stays the same one that other handlers were given.
	/// </summary>
	public List<int> selectLabels
	{
		set
		{
			m_SelectedLabels.Clear();
			m_SelectedLabels.AddRange(value);
		}
	}

	/// <summary>
	/// Items returned by the last checked grade; null until one succeeds, and set back to null at
	/// the start of every grade request.
	/// </summary>
	private List<AvatarItem> m_LastGradeAvatars;

	public List<AvatarItem> lastGradeAvatars
	{
		get
		{
			return m_LastGradeAvatars;
		}
	}

	/// <summary>
	/// Subscribes with += or Delegate.Combine for most events, but plain assignment for the last
	/// three filter-panel actions, which replaces whatever handler they held; calling this twice
	/// would make each += or Combine handler run twice per event.
	/// </summary>
	public void RegisterEvent()
	{
		AvatarStylePanel.Action_ClickedBagItem += new Action<Hashtable>(ClickedItem);
		AvatarStylePanel.Action_HintDownLoadGoods += new Action<Hashtable>(HintDownLoadGoods);
		AvatarStylePanel.Action_HintDownLoadItem += new Action<Hashtable>(HintDownLoadItem);
		AvatarStylePanel.Action_ShowItemItem += new Action<int, int>(ShowAvatarStyleItem);
		AvatarStylePanel.Action_GradeAvatar += new Action(TryGradeAvatar);
		AvatarStylePanel.Action_Exit += new Action<bool>(StyleAvatarExit);
		AvatarStylePanel.Action_BagGroupTypeChanged += new Action<BagGroupType>(BagGroupTypeChanged);
		AvatarStylePanel.Action_StoreGroupTypeChanged += new Action<StoreGroupType>(StoreGroupTypeChanged);
		AvatarStylePanel.Action_Restore += new Action(DoRestore);
		AvatarStylePanel.Action_Revert += new Action(RevertBack);
		AvatarStylePanel.Action_Search += new Action(DoSearch);
		AvatarStylePanel.Action_RefreshTimeQuantity += new Action<AvatarStylePanel>(RefreshTimeQuantity);
		AvatarStylePanel.Action_ShowBagItemInfo += new Action<ulong>(ShowItemInfo);
		AvatarStylePanel.Action_Destroy += new Action(DestroyAvatarStylePanel);
		AvatarStylePanel.Action_BagFilter += new Action<ItemFilterType>(DoBagAvatarFilter);
		AvatarStylePanel.Action_StoreFilter += new Action<ItemFilterType>(DoStoreAvatarFilter);
		AvatarStylePanel.Action_ClickedGoodsItem += new Action<Hashtable>(ClickedGoods);
		AvatarStylePanel.Action_ShowGoodsItem += new Action<int, int>(AvatarStyleShowGoodsItem);
		AvatarStylePanel.Action_GoodsBuy += new Action<Hashtable>(ClickBuyStoreGoods);
		// These two bind to the store and settings proxies' instances as they are at registration
		// time.
		AvatarStylePanel.Action_GotoStore += new Action(Singleton<StoreLobbyProxy>.instance.ShowStoreLobbyPanel);
		AvatarStylePanel.Action_GotoSetting += new Action(Singleton<GameSetProxy>.instance.ShowNewGameSetPanel);
		AvatarFilterPanel.Action_Exit = (Action)Delegate.Combine(AvatarFilterPanel.Action_Exit, new Action(ExitAvatarFilterPanel));
		AvatarFilterPanel.Action_LabelClicked = (Action<int>)Delegate.Combine(AvatarFilterPanel.Action_LabelClicked, new Action<int>(ClickAvatarLabel));
		AvatarFilterPanel.Action_ShowLabelItem = (Action<int, int>)Delegate.Combine(AvatarFilterPanel.Action_ShowLabelItem, new Action<int, int>(ShowLabelItem));
		AvatarFilterPanel.Action_OK = new Action(ConfirmAvatarFilter);
		AvatarFilterPanel.Action_DoSearch = new Action<string>(DoSearch);
		AvatarFilterPanel.Action_FilterPage = new Action<FilterPage>(SearchFilterPage);
	}

	public void ShowItemInfo(ulong insId)
	{
		Singleton<ItemTipsProxy>.instance.ShowItemDetailInfo(insId);
	}

	/// <summary>
	/// For each entry of warpContentItemList, the key is the panel slot and the value the item
	/// instance id; the slot's quantity label is set to that unit's validity description, and
	/// entries whose unit or item data is missing are skipped.
	/// </summary>
	private void RefreshTimeQuantity(AvatarStylePanel kPanel)
	{
		foreach (KeyValuePair<int, ulong> item in Singleton<ItemProxy>.instance.warpContentItemList)
		{
			ItemUnit itemUnit = Singleton<ItemProxy>.instance.GetItemUnit(item.Value);
			if (itemUnit == null)
			{
				continue;
			}
			ItemData item2 = Singleton<ItemReader>.instance.GetItem((uint)itemUnit.nItemID);
			if (item2 != null)
			{
				bool notEnough = false;
				string itemVaildateDesc = ItemProxy.GetItemVaildateDesc(itemUnit, ref notEnough);
				kPanel.SetItemQuantity(item.Key, itemVaildateDesc);
			}
		}
	}

	/// <summary>
	/// Opens the sort panel asynchronously; once it loads, sort changes go to DoAvatarSort and the
	/// Item and Treasure sort choices are hidden before the panel is resized.
	/// </summary>
	private void ShowAvatarSort()
	{
		SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.AvatarSortPanel, delegate
		{
			AvatarSortPanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarSortPanel>(UIPath.AvatarSortPanel);
			AvatarSortPanel.Action_SortChanged = new Action<int>(DoAvatarSort);
			panelComp.SetSortTypeActive(ItemFilterType.Item, false);
			panelComp.SetSortTypeActive(ItemFilterType.Treasure, false);
			panelComp.ReSize();
		});
	}

	/// <summary>
	/// The int from the sort panel is cast to ItemFilterType and applied to both the bag and the
	/// store lists, after which the sort panel is closed.
	/// </summary>
	private void DoAvatarSort(int i)
	{
		Singleton<ItemProxy>.instance.filterType = (ItemFilterType)i;
		Singleton<ItemProxy>.instance.T_UpdateList<AvatarStylePanel>(UIPath.AvatarStylePanel);
		Singleton<StoreProxy>.instance.filterType = (ItemFilterType)i;
		Singleton<StoreProxy>.instance.T_UpdateList<AvatarStylePanel>(UIPath.AvatarStylePanel);
		UpdateStoreAvatarSort();
		SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.AvatarSortPanel);
	}

	private void UpdateStoreAvatarSort()
	{
	}

	/// <summary>
	/// All setup runs in the load callback, so m_TaskId and m_SourceChannel change only once the
	/// panel exists; the defaults mean free styling with no task. The item-change subscription made
	/// here is removed in StyleAvatarExit, so opening the panel again without exiting would
	/// subscribe a second time.
	/// </summary>
	public void ShowAvatarStylePanel(int taskId = 0, SourceChannel sourceChannel = SourceChannel.enmSourceChannel_Invalid)
	{
		SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<AvatarStylePanel>(UIPath.AvatarStylePanel, delegate(AvatarStylePanel kPanel)
		{
			m_TaskId = taskId;
			m_SourceChannel = sourceChannel;
			kPanel.m_BagFilters.Action_ShowItems = Singleton<ItemProxy>.instance.ShowFilterItem;
			kPanel.m_StoreFilters.Action_ShowItems = Singleton<StoreProxy>.instance.ShowFilterItem;
			Singleton<ItemProxy>.instance.ItemChangeHandler += ItemChangeCallBack;
			// The styling guide starts only for this one task id on the mission channel, and only
			// while that level is not yet completed.
			if (m_SourceChannel == SourceChannel.enmSourceChannel_Mission && m_TaskId == 10100003 && !Singleton<MissionProxy>.instance.IsLevelCompleted(m_TaskId))
			{
				Singleton<GuideProxy>.instance.BeginGuide(GuideType.AvatarMatch);
			}
			// Selections are cleared before StartShow so the following RefreshAvatarFilter call
			// lists items unfiltered and the filter button shows its "screening" text.
			m_SelectedLabels.Clear();
			kPanel.SetSearchStyle(Singleton<StringTableReader>.instance.GetItem("screening"));
			StartShow();
			RefreshAvatarFilter(m_SelectedLabels);
			if (Singleton<GuideProxy>.instance.curType == GuideType.AvatarMatch)
			{
				// The guide's step counter is reset before Next so the guide restarts from its
				// beginning whenever the panel opens.
				Singleton<GuideProxy>.instance.step = 0;
				Singleton<GuideProxy>.instance.Next();
			}
			kPanel.QuickAttr().Action_AttrQuickPage = AttrQuickPageChanged;
			kPanel.QuickAttr().Action_ShowSkillItem = AttrQuickShowSkillItem;
			kPanel.QuickAttr().Action_SkillTips = SkillTips;
			kPanel.QuickAttr().Action_Toggle = AttrQuickToggle;
			RefreshQuickSkill(true);
			RefreshQuickAttribute();
			// An unchecked grade fills the quick attribute, skill and score area for the default
			// outfit without opening a result panel.
			DoGradeAvatar(false);
			UpdateStoreAvatarSort();
			MatchHint();
		});
	}

	private void AttrQuickPageChanged(AttrQuickPage ePage)
	{
		Singleton<ItemProxy>.instance.T_AttrQuickPageChanged<AvatarStylePanel>(UIPath.AvatarStylePanel, ePage);
	}

	private void AttrQuickToggle(bool toggle)
	{
		AvatarStylePanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarStylePanel>(UIPath.AvatarStylePanel);
		if (!(panelComp == null))
		{
			panelComp.ToggleGrade(toggle);
		}
	}

	private void AttrQuickShowSkillItem(int index, int deIndex)
	{
		Singleton<ItemProxy>.instance.T_AttrQuickShowSkillItem<AvatarStylePanel>(UIPath.AvatarStylePanel, index, deIndex);
	}

	private void SkillTips(Transform pos, int skillId, int level, bool state)
	{
		if (state)
		{
			GameSkillReader.TInfo item = Singleton<GameSkillReader>.instance.GetItem(skillId, level);
			SingletonMonoBehaviour<TooltipsManager>.instance.ShowSkill2(item);
			SingletonMonoBehaviour<TooltipsManager>.instance.tipTran = pos;
		}
		else
		{
			SingletonMonoBehaviour<TooltipsManager>.instance.Hide();
		}
	}

	private void RefreshQuickAttribute()
	{
		Singleton<ItemProxy>.instance.T_RefreshQuickAttribute<AvatarStylePanel>(UIPath.AvatarStylePanel);
	}

	private void RefreshQuickSkill(bool rePos)
	{
		Singleton<ItemProxy>.instance.T_RefreshQuickSkill<AvatarStylePanel>(UIPath.AvatarStylePanel, rePos);
	}

	private void ItemChangeCallBack()
	{
		UpdateAvatarStyleList(false);
	}

	/// <summary>
	/// Re-runs StartShow only while the style panel is open and neither store panel covers it.
	/// </summary>
	public void CheckStartShow()
	{
		if (SingletonBehaviour<UIManager>.instance.IsPanelActive(UIPath.AvatarStylePanel) && !SingletonBehaviour<UIManager>.instance.IsPanelActive(UIPath.StorePanel) && !SingletonBehaviour<UIManager>.instance.IsPanelActive(UIPath.StoreLobbyPanel))
		{
			StartShow();
		}
	}

	/// <summary>
	/// Resets both proxies to the Cloth group with no filter, rebuilds the model, clears goods,
	/// history and worn ids, reloads the default avatar ids as worn items, then saves the base
	/// snapshot; a missing panel leaves everything untouched.
	/// </summary>
	public void StartShow()
	{
		AvatarStylePanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarStylePanel>(UIPath.AvatarStylePanel);
		if (!(panelComp == null))
		{
			Singleton<ItemProxy>.instance.selectGroup = BagGroupType.Cloth;
			Singleton<ItemProxy>.instance.filterType = ItemFilterType.All;
			Singleton<StoreProxy>.instance.selectGroup = StoreGroupType.Cloth;
			Singleton<StoreProxy>.instance.filterType = ItemFilterType.All;
			panelComp.SelectTopType(StylePanelTarget.Bag);
			panelComp.SelectBagType(BagGroupType.Cloth);
			// Selecting the tab on the panel does not refresh the list by itself, so the bag group
			// change handler is called directly.
			BagGroupTypeChanged(BagGroupType.Cloth);
			Singleton<ItemProxy>.instance.InitStylePalyer(ref m_CurPlayer, panelComp.m_Show3D);
			Singleton<StoreProxy>.instance.tryGoods.Clear();
			m_HistoryStates.Clear();
			m_TryOnItems.Clear();
			foreach (uint defaultAvatarId in Singleton<DefaultAvatarReader>.instance.defaultAvatarIds)
			{
				m_TryOnItems.Add(defaultAvatarId);
			}
			// At this point the snapshot holds only owned-item keys and no goods, and it becomes
			// the base entry that RevertBack never removes.
			SaveTryOnState();
			UpdateAvatarStyleList(true);
		}
	}

	/// <summary>
	/// Reset clears history and both proxies' try-on state, then the item-change handler is
	/// detached and the style panel and all three pay panels are closed; only clearMission true
	/// also clears the current mission. m_TryOnItems is kept, which the result panels rely on.
	/// </summary>
	private void StyleAvatarExit(bool clearMission)
	{
		Reset();
		Singleton<ItemProxy>.instance.ItemChangeHandler -= ItemChangeCallBack;
		SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.AvatarStylePanel);
		SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.PayGoodsAskPanel);
		SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.PayGoodsSendPanel);
		SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.PayGoodsPanel);
		if (clearMission)
		{
			SingletonMonoBehaviour<MissionCreator>.instance.ClearMission();
		}
	}

	/// <summary>
	/// Applies a filter to the bag list and redraws the bag filter bar without repositioning it.
	/// </summary>
	private void DoBagAvatarFilter(ItemFilterType eType)
	{
		Singleton<ItemProxy>.instance.filterType = eType;
		Singleton<ItemProxy>.instance.T_UpdateList<AvatarStylePanel>(UIPath.AvatarStylePanel);
		Singleton<ItemProxy>.instance.RefreshItemFilter<AvatarStylePanel>(UIPath.AvatarStylePanel, Singleton<ItemProxy>.instance.selectGroup, false);
	}

	private void DoStoreAvatarFilter(ItemFilterType eType)
	{
		Singleton<StoreProxy>.instance.filterType = eType;
		Singleton<StoreProxy>.instance.T_UpdateList<AvatarStylePanel>(UIPath.AvatarStylePanel);
		Singleton<StoreProxy>.instance.RefreshItemFilter<AvatarStylePanel>(UIPath.AvatarStylePanel, Singleton<StoreProxy>.instance.selectGroup, false);
	}

	/// <summary>
	/// Dropping the model reference makes the null checks in take-off and padding code skip model
	/// updates after the panel is gone.
	/// </summary>
	private void DestroyAvatarStylePanel()
	{
		m_CurPlayer = null;
	}

	/// <summary>
	/// Switching group resets the bag filter to All before the list and filter bar are rebuilt;
	/// nothing happens when the panel is missing.
	/// </summary>
	private void BagGroupTypeChanged(BagGroupType eType)
	{
		AvatarStylePanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarStylePanel>(UIPath.AvatarStylePanel);
		if (!(panelComp == null))
		{
			Singleton<ItemProxy>.instance.filterType = ItemFilterType.All;
			Singleton<ItemProxy>.instance.selectGroup = eType;
			Singleton<ItemProxy>.instance.T_UpdateList<AvatarStylePanel>(UIPath.AvatarStylePanel, false);
			Singleton<ItemProxy>.instance.RefreshItemFilter<AvatarStylePanel>(UIPath.AvatarStylePanel, Singleton<ItemProxy>.instance.selectGroup, false);
		}
	}

	/// <summary>
	/// Same steps as the bag version, but for the store and without checking that the panel exists.
	/// </summary>
	private void StoreGroupTypeChanged(StoreGroupType eType)
	{
		Singleton<StoreProxy>.instance.filterType = ItemFilterType.All;
		Singleton<StoreProxy>.instance.selectGroup = eType;
		Singleton<StoreProxy>.instance.T_UpdateList<AvatarStylePanel>(UIPath.AvatarStylePanel, false);
		Singleton<StoreProxy>.instance.RefreshItemFilter<AvatarStylePanel>(UIPath.AvatarStylePanel, Singleton<StoreProxy>.instance.selectGroup, false);
	}

	private void ClickBuyStoreGoods(Hashtable data)
	{
		Singleton<StoreProxy>.instance.BuyGoods(data);
	}

	private void AvatarStyleShowGoodsItem(int index, int deIndex)
	{
		Singleton<StoreProxy>.instance.T_ShowItem<AvatarStylePanel>(UIPath.AvatarStylePanel, index);
	}

	/// <summary>
	/// Works only while the panel exists and is visible; the store proxy is given the player's
	/// gender before its list is rebuilt, and the cart count is refreshed afterwards.
	/// </summary>
	private void UpdateAvatarStyleList(bool bRePos)
	{
		AvatarStylePanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarStylePanel>(UIPath.AvatarStylePanel);
		if (!(panelComp == null) && Utility.IsVisible(panelComp.gameObject))
		{
			PlayerData myPlayerData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
			Singleton<StoreProxy>.instance.gender = myPlayerData.publicInfo.Gender;
			Singleton<ItemProxy>.instance.T_UpdateList<AvatarStylePanel>(UIPath.AvatarStylePanel, bRePos);
			Singleton<StoreProxy>.instance.T_UpdateList<AvatarStylePanel>(UIPath.AvatarStylePanel, bRePos);
			UpdateTryCount();
		}
	}

	/// <summary>
	/// Records the chosen tab and redraws the filter bar of the matching list with repositioning;
	/// other tab values only update the panel's top selection.
	/// </summary>
	public void SwitchStyleShow(StylePanelTarget eTarget)
	{
		AvatarStylePanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarStylePanel>(UIPath.AvatarStylePanel);
		if (!(panelComp == null) && Utility.IsVisible(panelComp.gameObject))
		{
			m_StyleTarget = eTarget;
			panelComp.SelectTopType(eTarget);
			switch (m_StyleTarget)
			{
			case StylePanelTarget.Bag:
				Singleton<ItemProxy>.instance.RefreshItemFilter<AvatarStylePanel>(UIPath.AvatarStylePanel, Singleton<ItemProxy>.instance.selectGroup, true);
				break;
			case StylePanelTarget.Store:
				Singleton<StoreProxy>.instance.RefreshItemFilter<AvatarStylePanel>(UIPath.AvatarStylePanel, Singleton<StoreProxy>.instance.selectGroup, true);
				break;
			}
		}
	}

	private void ShowAvatarStyleItem(int index, int deIndex)
	{
		Singleton<ItemProxy>.instance.T_ShowItem<AvatarStylePanel>(UIPath.AvatarStylePanel, index, deIndex);
	}

	/// <summary>
	/// The "id" entry must hold a boxed uint; unboxing to any other type throws
	/// InvalidCastException.
	/// </summary>
	public void HintDownLoadGoods(Hashtable data)
	{
		uint num = (uint)data["id"];
		SingletonMonoBehaviour<PreLoadManager>.instance.CheckItemFileInLocal(num);
	}

	/// <summary>
	/// "insId" must hold a boxed ulong; it is resolved to an owned unit so the check runs on that
	/// unit's item id, and unknown instances are ignored.
	/// </summary>
	public void HintDownLoadItem(Hashtable data)
	{
		ulong num = (ulong)data["insId"];
		ItemUnit itemUnit = Singleton<ItemProxy>.instance.GetItemUnit(num);
		if (itemUnit != null)
		{
			SingletonMonoBehaviour<PreLoadManager>.instance.CheckItemFileInLocal((uint)itemUnit.nItemID);
		}
	}

	/// <summary>
	/// The guide advances after every bag click while it runs, whether or not the click changed the
	/// outfit.
	/// </summary>
	public void ClickedItem(Hashtable data)
	{
		int iIndex = (int)data["index"];
		ulong iItemInsId = (ulong)data["insId"];
		T_ClickedItem<AvatarStylePanel>(iIndex, iItemInsId, UIPath.AvatarStylePanel);
		if (Singleton<GuideProxy>.instance.curType == GuideType.AvatarMatch)
		{
			Singleton<GuideProxy>.instance.Next();
		}
	}

	/// <summary>
	/// Handles a click on an owned item. Count, trigger and timed-prop items only show their info.
	/// A worn cloth item cannot be taken off by clicking, and cloth or beauty items act only while
	/// nQuantity + nOwnTick exceeds server time; for example with nOwnTick 1000 and nQuantity 3600
	/// the item works until server time 4600. Otherwise the click toggles the item on or off,
	/// padding, a snapshot and the cart count follow, and cloth or beauty changes also trigger a
	/// preview grade and a try-on sound.
	/// </summary>
	public void T_ClickedItem<T>(int iIndex, ulong iItemInsId, string panel) where T : ItemListPanel
	{
		ItemUnit itemUnit = Singleton<ItemProxy>.instance.GetItemUnit(iItemInsId);
		if (itemUnit == null)
		{
			return;
		}
		ItemData item = Singleton<ItemReader>.instance.GetItem((uint)itemUnit.nItemID);
		if (item == null)
		{
			return;
		}
		if (item.useMeans == GoodsUseMeans.EnmUseMeans_Count || item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger || item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps || item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps || item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
		{
			Singleton<ItemProxy>.instance.ShowItemInfo(itemUnit.nItemInsID, false);
			return;
		}
		T panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
		if (!(panelComp == null))
		{
			bool flag = Singleton<ItemProxy>.instance.tryAvatars.ContainsKey(iItemInsId);
			// Passes when the item is not both worn and cloth, and when it is neither cloth nor
			// beauty or still within its time; the sum is cast to uint before the compare.
			if ((!flag || !item.isCloth) && ((!item.isCloth && !item.isBeauty) || ((uint)(itemUnit.nQuantity + itemUnit.nOwnTick) > Singleton<TimeManager>.instance.GetServerSeconds())))
			{
				panelComp.SetTryOnItem(iIndex, !flag);
				if (flag)
				{
					TakeOffItemEvent(iItemInsId, (uint)itemUnit.nItemID);
				}
				else
				{
					// Putting the item on removes every worn item it intersects; their slot
					// indexes are collected so the bag and store lists can drop their highlights.
					List<int> offItemIndexs = new List<int>();
					List<int> offGoodsIndexs = new List<int>();
					TryOnAvatar(item, ref offItemIndexs, ref offGoodsIndexs);
					foreach (int item2 in offItemIndexs)
					{
						panelComp.SetTryOnItem(item2, false);
					}
					foreach (int item3 in offGoodsIndexs)
					{
						panelComp.SetTryOnGoods(item3, false);
					}
					Singleton<ItemProxy>.instance.tryAvatars.Add(iItemInsId, iIndex);
				}
				// Refills any of the four basic parts left uncovered by the change before the
				// snapshot is taken, so the snapshot and model match.
				if (PaddingDefaultPart())
				{
				}
				SaveTryOnState();
				UpdateTryCount();
				if (item.isCloth || item.isBeauty)
				{
					DoGradeAvatar();
					PlayerData myPlayerData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
					StoreProxy.PlayTryOnSound(myPlayerData.publicInfo.Gender, item);
				}
			}
		}
	}

	/// <summary>
	/// "index" must be a boxed int and "id" a boxed uint.
	/// </summary>
	private void ClickedGoods(Hashtable data)
	{
		int iIndex = (int)data["index"];
		uint iItemId = (uint)data["id"];
		T_ClickedGoods<AvatarStylePanel>(iIndex, iItemId, UIPath.AvatarStylePanel);
	}

	/// <summary>
	/// Store-goods version of T_ClickedItem: goods are keyed by item id and have no expiry check. A
	/// worn cloth goods entry cannot be taken off by clicking; otherwise the click toggles it. A
	/// new entry stores its list slot and the goods' default quantity, which DoGradeAvatar later
	/// sends as nQuantity.
	/// </summary>
	public void T_ClickedGoods<T>(int iIndex, uint iItemId, string panel) where T : ItemListPanel
	{
		GoodsData item = Singleton<GoodsReader>.instance.GetItem(iItemId);
		if (item == null)
		{
			return;
		}
		if (item.item.useMeans == GoodsUseMeans.EnmUseMeans_Count || item.item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger || item.item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps || item.item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps || item.item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
		{
			Singleton<ItemProxy>.instance.ShowItemInfo(iItemId, false);
			return;
		}
		T panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
		if (panelComp == null)
		{
			return;
		}
		bool flag = Singleton<StoreProxy>.instance.tryGoods.ContainsKey(iItemId);
		if (flag && item.item.isCloth)
		{
			return;
		}
		panelComp.SetTryOnGoods(iIndex, !flag);
		if (flag)
		{
			TakeOffGoodsEvent(iItemId);
		}
		else
		{
			List<int> offItemIndexs = new List<int>();
			List<int> offGoodsIndexs = new List<int>();
			TryOnAvatar(item.item, ref offItemIndexs, ref offGoodsIndexs);
			foreach (int item2 in offItemIndexs)
			{
				panelComp.SetTryOnItem(item2, false);
			}
			foreach (int item3 in offGoodsIndexs)
			{
				panelComp.SetTryOnGoods(item3, false);
			}
			TryGoods tryGoods = new TryGoods();
			tryGoods.iIndex = iIndex;
			tryGoods.iQuantity = StoreProxy.GetDefaultQuantity(item);
			Singleton<StoreProxy>.instance.tryGoods.Add(iItemId, tryGoods);
		}
		if (PaddingDefaultPart())
		{
		}
		SaveTryOnState();
		UpdateTryCount();
		if (item.item.isCloth || item.item.isBeauty)
		{
			DoGradeAvatar();
			PlayerData myPlayerData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
			StoreProxy.PlayTryOnSound(myPlayerData.publicInfo.Gender, item.item);
		}
	}

	/// <summary>
	/// Starts from the four required parts (hair, jacket, pant, shoes) and removes every part
	/// listed in the SuitList of any worn item. For each part still uncovered, the first default
	/// avatar id whose item matches the role's gender and covers exactly that one part is worn and
	/// added. Example: if only shoes are uncovered, the single-part default shoes are added and the
	/// result is true. A null model returns false with no change.
	/// </summary>
	public bool PaddingDefaultPart()
	{
		if (m_CurPlayer == null)
		{
			return false;
		}
		List<uint> list = new List<uint>();
		list.Add(ClothPartPolicy.HAIR);
		list.Add(ClothPartPolicy.JACKET);
		list.Add(ClothPartPolicy.PANT);
		list.Add(ClothPartPolicy.SHOES);
		// Same list object as above, from which covered parts are removed below.
		List<uint> list2 = list;
		List<uint> list3 = new List<uint>();
		foreach (uint tryOnItem in m_TryOnItems)
		{
			ItemData item = Singleton<ItemReader>.instance.GetItem(tryOnItem);
			if (item == null)
			{
				continue;
			}
			if (item.SuitList != null)
			{
				for (int i = 0; i < item.SuitList.Count; i++)
				{
					list2.Remove(item.SuitList[i]);
				}
			}
		}
		PlayerData myPlayerData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
		bool result = false;
		for (int j = 0; j < list2.Count; j++)
		{
			foreach (uint defaultAvatarId in Singleton<DefaultAvatarReader>.instance.defaultAvatarIds)
			{
				ItemData item2 = Singleton<ItemReader>.instance.GetItem(defaultAvatarId);
				if (item2 != null && item2.SuitList != null && item2.SuitList.Count == 1 && item2.Gender == SingletonMonoBehaviour<RoleManager>.instance.RoleGender && item2.SuitList[0] == list2[j])
				{
					m_CurPlayer.Wear(defaultAvatarId);
					m_TryOnItems.Add(defaultAvatarId);
					result = true;
					break;
				}
			}
		}
		// Called whenever the model exists, even when nothing was added.
		m_CurPlayer.PutonEnd();
		return result;
	}

	/// <summary>
	/// Snapshots hold only the owned-item instance ids and goods ids, not default ids, so
	/// RevertBack rebuilds the worn list from those keys alone.
	/// </summary>
	private void SaveTryOnState()
	{
		TryOnState tryOnState = new TryOnState();
		foreach (KeyValuePair<ulong, int> tryAvatar in Singleton<ItemProxy>.instance.tryAvatars)
		{
			tryOnState.tryOnItem.Add(tryAvatar.Key);
		}
		foreach (KeyValuePair<uint, TryGoods> tryGood in Singleton<StoreProxy>.instance.tryGoods)
		{
			tryOnState.tryOnGoods.Add(tryGood.Key);
		}
		m_HistoryStates.Add(tryOnState);
		AvatarStylePanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarStylePanel>(UIPath.AvatarStylePanel);
		if (panelComp != null)
		{
			panelComp.SetRevertable(m_HistoryStates.Count > 1);
		}
	}

	/// <summary>
	/// The cart badge shows the number of goods being tried; at zero an empty string is shown
	/// instead of "0".
	/// </summary>
	private void UpdateTryCount()
	{
		AvatarStylePanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarStylePanel>(UIPath.AvatarStylePanel);
		if (panelComp == null)
		{
			return;
		}
		if (Singleton<StoreProxy>.instance.tryGoods.Count > 0)
		{
			panelComp.SetCartCount(Singleton<StoreProxy>.instance.tryGoods.Count.ToString());
		}
		else
		{
			panelComp.SetCartCount(string.Empty);
		}
	}

	/// <summary>
	/// Runs after the payment flow completes: the pay panel is closed and the outfit is graded in
	/// checked mode.
	/// </summary>
	private void DoPay()
	{
		SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.PayGoodsPanel);
		DoGradeAvatar(true);
	}

	/// <summary>
	/// Builds the request from owned try-ons (item id, attributes and, below the bound checked
	/// here, instance id) and from goods (item id and quantity); default ids in m_TryOnItems are
	/// not sent. With no task, the request is skipped when the style panel is missing; with a task
	/// it is sent anyway. bCheck false gives a preview, true a final result.
	/// </summary>
	private void DoGradeAvatar(bool bCheck = false)
	{
		AvatarInfo avatarInfo = new AvatarInfo();
		foreach (KeyValuePair<ulong, int> tryAvatar in Singleton<ItemProxy>.instance.tryAvatars)
		{
			ItemUnit itemUnit = Singleton<ItemProxy>.instance.GetItemUnit(tryAvatar.Key);
			if (itemUnit != null)
			{
				AvatarItem avatarItem = new AvatarItem();
				avatarItem.nItemID = itemUnit.nItemID;
				avatarItem.stItemAttr = itemUnit.stItemAttr;
                if (itemUnit.nItemInsID < 18446744073709551609uL)
                {
                    avatarItem.nItemInsID = itemUnit.nItemInsID;
                }
				avatarInfo.arrAvatarItem.Add(avatarItem);
			}
		}
		foreach (KeyValuePair<uint, TryGoods> tryGood in Singleton<StoreProxy>.instance.tryGoods)
		{
			AvatarItem avatarItem2 = new AvatarItem();
			avatarItem2.nItemID = (int)tryGood.Key;
			avatarItem2.nQuantity = (uint)tryGood.Value.iQuantity;
			avatarInfo.arrAvatarItem.Add(avatarItem2);
		}
		if (m_TaskId == 0)
		{
			AvatarStylePanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarStylePanel>(UIPath.AvatarStylePanel);
			if (panelComp == null)
			{
				return;
			}
			m_TaskId = 0;
		}
		// The coroutine runs on CoroutineProvider, so it continues after the style panel is
		// destroyed.
		SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_GradeAvatar(avatarInfo, bCheck, m_TaskId, m_SourceChannel));
	}

	/// <summary>
	/// Pay-panel removal of one goods entry: it leaves the try set, the worn list and the model,
	/// missing parts are padded from the model's full avatar list, then the pay row is deleted and
	/// the bag list refreshed. No history snapshot is taken here.
	/// </summary>
	private void DeletePayGoods(Hashtable data)
	{
		int num = (int)data["index"];
		uint num2 = (uint)data["id"];
		if (Singleton<StoreProxy>.instance.tryGoods.ContainsKey(num2))
		{
			Singleton<StoreProxy>.instance.tryGoods.Remove(num2);
			m_TryOnItems.Remove(num2);
			if (m_CurPlayer != null)
			{
				StoreProxy.TakeOff(m_CurPlayer, num2);
                StoreProxy.PaddingDefaultPart(m_CurPlayer, m_CurPlayer.GetAllAvatar());
			}
		}
		Singleton<StoreProxy>.instance.DoDeletePayGoods(num);
		Singleton<ItemProxy>.instance.T_UpdateList_Fast<AvatarStylePanel>(UIPath.AvatarStylePanel);
		UpdateTryCount();
	}

	/// <summary>
	/// With goods in the cart, grading waits for the payment flow, and DoPay then grades in checked
	/// mode; with no goods the checked grade is sent at once and the guide advances.
	/// </summary>
	private void TryGradeAvatar()
	{
		if (Singleton<StoreProxy>.instance.tryGoods.Count > 0)
		{
			Singleton<StoreProxy>.instance.DoGotoPayGoods(DeletePayGoods, null, DoPay);
			return;
		}
		DoGradeAvatar(true);
		if (Singleton<GuideProxy>.instance.curType == GuideType.AvatarMatch)
		{
			Singleton<GuideProxy>.instance.Next();
		}
	}

	/// <summary>
	/// Applies the skill info from a grade response and resets the quick skill list to that count.
	/// </summary>
	public void DoAvatarSkill(ItemQuickAttr Attr, RoleSkillInfo skillInfo)
	{
		Singleton<ItemProxy>.instance.SetAttrQuickTrying(skillInfo);
		Attr.ResetSkills(skillInfo.arrSkillInfo.Count, false);
	}

	/// <summary>
	/// Returns the instance id of the first graded item with this item id, or 0 when there is none
	/// or no checked grade has succeeded yet.
	/// </summary>
	public ulong IsGrade_ItemId(int itemId)
	{
		if (m_LastGradeAvatars == null)
		{
			return 0uL;
		}
		foreach (AvatarItem lastGradeAvatar in m_LastGradeAvatars)
		{
			if (lastGradeAvatar.nItemID == itemId)
			{
				return lastGradeAvatar.nItemInsID;
			}
		}
		return 0uL;
	}

	/// <summary>
	/// Coroutine that sends one grade request and waits for the reply. On success the open style
	/// panel shows attributes, skills and a score of the form "grade:score"; an unchecked request
	/// ends there. A checked request stores the graded items and, by source channel and stage
	/// reward type, opens a result panel; most branches leave the style screen inside the
	/// panel-load callback. On error nothing happens and m_LastGradeAvatars stays null.
	/// </summary>
	public IEnumerator Req_GradeAvatar(AvatarInfo info, bool check, int taskId, SourceChannel sourceChannel)
	{
		m_LastGradeAvatars = null;
		PDBGradeAvatarReq cmd_req = new PDBGradeAvatarReq();
		cmd_req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
		cmd_req.stAvatarInfo = info;
		cmd_req.nID = taskId;
		cmd_req.bCheck = check;
		cmd_req.source = sourceChannel;
		// The stage reward is looked up by task id and may be null when the id has no stage
		// record; later branches check it before use.
		StageReader.TInfo reward = Singleton<StageReader>.instance.GetItem(new StageReader.TKey(taskId));
		WaitForResp<PDBGradeAvatarReq, PDBGradeAvatarResp> request = new WaitForResp<PDBGradeAvatarReq, PDBGradeAvatarResp>(cmd_req);
		yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(request);
		if (!request.error.HasValue)
		{
			AvatarStylePanel avatarStylePanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarStylePanel>(UIPath.AvatarStylePanel);
			if (avatarStylePanel != null)
			{
				Singleton<ItemProxy>.instance.DoAvatarAttribute(avatarStylePanel.QuickAttr(), request.resp.stAvatarInfo.arrAvatarItem);
				DoAvatarSkill(avatarStylePanel.QuickAttr(), request.resp.stRoleSkillInfo);
				string strScore = string.Format("{0}:{1}", Singleton<StringTableReader>.instance.GetItem("grade"), request.resp.stAvatarInfo.nScore);
				avatarStylePanel.QuickAttr().SetScore(strScore);
			}
			if (!check)
			{
				yield break;
			}
			m_LastGradeAvatars = request.resp.stAvatarInfo.arrAvatarItem;
			bool saveAvatar = false;
			if (sourceChannel == SourceChannel.enmSourceChannel_Quest_Chain)
			{
				if (Singleton<QuestChainProxy>.instance.IsCurTaskType(m_TaskId, ChainTaskType.enmChainTaskType_Duplicated))
				{
					SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.DuplicaterListPanel, delegate
					{
						DuplicaterListPanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<DuplicaterListPanel>(UIPath.DuplicaterListPanel);
						if (panelComp != null)
						{
							// StyleAvatarExit resets the proxies but keeps m_TryOnItems, so the
							// result panel can still dress its model with the graded outfit.
							StyleAvatarExit(false);
							DuplicaterListPanel.Action_GoOn = Singleton<QuestChainProxy>.instance.ContinueFromResult;
							panelComp.InitPlayerData(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData, taskId, m_SourceChannel);
							panelComp.Wear(m_TryOnItems);
							// Passes when the stage requires a grade no higher than the achieved
							// one; for example GradeReq 3 and grade 4 pass, while a null reward
							// fails.
							bool pass = reward != null && reward.GradeReq <= (int)request.resp.stAvatarInfo.grade;
							panelComp.StartScore(request.resp.stAvatarInfo.nScore, (int)request.resp.stAvatarInfo.grade, pass);
							panelComp.Wear(m_TryOnItems);
						}
					});
				}
				else
				{
					SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.PlayerListPanel, delegate
					{
						PlayerListPanel panelComp2 = SingletonBehaviour<UIManager>.instance.GetPanelComp<PlayerListPanel>(UIPath.PlayerListPanel);
						if (panelComp2 != null)
						{
							StyleAvatarExit(false);
							panelComp2.stepAvatar = true;
							panelComp2.SetGift(taskId, (int)request.resp.stAvatarInfo.grade, 0, new List<ItemBase>(), request.resp.stAvatarInfo.nScore);
						}
					});
				}
			}
			else if (sourceChannel == SourceChannel.enmSourceChannel_Quest_Love)
			{
				// Love-quest grades leave the style screen at once and save the outfit to the
				// server below.
				StyleAvatarExit(false);
				saveAvatar = true;
			}
			else if (reward != null && (reward.typex == 3 || reward.typex == -3))
			{
				bool stageCondFlag = reward != null && reward.GradeReq <= (int)request.resp.stAvatarInfo.grade;
				if (stageCondFlag)
				{
					SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.DuplicaterListPanel, delegate
					{
						DuplicaterListPanel panelComp3 = SingletonBehaviour<UIManager>.instance.GetPanelComp<DuplicaterListPanel>(UIPath.DuplicaterListPanel);
						if (panelComp3 != null)
						{
							StyleAvatarExit(false);
							DuplicaterListPanel.Action_GoOn = Singleton<MissionProxy>.instance.ContinueFromResult;
							panelComp3.InitPlayerData(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData, taskId, m_SourceChannel);
							panelComp3.Wear(m_TryOnItems);
							panelComp3.StartScore(request.resp.stAvatarInfo.nScore, (int)request.resp.stAvatarInfo.grade, stageCondFlag);
						}
					});
				}
				else
				{
					SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.PlayerListPanel, delegate
					{
						StyleAvatarExit(false);
						PlayerListPanel panelComp4 = SingletonBehaviour<UIManager>.instance.GetPanelComp<PlayerListPanel>(UIPath.PlayerListPanel);
						panelComp4.stepAvatar = true;
						panelComp4.SetGift(taskId, (int)request.resp.stAvatarInfo.grade, 1, new List<ItemBase>(), request.resp.stAvatarInfo.nScore);
					});
				}
			}
			else
			{
				// Any other channel shows a plain success score; only this one stage id also saves
				// the outfit.
				SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.PlayerListPanel, delegate
				{
					StyleAvatarExit(false);
					PlayerListPanel panelComp5 = SingletonBehaviour<UIManager>.instance.GetPanelComp<PlayerListPanel>(UIPath.PlayerListPanel);
					if (panelComp5 != null)
					{
						panelComp5.SetSuccseInfo(request.resp.stAvatarInfo.nScore);
						panelComp5.SetScore(request.resp.stAvatarInfo.nScore);
					}
					if (reward != null && reward.key.id == 10100003)
					{
						SaveTryAvatars();
					}
				});
			}
			if (saveAvatar)
			{
				SaveTryAvatars();
			}
		}
	}

	/// <summary>
	/// Maps each worn item id to an owned unit by item id and sends those instance ids as the new
	/// avatar; ids with no owned unit, such as unbought goods, are skipped.
	/// </summary>
	private void SaveTryAvatars()
	{
		List<AvatarItem> list = new List<AvatarItem>();
		foreach (uint tryOnItem in m_TryOnItems)
		{
			ItemUnit itemUnitByItemID = Singleton<ItemProxy>.instance.GetItemUnitByItemID((int)tryOnItem);
			if (itemUnitByItemID != null)
			{
				AvatarItem avatarItem = new AvatarItem();
				avatarItem.nItemInsID = itemUnitByItemID.nItemInsID;
				list.Add(avatarItem);
			}
		}
		Singleton<ItemProxy>.instance.Req_UpdateAvatar(list);
	}

	/// <summary>
	/// Undo: the second-to-last snapshot is applied and the last is removed, so history [S0, S1,
	/// S2] becomes [S0, S1] with S1 on the model. The worn list is rebuilt from the snapshot's
	/// owned instances and goods without duplicates, both proxies' try sets are reset to match, the
	/// model is redressed and a preview grade is sent.
	/// </summary>
	public void RevertBack()
	{
		if (m_HistoryStates.Count <= 1)
		{
			return;
		}
		TryOnState tryOnState = m_HistoryStates[m_HistoryStates.Count - 2];
		m_HistoryStates.RemoveAt(m_HistoryStates.Count - 1);
		m_TryOnItems.Clear();
		for (int i = 0; i < tryOnState.tryOnItem.Count; i++)
		{
			ItemUnit itemUnit = Singleton<ItemProxy>.instance.GetItemUnit(tryOnState.tryOnItem[i]);
			if (itemUnit != null && !m_TryOnItems.Contains((uint)itemUnit.nItemID))
			{
				m_TryOnItems.Add((uint)itemUnit.nItemID);
			}
		}
		for (int j = 0; j < tryOnState.tryOnGoods.Count; j++)
		{
			GoodsData item = Singleton<GoodsReader>.instance.GetItem(tryOnState.tryOnGoods[j]);
			if (item != null && item.item != null && !m_TryOnItems.Contains(item.item.Id))
			{
				m_TryOnItems.Add(item.item.Id);
			}
		}
		Singleton<ItemProxy>.instance.ResetTryOnAvatars(tryOnState.tryOnItem);
		Singleton<StoreProxy>.instance.ResetTryOnAvatars(tryOnState.tryOnGoods);
		if (m_CurPlayer != null)
		{
			m_CurPlayer.ResetAllAvatars(m_TryOnItems);
		}
		AvatarStylePanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarStylePanel>(UIPath.AvatarStylePanel);
		if (panelComp != null)
		{
			panelComp.SetRevertable(m_HistoryStates.Count > 1);
		}
		UpdateTryCount();
		DoGradeAvatar();
	}

	/// <summary>
	/// Resets only the stored grade result and the task id; try-on state and history are kept.
	/// </summary>
	public void Clear()
	{
		m_LastGradeAvatars = null;
		m_TaskId = 0;
	}

	/// <summary>
	/// Chain tasks use the chain task's condition text, love tasks the love task description, and
	/// any other channel the mission level tip; a missing record returns early and leaves the hint
	/// as it was.
	/// </summary>
	private void MatchHint()
	{
		AvatarStylePanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarStylePanel>(UIPath.AvatarStylePanel);
		if (!(panelComp == null))
		{
			string text = string.Empty;
			if (m_SourceChannel == SourceChannel.enmSourceChannel_Quest_Chain)
			{
				ChainTaskReader.TInfo item = Singleton<ChainTaskReader>.instance.GetItem(m_TaskId);
				if (item == null)
				{
					return;
				}
				text = item.CondDesc;
			}
			else if (m_SourceChannel == SourceChannel.enmSourceChannel_Quest_Love)
			{
				text = "enmSourceChannel_Quest_Love";
				LoveTaskVo item2 = Singleton<LoveTaskTable>.instance.GetItem((uint)m_TaskId);
				if (item2 == null)
				{
					return;
				}
				text = item2.Desc;
			}
			else
			{
				MissionReader.Level level = Singleton<MissionReader>.instance.GetLevel(m_TaskId);
				if (level == null)
				{
					return;
				}
				text = level.tip;
			}
			panelComp.SetHintContent(text);
		}
	}

	/// <summary>
	/// Like StartShow, this restores the default outfit and a one-entry history, but keeps the
	/// current group and filter and ends with a preview grade.
	/// </summary>
	private void DoRestore()
	{
		AvatarStylePanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarStylePanel>(UIPath.AvatarStylePanel);
		if (!(panelComp == null))
		{
			Singleton<ItemProxy>.instance.InitStylePalyer(ref m_CurPlayer, panelComp.m_Show3D);
			Singleton<StoreProxy>.instance.tryGoods.Clear();
			m_HistoryStates.Clear();
			m_TryOnItems.Clear();
			foreach (uint defaultAvatarId in Singleton<DefaultAvatarReader>.instance.defaultAvatarIds)
			{
				m_TryOnItems.Add(defaultAvatarId);
			}
			SaveTryOnState();
			UpdateAvatarStyleList(false);
			UpdateTryCount();
			DoGradeAvatar();
		}
	}

	/// <summary>
	/// Returns a separate list of worn ids whose item data intersects the new item, so the caller
	/// can remove them from m_TryOnItems while looping; removing during a foreach over m_TryOnItems
	/// itself would throw.
	/// </summary>
	private List<uint> GetIntersectTryAvatars(ItemData newAvatar)
	{
		if (newAvatar == null)
		{
			return null;
		}
		List<uint> list = new List<uint>();
		foreach (uint tryOnItem in m_TryOnItems)
		{
			ItemData item = Singleton<ItemReader>.instance.GetItem(tryOnItem);
			if (item != null && newAvatar.IsIntersect(item))
			{
				list.Add(tryOnItem);
			}
		}
		return list;
	}

	/// <summary>
	/// List.Remove drops only the first matching item id; no default part is padded here,
	/// T_ClickedItem does that afterwards.
	/// </summary>
	public void TakeOffItemEvent(ulong insItemId, uint itemId)
	{
		Singleton<ItemProxy>.instance.tryAvatars.Remove(insItemId);
		m_TryOnItems.Remove(itemId);
		if (m_CurPlayer != null)
		{
			m_CurPlayer.Takeoff(itemId);
		}
	}

	/// <summary>
	/// For each intersecting worn id, both proxies remove it from their try sets and return its
	/// list slot, or -1 when it was not in that set; the id is dropped from the worn list before
	/// the new item is added and worn.
	/// </summary>
	private void TryOnAvatar(ItemData newAvatar, ref List<int> offItemIndexs, ref List<int> offGoodsIndexs)
	{
		if (newAvatar != null)
		{
			List<uint> intersectTryAvatars = GetIntersectTryAvatars(newAvatar);
			if (intersectTryAvatars != null)
			{
				foreach (uint item in intersectTryAvatars)
				{
					int num = Singleton<ItemProxy>.instance.RemoveTryAvatar(item);
					if (num != -1)
					{
						offItemIndexs.Add(num);
					}
					num = Singleton<StoreProxy>.instance.RemoveTryAvatar(item);
					if (num != -1)
					{
						offGoodsIndexs.Add(num);
					}
					m_TryOnItems.Remove(item);
				}
			}
			m_TryOnItems.Add(newAvatar.Id);
            StoreProxy.Wear(m_CurPlayer, newAvatar.Id);
		}
	}

	public void TakeOffGoodsEvent(uint itemId)
	{
		Singleton<StoreProxy>.instance.tryGoods.Remove(itemId);
		m_TryOnItems.Remove(itemId);
		if (m_CurPlayer != null)
		{
			m_CurPlayer.Takeoff(itemId);
		}
	}

	/// <summary>
	/// Clears the undo history and both proxies' state; m_TryOnItems and the model are left as they
	/// are.
	/// </summary>
	public void Reset()
	{
		m_HistoryStates.Clear();
		Singleton<ItemProxy>.instance.Reset();
		Singleton<StoreProxy>.instance.Reset();
	}

	/// <summary>
	/// Works as a toggle: with labels selected it clears the filter and restores the "screening"
	/// button text; with none it opens the filter panel using the active tab's proxy for text
	/// search.
	/// </summary>
	public void DoSearch()
	{
		if (m_SelectedLabels.Count > 0)
		{
			m_SelectedLabels.Clear();
			RefreshAvatarFilter(m_SelectedLabels);
			AvatarStylePanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarStylePanel>(UIPath.AvatarStylePanel);
			if (!(panelComp == null) && Utility.IsVisible(panelComp.gameObject))
			{
				panelComp.SetSearchStyle(Singleton<StringTableReader>.instance.GetItem("screening"));
			}
			return;
		}
		switch (m_StyleTarget)
		{
		case StylePanelTarget.Bag:
			DoShowLabelFilter(RefreshAvatarFilter, Singleton<ItemProxy>.instance.T_SearhCallback<AvatarStylePanel>, UIPath.AvatarStylePanel, FilterPage.Label);
			break;
		case StylePanelTarget.Store:
			DoShowLabelFilter(RefreshAvatarFilter, Singleton<StoreProxy>.instance.T_SearhCallback<AvatarStylePanel>, UIPath.AvatarStylePanel, FilterPage.Label);
			break;
		}
	}

	/// <summary>
	/// The callbacks are stored before the panel loads so the filter panel's OK and search handlers
	/// can use them; while the styling guide runs, the screen is locked until the guide's next
	/// step.
	/// </summary>
	public void DoShowLabelFilter(Action<List<int>> filterCallback, Func<string, string, bool> searchCallback, string panelPath, FilterPage eLabel)
	{
		m_FilterCallabck = filterCallback;
		m_SearchCallabck = searchCallback;
		m_SearchPanel = panelPath;
		if (Singleton<GuideProxy>.instance.curType == GuideType.AvatarMatch)
		{
			Singleton<GuideProxy>.instance.TryLockAllScreen();
		}
		SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.AvatarFilterPanel, delegate
		{
			AvatarFilterPanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarFilterPanel>(UIPath.AvatarFilterPanel);
			panelComp.SetSearchContent(string.Empty);
			// Each opening starts with an empty search box and no selected labels.
			m_SelectedLabels.Clear();
			panelComp.ResetLabels(Singleton<StyleLabelReader>.instance.labels.Count);
			panelComp.SetFilterToggle(eLabel);
			if (Singleton<GuideProxy>.instance.curType == GuideType.AvatarMatch)
			{
				Singleton<GuideProxy>.instance.Next();
			}
		});
	}

	/// <summary>
	/// Closing the filter panel drops the selection and lists everything again.
	/// </summary>
	private void ExitAvatarFilterPanel()
	{
		m_SelectedLabels.Clear();
		RefreshAvatarFilter(m_SelectedLabels);
	}

	/// <summary>
	/// Hands the same label list to both proxies, hides expired bag items and rebuilds both lists
	/// with repositioning; during the styling guide the bag list gets the guide's callback. A
	/// non-empty selection switches the button text to "cancel_screen".
	/// </summary>
	private void RefreshAvatarFilter(List<int> selects)
	{
		AvatarStylePanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarStylePanel>(UIPath.AvatarStylePanel);
		if (panelComp == null)
		{
			return;
		}
		Singleton<ItemProxy>.instance.selectLabels = selects;
		Singleton<ItemProxy>.instance.showExpireItem = false;
		if (Singleton<GuideProxy>.instance.curType == GuideType.AvatarMatch)
		{
			Singleton<ItemProxy>.instance.T_UpdateList<AvatarStylePanel>(UIPath.AvatarStylePanel, true, Singleton<ItemProxy>.instance.AvatarMatch_Callback);
		}
		else
		{
			Singleton<ItemProxy>.instance.T_UpdateList<AvatarStylePanel>(UIPath.AvatarStylePanel, true);
		}
		Singleton<StoreProxy>.instance.selectLabels = selects;
		Singleton<StoreProxy>.instance.T_UpdateList<AvatarStylePanel>(UIPath.AvatarStylePanel, true);
		if (selects.Count <= 0)
		{
			return;
		}
		panelComp.SetSearchStyle(Singleton<StringTableReader>.instance.GetItem("cancel_screen"));
		if (!Singleton<StyleLabelReader>.instance.datas.ContainsKey(selects[0]))
		{
			return;
		}
		StyleLabelReader.TInfo tInfo = Singleton<StyleLabelReader>.instance.datas[selects[0]];
		string text = tInfo.label;
		if (selects.Count > 1)
		{
			text += "...";
		}
	}

	/// <summary>
	/// Changing filter page only advances the guide here.
	/// </summary>
	private void SearchFilterPage(FilterPage tab)
	{
		if (Singleton<GuideProxy>.instance.curType == GuideType.AvatarMatch)
		{
			Singleton<GuideProxy>.instance.Next();
		}
	}

	private void DoSearch(string text)
	{
		if (m_SearchCallabck != null && m_SearchCallabck(text, m_SearchPanel))
		{
			SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.AvatarFilterPanel);
		}
	}

	/// <summary>
	/// The filter panel is closed before the callback runs, so the callback sees the final
	/// m_SelectedLabels.
	/// </summary>
	private void ConfirmAvatarFilter()
	{
		SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.AvatarFilterPanel);
		if (m_FilterCallabck != null)
		{
			m_FilterCallabck(m_SelectedLabels);
		}
		if (Singleton<GuideProxy>.instance.curType == GuideType.AvatarMatch)
		{
			Singleton<GuideProxy>.instance.Next();
		}
	}

	/// <summary>
	/// The index is a position in the label table, mapped to a label id; clicking toggles that id
	/// in the selection, and out-of-range indexes or unknown labels are ignored.
	/// </summary>
	private void ClickAvatarLabel(int index)
	{
		AvatarFilterPanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarFilterPanel>(UIPath.AvatarFilterPanel);
		if (panelComp == null)
		{
			return;
		}
		if (index < 0 || index >= Singleton<StyleLabelReader>.instance.labels.Count)
		{
			return;
		}
		int num = Singleton<StyleLabelReader>.instance.labels[index];
		StyleLabelReader.TInfo item = Singleton<StyleLabelReader>.instance.GetItem(num);
		if (item != null)
		{
			if (m_SelectedLabels.Contains(num))
			{
				m_SelectedLabels.Remove(num);
			}
			else
			{
				m_SelectedLabels.Add(num);
			}
			panelComp.ResetLabels(Singleton<StyleLabelReader>.instance.labels.Count, false);
			if (Singleton<GuideProxy>.instance.curType == GuideType.AvatarMatch)
			{
				Singleton<GuideProxy>.instance.Next();
			}
		}
	}

	/// <summary>
	/// Fills one label slot with its text and whether its id is currently selected.
	/// </summary>
	private void ShowLabelItem(int index, int deIndex)
	{
		if (index < 0 || index >= Singleton<StyleLabelReader>.instance.labels.Count)
		{
			return;
		}
		AvatarFilterPanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarFilterPanel>(UIPath.AvatarFilterPanel);
		if (panelComp != null)
		{
			int num = Singleton<StyleLabelReader>.instance.labels[index];
			StyleLabelReader.TInfo item = Singleton<StyleLabelReader>.instance.GetItem(num);
			if (item != null)
			{
				bool select = m_SelectedLabels.Contains(num);
				panelComp.SetLabelItem(index, item.label, select);
			}
		}
	}
}
