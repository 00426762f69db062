/*
 * Keeps the quest, achievement and daily red points and the daily-active world-map menu in step
 * with mission, achievement and activity state, and opens other panels on request. RegisterEvent
 * hooks package-load, level-change, task-change, activity-state and activity-update events, then
 * computes the initial state. missionChange and missionChange2 add counts from checkMissionState
 * and checkActivityState and write the Quest red point. upDateActInfo recomputes RootDaily from
 * the type 1 and type 2 lists of EActivityActive activities. The opendata struct holds the tab and
 * id the DailyActivePanel should open with, set by ShowPanel or SetOpenDailyData. DailyGotoPanel
 * maps numeric codes to panel openings.
 */
using UnityEngine;
using System.Collections;

using System;
using System.Collections.Generic;

using RALSAVO;
using Pathfinding;

public class DailyActiveProxy : Singleton<DailyActiveProxy>
{
	/// <summary>
	/// RegisterEvent sets both fields to -1, which stands for no selection.
	/// </summary>
	public struct openDailyData
	{
		public int tabIndex;
		public int id;
	}

	/// <summary>
	/// Called by upDateActiveValue and upDateActive with a single RoleActInfo, and only while
	/// something is assigned.
	/// </summary>
	public Action<RoleActInfo> upDateActInfoHander;
	/// <summary>
	/// Invoked from upDateActInfo only while the DailyActivePanel is open.
	/// </summary>
	public Action upDateActInfoRootDaily;

	public ActivityAllInfo treasureActSubInfo;
	public openDailyData opendata;
	/// <summary>
	/// Set to true by SetOpenDailyData and not cleared anywhere in this class.
	/// </summary>
	public bool openSort = false;

	/// <summary>
	/// Every call adds another += subscription to the task, activity-state and activity-update
	/// events, so repeated calls make each handler run more than once per event.
	/// </summary>
	public void RegisterEvent()
	{
		WeakAction.Add<int>(SingletonMonoBehaviour<PreLoadManager>.instance.PackageLoadCompleteAction, UpdateResources);
		WeakAction.Add(SingletonMonoBehaviour<RoleManager>.instance.OnRoleLevelChange, NoticLevelChange);

		Singleton<MissionProxy>.instance.Action_TaskChange += missionChange;
		Singleton<ActivityProxy>.instance.ActivitystateChange += missionChange2;

		Singleton<ActProxy>.instance.activeUpdate += upDateActInfo;

		// Computes the initial red points before any event arrives.
		missionChange();

		opendata.id = -1;
		opendata.tabIndex = -1;

		ActivityAllInfokey info = new ActivityAllInfokey();
		info.bigtype = ActBigtype.EActivityActive;
		info.type = 1;
		List<ActivityAllInfo> list = Singleton<ActProxy>.instance.GetListActivityAllInfo(info);

		info.type = 2;
		List<ActivityAllInfo> list2 = Singleton<ActProxy>.instance.GetListActivityAllInfo(info);

		// If either list is null, RootDaily is left unchanged.
		if (list2 != null && list != null)
		{
			// A finished type-2 entry sets RootDaily even while Dailytask is locked, but a
			// finished type-1 entry needs the unlock. upDateActInfo applies the unlock to both
			// lists.
			if (getPoint(list2) || (getPoint(list) && Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.Dailytask)))
			{
				Singleton<RedpointProxy>.instance.SetPointInfo(PointStateType.RootDaily, 1);
			}
			else
			{
				Singleton<RedpointProxy>.instance.SetPointInfo(PointStateType.RootDaily, 0);
			}
		}

		// The daily-active menu exists only while Dailytask is unlocked. NoticLevelChange repeats
		// this check because a level change can unlock it.
		if (Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.Dailytask))
		{
			SingletonMonoBehaviour<WorldMapManager>.instance.AddMenu(WorldMapManager.MenuType.DailyActive);
		}
		else
		{
			SingletonMonoBehaviour<WorldMapManager>.instance.RemoveMenu(WorldMapManager.MenuType.DailyActive);
		}
	}

	void NoticLevelChange()
	{
		DailyActivePanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<DailyActivePanel>(UIPath.DailyActivePanel);
		if (panel != null)
		{
			panel.taskChangeHandler();
		}
		if (Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.Dailytask))
			SingletonMonoBehaviour<WorldMapManager>.instance.AddMenu(WorldMapManager.MenuType.DailyActive);
		else
			SingletonMonoBehaviour<WorldMapManager>.instance.RemoveMenu(WorldMapManager.MenuType.DailyActive);
	}

	/// <summary>
	/// Returns true at the first entry whose state is actState_finished; an empty list returns
	/// false.
	/// </summary>
	bool getPoint(List<ActivityAllInfo> info)
	{
		foreach (ActivityAllInfo data in info)
		{
			if (data.ActInfo.State == ActivityState.actState_finished)
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Ignores updates for any bigtype other than EActivityActive. Example: list2 holds one
	/// finished entry while Dailytask is locked, so RootDaily becomes 0.
	/// </summary>
	void upDateActInfo(ActivityAllInfokey k)
	{
		if (k.bigtype != ActBigtype.EActivityActive)
		{
			return;
		}

		List<ActivityAllInfo> list;
		List<ActivityAllInfo> list2;

		ActivityAllInfokey info = new ActivityAllInfokey();
		info.bigtype = ActBigtype.EActivityActive;
		info.type = 1;
		list = Singleton<ActProxy>.instance.GetListActivityAllInfo(info);

		info.type = 2;
		list2 = Singleton<ActProxy>.instance.GetListActivityAllInfo(info);

		if (list2 != null && list != null)
		{
			if (getPoint(list2) || getPoint(list))
			{
				if (Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.Dailytask))
				{
					Singleton<RedpointProxy>.instance.SetPointInfo(PointStateType.RootDaily, 1);
				}
				else
				{
					Singleton<RedpointProxy>.instance.SetPointInfo(PointStateType.RootDaily, 0);
				}
			}
			else
			{
				Singleton<RedpointProxy>.instance.SetPointInfo(PointStateType.RootDaily, 0);
			}
		}
		if (upDateActInfoRootDaily != null)
		{
			if (SingletonBehaviour<UIManager>.instance.GetPanelComp<DailyActivePanel>(UIPath.DailyActivePanel) != null)
			{
				upDateActInfoRootDaily();
			}
		}
	}

	/// <summary>
	/// A locked Dailytask forces tab 0. SetTypeIndex may then narrow the tab further: 1 stays 1 and
	/// 2 becomes 0, but while a guide is active the value written here is kept.
	/// </summary>
	public void ShowPanel(int _showIndex = 0)
	{
		bool isLock = !Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.Dailytask);
		if (isLock)
			_showIndex = 0;

		opendata.tabIndex = _showIndex;

		SetTypeIndex(_showIndex);

		// If the panel is already open, it re-checks the lock for the chosen tab at once. The
		// chain-task setup runs only after the asynchronous open completes.
		if (SingletonBehaviour<UIManager>.instance.GetPanelComp<DailyActivePanel>(UIPath.DailyActivePanel) != null)
		{
			checkDailyLock(opendata.tabIndex);
		}
		SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.DailyActivePanel, delegate(GameObject go) {
				Singleton<QuestChainProxy>.instance.SetChainTaskPanel();
			}
		);

		// Sends a task action for each external package already loaded. UpdateResources repeats
		// these actions when a package finishes loading.
		if (SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.UI))
		{
			Singleton<MissionProxy>.instance.sendTaskAction(PlayerActionDef.OPENUI, 5000);
		}

		if (SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.Song))
		{
			Singleton<MissionProxy>.instance.sendTaskAction(PlayerActionDef.USESONG, 5000);
		}

		if (SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.Avatar))
		{
			Singleton<MissionProxy>.instance.sendTaskAction(PlayerActionDef.REPLACEMAIN, 5000);
		}
	}

	/// <summary>
	/// Builds the reward list from the mission level's prices, casting each quantity to uint, and
	/// pairs it with the task's current state from MissionProxy.
	/// </summary>
	public TaskInfoVo getTaskInfoForId(int id)
	{
		TaskInfoVo temp = new TaskInfoVo();
		MissionReader.Level aLevel = Singleton<MissionReader>.instance.GetLevel(id);

		List<ItemBase> items = new List<ItemBase>();

		foreach(Award item in aLevel.prices)
		{
			ItemBase ibase = new ItemBase();
			ibase.nItemID = item.itemId;
			ibase.nQuantity = (uint)item.quantity;
			items.Add(ibase);
		}

		int state = Singleton<MissionProxy>.instance.GetMainTaskState(id);

		temp.itemlist = items;
		temp.State = state;

		return temp;
	}

	/// <summary>
	/// Leaves opendata.tabIndex untouched while any guide is active. Otherwise only tab 1 is kept
	/// and every other index becomes 0.
	/// </summary>
	void SetTypeIndex(int index)
	{
		if (Singleton<GuideProxy>.instance.curType != GuideType.TypeNull)
		{
			return;
		}

		if (index == 1)
		{
			opendata.tabIndex = index;
		}
		else
		{
			opendata.tabIndex = 0;
		}
	}

	/// <summary>
	/// Does nothing when the DailyActivePanel is not open.
	/// </summary>
	public void checkDailyLock(int index)
	{
		DailyActivePanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<DailyActivePanel>(UIPath.DailyActivePanel);
		if (panel != null)
		{
			panel.checkLock(index);
		}
	}

	public void UpdateLinkPanel()
	{
		DailyActivePanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<DailyActivePanel>(UIPath.DailyActivePanel);
		if (panel != null)
		{
			panel.UpdateLinkTask();
		}
	}

	/// <summary>
	/// For each successful actRoleActivate entry, shows the "finish_mission" text followed by the
	/// part of subActDesc before the first '|'. For example, "Win|x" shows "Win", and a description
	/// without '|' is shown whole.
	/// </summary>
	void NotiActiveSuccessInfo(List<ActSubInfo> info)
	{
		foreach (ActSubInfo subInfo in info)
		{
			if (subInfo.actType == ActivityType.actRoleActivate)
			{
				if (subInfo.actStatus == ActStatus.act_Status_Success)
				{
					Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("finish_mission") + subInfo.subActDesc.Split('|')[0]);
				}
			}
		}
	}

	/// <summary>
	/// Same as NotiActiveSuccessInfo, but for actRoleActive entries.
	/// </summary>
	void NotiActiveSuccessInfo2(List<ActSubInfo> info)
	{
		foreach (ActSubInfo subInfo in info)
		{
			if (subInfo.actType == ActivityType.actRoleActive)
			{
				if (subInfo.actStatus == ActStatus.act_Status_Success)
				{
					Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("finish_mission") + subInfo.subActDesc.Split('|')[0]);
				}
			}
		}
	}

	/// <summary>
	/// Replaces both fields of opendata at once.
	/// </summary>
	public void SetOpenDailyData(openDailyData data)
	{
		opendata = data;

		openSort = true;
	}

	/// <summary>
	/// The panel is looked up inside the load callback, after AddPanelAsync has loaded it, and only
	/// then receives the gift data.
	/// </summary>
	public void showConfirmPanel(ConfirmGift subinfo)
	{
		SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.DailyActiveConfirmPanel, delegate (GameObject go) {
			DailyActiveConfirmPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<DailyActiveConfirmPanel>(UIPath.DailyActiveConfirmPanel);
			panel.SetInfo(subinfo);
			}
		);
	}

	/// <summary>
	/// Red points are recomputed first. The handler then runs only if the dictionary contains
	/// actRoleActive; a missing key returns without calling it.
	/// </summary>
	void upDateActiveValue(Dictionary<RALSAVO.ActivityType, RALSAVO.RoleActInfo> info, bool isShow)
	{
		Singleton<DailyActiveProxy>.instance.missionChange();

		if (upDateActInfoHander != null)
		{
			if (info.ContainsKey(RALSAVO.ActivityType.actRoleActive) == false)
			{
				return;
			}

			RALSAVO.RoleActInfo dinfo = info[RALSAVO.ActivityType.actRoleActive];

			upDateActInfoHander(dinfo);
		}
	}

	/// <summary>
	/// Same as upDateActiveValue, but forwards the actRoleActivate entry.
	/// </summary>
	void upDateActive(Dictionary<RALSAVO.ActivityType, RALSAVO.RoleActInfo> info, bool isShow)
	{
		Singleton<DailyActiveProxy>.instance.missionChange();

		if (upDateActInfoHander != null)
		{
			if (info.ContainsKey(RALSAVO.ActivityType.actRoleActivate) == false)
			{
				return;
			}

			RALSAVO.RoleActInfo dinfo = info[RALSAVO.ActivityType.actRoleActivate];

			upDateActInfoHander(dinfo);
		}
	}

	void UpdateResources(int id)
	{
		if (SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.UI))
		{
			Singleton<MissionProxy>.instance.sendTaskAction(PlayerActionDef.OPENUI, 5000);
		}

		if (SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.Avatar))
		{
			Singleton<MissionProxy>.instance.sendTaskAction(PlayerActionDef.REPLACEMAIN, 5000);
		}

		if (SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.Song))
		{
			Singleton<MissionProxy>.instance.sendTaskAction(PlayerActionDef.USESONG, 5000);
		}
	}

	/// <summary>
	/// Starts the reward display coroutine with the received prize list.
	/// </summary>
	void recvprizeHandler(ACSRecvPrizeResp resp)
	{
		SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(
		Singleton<LuckyDrawMngProxy>.instance.ShowRewardView(
			resp.prizeList, 1f));
	}

	/// <summary>
	/// Quest total = main-task and unlocked achievement counts from checkMissionState, plus the
	/// daily point only while Dailytask is unlocked. Example: 2 claimable main tasks, 1 achievement
	/// and a finished activity with everything unlocked gives Quest = 4, QuestTask = 2,
	/// Achievements = 1 and RootDaily = 1.
	/// </summary>
	public void missionChange()
	{
		int sum = 0;

		int point = 0;

		int point2 = 0;
		sum += checkMissionState();

		point = checkActivityState(ActivityType.actRoleActivate);

		if (setDailyPoint(point + point2))
		{
			sum += point;
			sum += point2;
		}

		setTaskRedPoint(sum);
	}

	/// <summary>
	/// Same computation as missionChange, but it runs only for actRoleActivate or actRoleActive
	/// state changes.
	/// </summary>
	void missionChange2(ActivityType type)
	{
		if (type != ActivityType.actRoleActivate && type != ActivityType.actRoleActive)
		{
			return;
		}

		int sum = 0;

		int point = 0;

		int point2 = 0;

		sum += checkMissionState();

		point = checkActivityState(ActivityType.actRoleActivate);

		if (setDailyPoint(point + point2))
		{
			sum += point;
			sum += point2;
		}

		setTaskRedPoint(sum);
	}

	/// <summary>
	/// Counts main tasks in state ets_Recv that also have level data, and writes that count to
	/// QuestTask. Achievements in ets_Recv are counted too, but are added to the sum only while
	/// Achievementtask is unlocked. A null dictionary counts as zero.
	/// </summary>
	int checkMissionState()
	{
		int sum = 0;
		int point = 0;

		if (Singleton<MissionProxy>.instance.mainTaskDic != null)
		{
			foreach (KeyValuePair<int, TaskInfo> tempTask in Singleton<MissionProxy>.instance.mainTaskDic)
			{
				if (tempTask.Value.state == (int)EnTaskState.ets_Recv)
				{
					if (Singleton<MissionReader>.instance.GetLevel(tempTask.Key) != null)
					{
						point += 1;
					}
				}
			}
		}
		Singleton<RedpointProxy>.instance.SetPointInfo(PointStateType.QuestTask, point);
		sum += point;

		int point2 = 0;
		if (Singleton<MissionProxy>.instance.achieveDic != null)
		{
			foreach (KeyValuePair<int, TaskInfo> tempTask in Singleton<MissionProxy>.instance.achieveDic)
			{
				if (tempTask.Value.state == (int)EnTaskState.ets_Recv)
				{
					point2 += 1;
				}
			}
		}

		if (setAchievePoint(point2))
		{
			sum += point2;
		}

		return sum;
	}

	/// <summary>
	/// Returns 1 when Dailytask is unlocked and either activity list has a finished entry. It
	/// returns 0 when either list is null or Dailytask is locked.
	/// </summary>
	int checkActivityState(ActivityType type)
	{
		int point = 0;

		ActivityAllInfokey actInfo = new ActivityAllInfokey();
		actInfo.bigtype = ActBigtype.EActivityActive;

		actInfo.type = 1;
		List<ActivityAllInfo> list = Singleton<ActProxy>.instance.GetListActivityAllInfo(actInfo);
		actInfo.type = 2;
		List<ActivityAllInfo> list2 = Singleton<ActProxy>.instance.GetListActivityAllInfo(actInfo);

		if (list2 != null && list != null)
		{
			if (Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.Dailytask))
			{
				if (getPoint(list2) || getPoint(list))
				{
					point = 1;
				}
				else
				{
					point = 0;
				}
			}
		}

		return point;
	}

	void setTaskRedPoint(int num)
	{
		Singleton<RedpointProxy>.instance.SetPointInfo(PointStateType.Quest, num);
	}

	/// <summary>
	/// When Dailytask is locked, writes 0 and returns false so callers leave the daily count out of
	/// the Quest total.
	/// </summary>
	bool setDailyPoint(int num)
	{
		if (!Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.Dailytask))
		{
			Singleton<RedpointProxy>.instance.SetPointInfo(PointStateType.RootDaily, 0);
			return false;
		}

		Singleton<RedpointProxy>.instance.SetPointInfo(PointStateType.RootDaily, num);

		return true;
	}

	/// <summary>
	/// Same gate for achievements: when locked, writes 0 and returns false so callers leave the
	/// count out.
	/// </summary>
	bool setAchievePoint(int num)
	{
		if (!Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.Achievementtask))
		{
			Singleton<RedpointProxy>.instance.SetPointInfo(PointStateType.Achievements, 0);
			return false;
		}

		Singleton<RedpointProxy>.instance.SetPointInfo(PointStateType.Achievements, num);

		return true;
	}

	/// <summary>
	/// The last ModuleID matching the type supplies the unlocking task id. An id of 0 means no
	/// matching module or no required task and counts as unlocked. Example: option 105 is locked
	/// until CompleteTasks contains 105. If _LockState is false, every module counts as unlocked.
	/// </summary>
	public bool isLock(LockIndex type)
	{
		bool isLock;
		int ID = 0;
		foreach (UnLockListVo data in Singleton<OpenModuleTable>.instance.datas)
		{
			if ((int)type == data.ModuleID)
			{
				ID = (int)data.option;
			}
		}

		if (Singleton<MissionProxy>.instance.CompleteTasks.ContainsKey(ID) || ID == 0)
		{
			isLock = false;
		}
		else
		{
			isLock = true;
		}

		if (!Singleton<NoticProxy>.instance._LockState)
		{
			isLock = false;
		}

		return isLock;
	}

	/// <summary>
	/// Codes 0–21 open game panels, 100s payment and purchase panels, 200s activity panels and 300s
	/// other activity panels; 1000 and 1001 start room fixups. Unlisted codes, and modules still
	/// locked, do nothing.
	/// </summary>
	public void DailyGotoPanel(int type, string tip)
	{
		switch (type)
		{
		case 0:
			break;
		case 1:
			Singleton<StoreLobbyProxy>.instance.SelectStore(StoreType.Normal);
			break;
		case 2:
			if (Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.FuliStore))
			{
				Singleton<StoreLobbyProxy>.instance.SelectStore(StoreType.Welfare);
			}
			break;
		case 3:
			if (Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.ShengWangStore))
			{
				Singleton<StoreLobbyProxy>.instance.SelectStore(StoreType.Prest);
			}
			break;
		case 4:
			Singleton<StoreLobbyProxy>.instance.SelectStore(StoreType.Total);
			break;
		case 5:
			if (Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.Offeringdance))
			{
				Singleton<StoreLobbyProxy>.instance.SelectStore(StoreType.Guild);
			}
			break;
		case 6:
			if (Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.BlackStore))
			{
				Singleton<StoreLobbyProxy>.instance.SelectStore(StoreType.Black);

			}

			break;
		case 7:
			Singleton<ItemProxy>.instance.PendingShowBagPanel();
			break;
		case 8:
			Singleton<EventManager>.instance.showMyInfo();
			break;
		case 9:
			SingletonMonoBehaviour<AmusementCenterManager>.instance.OpenGameCenter();
			break;
		case 10:
			if (Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.Offeringdance))
			{
				SingletonMonoBehaviour<AmusementCenterManager>.instance.OpenThanDance();
			}
			break;
		case 11:
			if (Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.Thearena))
			{
				SingletonMonoBehaviour<AmusementCenterManager>.instance.OpenArena();
			}
			break;
		case 12:
			if (Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.Thetouring))
			{
				SingletonMonoBehaviour<AmusementCenterManager>.instance.OpenTour();
			}
			break;
		case 13:
			Singleton<MissionProxy>.instance.ShowMissionLobbyPanel();
			break;
		case 14:
			SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.FriendPanel);
			break;
		case 15:
			ShowPanel();
			break;
		case 16:
			FateProxy.ShowFatePanel();
			break;
		case 17:
			Singleton<EventManager>.instance.DispatchEvent (Singleton<EventManager>.instance.showGuild);
			break;
		case 18:
			// Without guild membership info, the guild panel is shown instead of the donate panel.
			if (Singleton<GuildProxy>.instance.m_MemberInfo == null)
			{
				Singleton<EventManager>.instance.DispatchEvent (Singleton<EventManager>.instance.showGuild);
			}
			else 
			{
				Singleton<GuildProxy>.instance.PendingShowDonatePanel();
			}

			break;
		case 19:
			// Both branches open the role-info panel on the lover tab. Only when lover info exists
			// is the lover-task request also started.
			if (SingletonMonoBehaviour<FriendManager>.instance.lover == null || SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo == null) 
			{ 
				SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.MyRoleInfoPanel, delegate (GameObject obj) {
					MyRoleInfoPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MyRoleInfoPanel>(UIPath.MyRoleInfoPanel);
					panel.SelectLover();
				}
				);
			}
			else
			{ 
				SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.MyRoleInfoPanel, delegate (GameObject obj) {
					MyRoleInfoPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MyRoleInfoPanel>(UIPath.MyRoleInfoPanel);
					panel.SelectLover();
					SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(
					Singleton<LoverTaskPanelProxy>.instance.GetLoverTaskReq (0));
				}
				);
			}
			break;
		case 20:
			SingletonMonoBehaviour<FriendManager>.instance.OpenWeddingHall();
			break;
		case 21:
			RankProxy.ShowRankPanel ();
			break;
		case 100:
			Singleton<VipPayProxy>.instance.ShowPayPanel(true);
			break;
		case 101:
			Singleton<VipPayProxy>.instance.ShowFirstPayPanel();
			break;
		case 102:
			Singleton<VipPayProxy>.instance.ShowVipPanel();

			break;
		case 103:
			SingletonMonoBehaviour<PhysicalBuyProxy>.instance.ShowPanel(AssetType.Energy);
			break;
		case 104:
			SingletonMonoBehaviour<PhysicalBuyProxy>.instance.ShowPanel(AssetType.Metal);
			break;
		case 105:

			break;
		case 106:

			break;
		case 107:

			break;
		case 108:

			break;
		case 109:

			break;
		case 200:
			Singleton<ActProxy>.instance.ShowActivityPanel(new ActivityAllInfokey(ActBigtype.None, 0));
			break;
		case 201:
			Singleton<ActProxy>.instance.ShowActivityPanel(new ActivityAllInfokey(ActBigtype.EActivity, (int)ActivityTypeBase.YuekaActivity));
			break;
		case 202:
			Singleton<ActProxy>.instance.ShowActivityPanel(new ActivityAllInfokey(ActBigtype.EActivity, (int)ActivityTypeBase.ExchangeShop));
			break;
		case 203:
			Singleton<ActProxy>.instance.ShowActivityPanel(new ActivityAllInfokey(ActBigtype.EActivity, (int)ActivityTypeBase.FirstPay));

			break;
		case 204:
			Singleton<ActProxy>.instance.ShowActivityPanel(new ActivityAllInfokey(ActBigtype.EActivity, (int)ActivityTypeBase.VipRechargeGift));
			break;
		case 205:
			Singleton<ActProxy>.instance.ShowActivityPanel(new ActivityAllInfokey(ActBigtype.EActivity, (int)ActivityTypeBase.CumulativeLoad));
			break;
		case 206:
			Singleton<ActProxy>.instance.ShowActivityPanel(new ActivityAllInfokey(ActBigtype.EActivityRechangeAct, (int)ActivityTypeBase.DoubleEleven));
			break;
		case 207:

			break;
		case 208:

			break;
		case 209:

			break;
		case 300:
			Singleton<ActRechangeProxy>.instance.ShowActivityPanel(new ActivityAllInfokey(ActBigtype.None, 0));
			break;
		case 301:
			Singleton<ActiveHappy7DayProxy>.instance.ShowPanel();
			break;
		case 302:
			Singleton<SignInProxy>.instance.ShowSignInPanel();
			break;
		case 303:
			Singleton<LuckyDrawMngProxy>.instance.ShowPanel();
			break;
		case 304:
			Singleton<DailyActiveProxy>.instance.ShowPanel(1);

			break;
		case 305:

			break;
		case 306:

			break;
		case 307:

			break;
		case 308:

			break;
		case 309:

			break;
		case 1000:
			// The tip must split into exactly six '|'-separated fields, for example "a|b|c|d|e|f";
			// any other count returns without starting anything.
			string[] rinfos = tip.Split('|');
			if (rinfos.Length != 6)
				return;
			SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(
			SingletonMonoBehaviour<WaitingRoomManager>.instance.StartFixUpNet(rinfos));
			break;
		case 1001:
			// The tip is parsed as an integer room type. Convert.ToInt32 throws for non-numeric
			// text, and that happens inside the coroutine.
			SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(
				FixupRoomReq(tip));
			break;
		case 2000:
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Sends a fixup request with the player's own role id and the given room type, then waits
	/// inside the coroutine for the response.
	/// </summary>
	System.Collections.IEnumerator FixupRoomReq(string tip)
	{
		WaitForResp<COSFixupRoomReq, COSFixupRoomResp> net = new
			WaitForResp<COSFixupRoomReq, COSFixupRoomResp>( 
				new COSFixupRoomReq() {
					nRoleID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID,
					roomType = (RoomType)(System.Convert.ToInt32(tip))
				} );
		yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine (net);
		if (!net.error.HasValue && net.resp.nErrorCode == 0)
		{
		}
	}
}
