/*
 * Keeps unlock state for game modules and tells observers about it. LockObject observers register
 * in m_Observes and are fired by task ID or all together. IsUnLockForLockIndex reads an
 * OpenModuleTable entry and checks it according to its unlock type. On level-up, NoticLevelChange
 * queues a one-time level hint, then NoticUnLockChange("level", level) queues unlock hints and
 * fires observers, and NoticUnLock_TaskAndLevel checks stage unlocks and resets the mission lobby
 * if any hint was queued. Setting _LockState to false makes every module count as unlocked.
 */
using System;
using System.Collections.Generic;
using RALSAVO;

/// <summary>
/// 解锁中心
/// </summary>
public class NoticProxy : Singleton<NoticProxy>
{
	public Action upDateLockNotic;
	public NoticProxy()
	{
	}
	
	/// <summary>
	/// eEventType is ignored, so all observers share one list, and registering the same object
	/// twice adds it twice.
	/// </summary>
	public void Register(int eEventType, LockObject obj)
	{
		m_Observes.Add(obj);
	}
	
	public void UnRegister(int eEventType, LockObject obj)
	{
		m_Observes.Remove(obj);
	}
	
	private List<LockObject> m_Observes = new List<LockObject>();
	
	/// <summary>
	/// Set by GuidePlay.
	/// </summary>
	RALSAVO.PlayerActionDef _type;
	public bool _LockState = true;
	
	//任务完成解锁
	public void RespTriggerLockEvent(int taskID) 
	{
		// Loops over a copy, so an observer can unregister inside its callback without breaking
		// the loop.
		List<LockObject> all = new List<LockObject>(m_Observes.ToArray());
		foreach(LockObject lockObj in all) 
		{
			if(lockObj.taskID == taskID)
			{
				lockObj.TriggerLockEvent(taskID);
			}
		}
	}
	
	//通用解锁
	public void RespTriggerLockEvent() 
	{
		List<LockObject> all = new List<LockObject>(m_Observes.ToArray());
		foreach(LockObject lockObj in all) 
		{
		    lockObj.TriggerLockEvent();
		}
		if(upDateLockNotic != null)
		{
			upDateLockNotic();
		}
	}
	
	public void RegisterEvent()
	{
		Singleton<HintProxy>.instance.RegisterEvent();
		Singleton<LockGuiProxy>.instance.RegisterEvent();
		WeakAction.Add(SingletonMonoBehaviour<RoleManager>.instance.OnRoleLevelChange, NoticLevelChange);
	}
	
	~NoticProxy()
	{
		WeakAction.Remove(SingletonMonoBehaviour<RoleManager>.instance.OnRoleLevelChange, NoticLevelChange);
	}
	
	
	//当玩家等级提升
	public void NoticLevelChange()
	{
		GameUIStack vo = new GameUIStack();
		var hint = new LevelUpHint();
        hint.vo = vo;
        hint.m_eHintType = NoticType.ShowLevelPanel;
        hint.IsOnce = true;
        Singleton<HintProxy>.instance.Register(hint);
		// Passes the new level as the option for "level" entries.
		Singleton<NoticProxy>.instance.NoticUnLockChange("level",SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Level);
		if (Singleton<NoticProxy>.instance.NoticUnLock_TaskAndLevel(0,SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Level))
			Singleton<MissionProxy>.instance.ResetMissionLobby();
	}
	
	/// <summary>
	/// 判断模块是否解锁
	/// </summary>
	/// <param name="index"></param>
	/// <returns></returns>
	public bool IsUnLockForLockIndex(LockIndex index)
	{
		if(!Singleton<NoticProxy>.instance._LockState) {
			return true;
		}
		// The LockIndex value is the table key.
		UnLockListVo unlockVo = Singleton<OpenModuleTable>.instance.GetItem((uint)index);
		//如果配置不存在直接解锁
		if(unlockVo == null)
		{
			return true;
		}
		
		int option = (int)unlockVo.option;
		
		//解锁类型 任务解锁
		if(unlockVo.unlock == "task")
		{
			//已完成任务中存在option对应的任务id
			return Singleton<MissionProxy>.instance.CompleteTasks.ContainsKey(option) || option == 0;
		}
		else if(unlockVo.unlock == "guild")
		{
			return Singleton<GuildProxy>.instance.myGuildInfo != null;
		}
		else if(unlockVo.unlock == "xindong")
		{
			return SingletonMonoBehaviour<FriendManager>.instance.LoverInfoLevel >= option || option == 0;
		}
		else if(unlockVo.unlock == "level")
		{
			return SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Level >= option || option == 0;
		}
		else if (unlockVo.unlock == "task|level") {
			// "task|level" needs the task in option to be completed and the player's level to
			// reach needLevel of the stage after that task's stage. For example, task 105 done,
			// its stage 2, stage 3 needs level 10, and the player is level 12: the result is true.
			if(!Singleton<MissionProxy>.instance.CompleteTasks.ContainsKey(option))
            {
            	return false;
            }

            MissionReader.Level level = Singleton<MissionReader>.instance.GetLevel(option);
            if(level == null)
            {
            	return false;
            }

			StageInfoReader.TInfo stageInfo1 = Singleton<StageInfoReader>.instance.GetItem(level.stage + 1);
			if(stageInfo1 == null)
			{
				return false;
			}
			if(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Level >= stageInfo1.needLevel){
	            return true;
			}
		}
		// Reached for unknown unlock types and for "task|level" when the level is too low.
		return false;
	}
	//检测舞台解锁或者任务解锁(通用任务解锁特供)
		public bool NoticUnLock_TaskAndLevel(int taskId,int level = 0)
		{
			
			// Two modes. With a task ID, only the entry whose option is that task is checked, and
			// it unlocks when RoleLevel meets the next stage's needLevel. With a level, each entry
			// whose task is completed unlocks only when the level equals needLevel, so the hint
			// comes at the level-up that first reaches it. Returns true if any unlock hint was
			// queued.
			List<UnLockListVo> unlock = Singleton<OpenModuleTable>.instance.GetTypeDatas("task|level");
			if (unlock == null)
					return false;
			bool re = false;
			foreach(UnLockListVo info in unlock)
			{
				bool unLock = false;
				if (taskId != 0) 
				{
					if (info.option != taskId) {
						continue;
					}
					MissionReader.Level taskInfo = Singleton<MissionReader>.instance.GetLevel(taskId);
					if (taskInfo == null) {
						continue;
					}
					StageInfoReader.TInfo stage = Singleton<StageInfoReader>.instance.GetItem(taskInfo.stage+1);
					if (stage == null) {
						continue;
					}
					if (SingletonMonoBehaviour<RoleManager>.instance.RoleLevel >= stage.needLevel) {
						unLock = true;
					}
				} else if (level!=0) {
					if(!Singleton<MissionProxy>.instance.CompleteTasks.ContainsKey((int)info.option))
		            {
		            	continue;
		            }
		
		            MissionReader.Level taskInfo = Singleton<MissionReader>.instance.GetLevel((int)info.option);
		            if(taskInfo == null)
		            {
		            	continue;
		            }
		
					StageInfoReader.TInfo stage = Singleton<StageInfoReader>.instance.GetItem(taskInfo.stage+1);
					if (stage == null) {
						continue;
					}
					if (level == stage.needLevel) {
						unLock = true;
					}
				}
				// Runs for each entry that gets past the filters above, unlocked or not.
				Singleton<LevelGiftProxy>.instance.ShareAction((int)info.option);
				if (unLock) {
					GameUIStack vo = new GameUIStack();
					vo._TaskID = System.Convert.ToInt32(info.option);
					var hint = new UnLockHint();
			        hint.vo = vo;
			        hint.m_eHintType = NoticType.ShowUnLockPanel;
					hint.info = info;
			        Singleton<HintProxy>.instance.Register(hint);
					re = true;
				}
			}
			return re;
		}
	//通知解锁
	public void NoticUnLockChange(string unlock,int option,bool showBox = true)
	{
		List<UnLockListVo> unLockDatas = Singleton<OpenModuleTable>.instance.GetTypeDatas(unlock);
		if (unLockDatas == null) {
			return;
		}
		foreach(UnLockListVo unLock in unLockDatas)
		{
			// Entries with SeeGui 2 never produce a hint.
			if (unLock.SeeGui == 2) {
				continue;
			}
			bool isShow = false;
			if (option == unLock.option) {
				// Module 1 shows only when RoleManager.FreshType is 1.
				if (unLock.ModuleID == 1) {//名流需要特殊处理
					isShow = (SingletonMonoBehaviour<RoleManager>.instance.FreshType == 1)?true:false;
				} else {
					isShow = true;
				}
			}
			
			// With showBox false no hint is queued, but observers are still fired below.
			if (isShow && showBox) {
				GameUIStack vo = new GameUIStack();
				vo._TaskID = System.Convert.ToInt32(unLock.option);
				var hint = new UnLockHint();
		        hint.vo = vo;
		        hint.m_eHintType = NoticType.ShowUnLockPanel;
				hint.info = unLock;
		        Singleton<HintProxy>.instance.Register(hint);
			}
		}
		// Fires only observers whose taskID equals option, which may be a level number rather than
		// a task.
		Singleton<NoticProxy>.instance.RespTriggerLockEvent(option);
	}
	
	//试玩引导
	public void GuidePlay(RALSAVO.PlayerActionDef type, bool hideExit = false, Action cancleAciton=null)
	{
		// Starts one of three trial dialogs, picked by type, with its dialog ID depending on
		// hideExit. Confirming closes the dialog and creates the matching course; unless hideExit
		// is set, a skip panel is added whose callback destroys the course and moves to the next
		// hint. Cancelling closes the skip panel and the dialog, then calls cancleAciton. Any
		// other type returns without showing anything.
		Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
		int id = 0;
		_type = type;
		switch(type)
		{
			case RALSAVO.PlayerActionDef.E_RANDOM://舞台1
			{
				if (hideExit)
				{
					id = 2030;
				}
				else
				{
					id = 2035;	
				}
				SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(id, 
							() => 
							{
								SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(id);
								SingletonMonoBehaviour<CourseCreator>.instance.CreateCourse(PlayType.Taiko, true);
								
								if (!hideExit)
								{
									Singleton<MissionProxy>.instance.ShowSkipPanel(Singleton<StringTableReader>.instance.GetItem("Quit"), () =>
									{
								        SingletonMonoBehaviour<CourseCreator>.instance.DestroyCourse(PlayType.Taiko);
										Singleton<HintProxy>.instance.ShowNext(true);
									});
								}
							}, () =>
							{
								SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.MissionSkipPanel, false);
								SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(id);
								if (cancleAciton != null)
								{
									cancleAciton();
								}
							}, true, false);
				SingletonMonoBehaviour<DialogMananger>.instance.Play(id);
				break;
			}
			case RALSAVO.PlayerActionDef.E_PIPIA://舞台2
			{
				if (hideExit)
				{
					id = 2040;
				}
				else
				{
					id = 2045;	
				}
				SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(id, 
							() => 
							{
								SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(id);
								SingletonMonoBehaviour<CourseCreator>.instance.CreateCourse(PlayType.AuNew, true);
								if (!hideExit)
								{
									Singleton<MissionProxy>.instance.ShowSkipPanel(Singleton<StringTableReader>.instance.GetItem("Quit"), () =>
									{
								        SingletonMonoBehaviour<CourseCreator>.instance.DestroyCourse(PlayType.AuNew);
										SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.SuperiorGuidePanel, false);
										SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.SimpleDialogPanelName, false);
										Singleton<HintProxy>.instance.ShowNext(true);
									});
								}
							}, () =>
							{
								SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.MissionSkipPanel, false);
								SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(id);
								if (cancleAciton != null)
								{
									cancleAciton();
								}
							}, true, false);
				SingletonMonoBehaviour<DialogMananger>.instance.Play(id);
				break;
			}
			case RALSAVO.PlayerActionDef.E_BEAT:
			{
				if (hideExit)
				{
					id = 2041;
				}
				else
				{
					id = 2041;	
				}
				SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(id, 
							() => 
							{
								SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(id);
								SingletonMonoBehaviour<CourseCreator>.instance.CreateCourse(PlayType.OSUpiapia, true);
								if (!hideExit)
								{
									Singleton<MissionProxy>.instance.ShowSkipPanel(Singleton<StringTableReader>.instance.GetItem("Quit"), () =>
									{
								        SingletonMonoBehaviour<CourseCreator>.instance.DestroyCourse(PlayType.OSUpiapia);
										Singleton<HintProxy>.instance.ShowNext(true);
									});
								}
							}, () =>
							{
								SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.MissionSkipPanel, false);
								SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(id);
								if (cancleAciton != null)
								{
									cancleAciton();
								}
							}, true, false);
				SingletonMonoBehaviour<DialogMananger>.instance.Play(id);
				break;
			}
		default:
			return;
		}
	}
}
