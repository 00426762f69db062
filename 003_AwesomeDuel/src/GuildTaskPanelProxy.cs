/*
 * Keeps the client's guild task state and drives the guild task panel from it, both for server
 * replies and for the player's actions on the panel. RegisterEvent wires panel events and server
 * pushes to private handlers. The coroutines each send one request through WaitForResp and wait
 * for its reply. GetTaskInfo loads the task list, GuildReceiveTask, Guildcomplete and GuildGiveUp
 * then change one task's state through UpdateData, and pushed replies replace tasks in
 * MusicThemeInfoList. Most paths end by refreshing the open GuildTaskPanel, if there is one, and
 * calling DailyActiveProxy.UpdateLinkPanel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

public class GuildTaskPanelProxy : Singleton<GuildTaskPanelProxy>
{
	/// <summary>
	/// Set by GuildTaskGoto to the task being acted on, and by every task-list load to the last
	/// task in the list whose nState is non-zero; ClearTask resets it to null.
	/// </summary>
	public RALSAVO.GuildMemberTask MuGuildTaskInfo;
	public List<RALSAVO.GuildThemeMusic> MusicThemeInfo = new List<RALSAVO.GuildThemeMusic>();
	/// <summary>
	/// Replaced whole by each task-list reply. A count of exactly 3 is read as "already loaded" by
	/// GetTaskInfo and CompleteTaskNoti, and ClearTask empties it so the next GetTaskInfo fetches
	/// again.
	/// </summary>
	public List<RALSAVO.GuildMemberTask> MusicThemeInfoList = new List<RALSAVO.GuildMemberTask>();
	/// <summary>
	/// Overwritten by GetTodayGuildTaskCount with the server's figure, and raised by one locally by
	/// CompleteTaskNoti for each task pushed with state 2.
	/// </summary>
	public int nCurCount;
	public int nTotalCount;

	/// <summary>
	/// Uses +=, so each call adds another subscription and the handlers then run once per call
	/// made.
	/// </summary>
	public void RegisterEvent()
	{
		GuildTaskPanel.Action_GuildTaskGoto += this.GuildTaskGoto;
		GuildTaskPanel.Action_GuildRefresh += this.GuildRefresh;
		// When no NetworkManager exists yet, only the panel events get wired, and refresh,
		// completion and invite pushes are not received.
		if (SingletonBehaviour<NetworkManager>.instance != null)
		{
			SingletonBehaviour<NetworkManager>.instance.Register(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSG_ID_RLS_REFRESH_GUILD_TASK_RESP), this.RefreshGuildTask);
			SingletonBehaviour<NetworkManager>.instance.Register(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSG_ID_RLS_COMPLETE_TASK_NOTI), this.CompleteTaskNoti);
			SingletonBehaviour<NetworkManager>.instance.Register(Convert.ToUInt16(RALSAVO.MSGID_CONTROLSERVER.MSG_ID_COS_INVITE_ASK_HELP_NOTI), this.TaskInviteNoti);
		}
	}

	/// <summary>
	/// Runs as a coroutine. With a loaded list it only opens the panel; otherwise it fetches the
	/// theme music, then the task list, then starts the daily count fetch. IsShow false loads data
	/// without opening the panel.
	/// </summary>
	public IEnumerator GetTaskInfo (bool IsShow = true)
	{
		// Cached path: no request is sent, and the panel callback reads the proxy's list at the
		// moment the panel finishes loading.
		if (this.MusicThemeInfoList.Count == 3)
		{
			if (IsShow)
			{
				SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GuildTaskPanel, delegate(GameObject go)
				{
					GuildTaskPanel com = SingletonBehaviour<UIManager>.instance.GetPanelComp<GuildTaskPanel>(UIPath.GuildTaskPanel, false);
					com.Updatedata(Singleton<GuildTaskPanelProxy>.instance.MusicThemeInfoList);
				});
			}
		}
		else
		{
			WaitForResp<RALSAVO.RLSGetGuildThemeMusicReq, RALSAVO.RLSGetGuildThemeMusicResp> net = new WaitForResp<RALSAVO.RLSGetGuildThemeMusicReq, RALSAVO.RLSGetGuildThemeMusicResp>(new RALSAVO.RLSGetGuildThemeMusicReq {
				nRoleID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID
			});
			yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine (net);

			var _e = (net).error;
			if (!_e.HasValue)
			{
				if (net.resp.nErrorCode == 0)
				{
					// The task list is only requested after the theme music reply succeeds, so a
					// failed first request leaves both lists as they were.
					this.MusicThemeInfo = net.resp.stThemeMusic;

					WaitForResp<RALSAVO.RLSGetGuildTaskReq, RALSAVO.RLSGetGuildTaskResp> net1 = new WaitForResp<RALSAVO.RLSGetGuildTaskReq, RALSAVO.RLSGetGuildTaskResp>(new RALSAVO.RLSGetGuildTaskReq {
						nRoleID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID
					});
					yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine (net1);

					var _e1 = (net1).error;
					if (!_e1.HasValue)
					{
						if (net1.resp.nErrorCode == 0)
						{
							this.MusicThemeInfoList = net1.resp.arrTaskInfo;
							// Later entries overwrite earlier ones, so with tasks in states 0, 1,
							// 2 MuGuildTaskInfo ends on the third.
							foreach (RALSAVO.GuildMemberTask taskInfo in net1.resp.arrTaskInfo)
							{
								if (taskInfo.nState != 0)
								{
									MuGuildTaskInfo = taskInfo;
								}
							}
							if (IsShow)
							{
								SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GuildTaskPanel, delegate(GameObject go)
								{
									GuildTaskPanel com = SingletonBehaviour<UIManager>.instance.GetPanelComp<GuildTaskPanel>(UIPath.GuildTaskPanel, false);
									// Passes the reply's array, which here is the same list just
									// stored in MusicThemeInfoList.
									com.Updatedata(net1.resp.arrTaskInfo);
								});
							}
						}
					}
					// Started without waiting, so nCurCount and nTotalCount may still hold old
					// values when the panel opens.
					SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine (GetTodayGuildTaskCount ());
					// Yielding a number only makes the coroutine wait a frame before it goes on.
					yield return 1;
				}
			}
			else
			{
				yield return 0;
			}
		}
		// Reached on every path, including failed replies, so the linked panel is refreshed even
		// when nothing changed.
		Singleton<DailyActiveProxy>.instance.UpdateLinkPanel ();
	}

	/// <summary>
	/// Clears the cached data and destroys the panel; since the list count drops to 0, the next
	/// GetTaskInfo goes back to the server.
	/// </summary>
	public void ClearTask()
	{
		MuGuildTaskInfo = null;
		MusicThemeInfo.Clear();
		MusicThemeInfoList.Clear();
		SingletonBehaviour<UIManager>.instance.DestroyPanel (UIPath.GuildTaskPanel, false);
	}
	private void GuildTaskGoto(RALSAVO.GuildMemberTask INFO)
	{
		MuGuildTaskInfo = INFO;
		// Types 1 and 2 open the donate panel with nStdValue minus nTaskArgv, e.g. 10 and 4 give
		// 6, plus the task's description from GuildTaskTable. Type 3 opens the invite view, and
		// type 5 opens a horn panel. Other types only update MuGuildTaskInfo.
		if (INFO.nTaskType == 1 || INFO.nTaskType == 2)
		{
			//捐献按键
			Singleton<GuildProxy>.instance.PendingShowDonatePanel(INFO.nStdValue - INFO.nTaskArgv, INFO.nTaskSubType, INFO.nTaskType,
			                                                    Singleton<GuildTaskTable>.instance.GetItem(Convert.ToUInt32(INFO.nTaskID)).Desc);
		}
		else if (INFO.nTaskType == 3)
		{
			// Without the song package the player is told to download it and the invite view is
			// not opened.
			if (!SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.Song))
			{
				Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("downsong"));
				return;
			}
			//一起唱歌
			Singleton<InviteFriendsProxy>.instance.ShowInvGuildView();
		}
		else if (INFO.nTaskType == 5)
		{
			ChatHornData hornData = new ChatHornData();
			// The title wraps the current guild's name in 【 】 brackets.
			hornData.title = "【" + Singleton<GuildProxy>.instance.myGuildInfo.guildName + "】";   // 公会喇叭留进度
			hornData.message = Singleton<StringTableReader>.instance.GetItem("GuildTaskSpeak");
			hornData.selectItemId = 208;
			hornData.source = SpeakerSourceType.GuildTaskSpeaker;
			SingletonBehaviour<UIManager>.instance.AddPanelAsync<ChatHornData>(UIPath.ChatHornPanel, new UIData<ChatHornData>(hornData));
		}
	}

	/// <summary>
	/// Builds the reward list from the task's Prize column in GuildTaskTable. Entries are split on
	/// '|', and each entry is split on '-' into an item id and a quantity. For example
	/// "101-2|205-1" gives (101, 2) and (205, 1). An entry without a '-' or with non-numeric text
	/// makes Convert throw.
	/// </summary>
	public List<ItemBase> GetGiftItemList(int id)
	{
		List<ItemBase> itemList = new List<ItemBase>();
		string temp = Singleton<GuildTaskTable>.instance.GetItem((uint)id).Prize;
		string[] listitem = temp.Split('|');

		foreach (string item in listitem)
		{
			string[] Pindex = item.Split('-');
			RALSAVO.ItemBase i = new RALSAVO.ItemBase();
			i.nItemID = Convert.ToInt32(Pindex[0]);
			i.nQuantity = Convert.ToUInt32(Pindex[1]);
			itemList.Add(i);
		}
		return itemList;
	}

	/// <summary>
	/// Accepts a task on the server and, on success, marks it state 1 locally without reloading the
	/// list.
	/// </summary>
	public IEnumerator GuildReceiveTask(int id)
	{
		WaitForResp<RALSAVO.RLSReceiveGuildTaskReq, RALSAVO.RLSReceiveGuildTaskResp> net = new WaitForResp<RALSAVO.RLSReceiveGuildTaskReq, RALSAVO.RLSReceiveGuildTaskResp>(new RALSAVO.RLSReceiveGuildTaskReq {
				nTaskID = id
			});
		yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine (net);

		var _e = (net).error;
		if (!_e.HasValue)
		{
			if (net.resp.nErrorCode == 0)
			{
				UpdateData(id, 1);
			}
		}
	}

	private void ReceiveGuildTask(object _resp)
	{
	}
	/// <summary>
	/// Claims a task's reward. On success it shows the rewards read from the table and marks the
	/// task state 3, then reloads the whole task list.
	/// </summary>
	public IEnumerator GuildReceiveGift(int id)
	{
		WaitForResp<RALSAVO.RLSGuildTaskGetPrizeReq, RALSAVO.RLSGuildTaskGetPrizeResp> net = new WaitForResp<RALSAVO.RLSGuildTaskGetPrizeReq, RALSAVO.RLSGuildTaskGetPrizeResp>(new RALSAVO.RLSGuildTaskGetPrizeReq {
				nTaskID = id
			});
		yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine (net);

		var _e = (net).error;
		if (!_e.HasValue)
		{
			if (net.resp.nErrorCode == 0)
			{
				// The rewards shown come from GetGiftItemList, built from the local table and not
				// from the reply.
				SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardView(GetGiftItemList(id)));
				UpdateData(id, 3);
			}

			// The reload runs whenever the claim reply arrived without a network error, even if
			// its error code was non-zero.
			WaitForResp<RLSGetGuildTaskReq, RLSGetGuildTaskResp> net1 = new WaitForResp<RALSAVO.RLSGetGuildTaskReq, RALSAVO.RLSGetGuildTaskResp>(new RALSAVO.RLSGetGuildTaskReq {
					nRoleID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID
				});
			yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine (net1);

			var _e1 = (net1).error;
			if (!_e1.HasValue)
			{
				if (net1.resp.nErrorCode == 0)
				{
					this.MusicThemeInfoList = net1.resp.arrTaskInfo;

					foreach (RALSAVO.GuildMemberTask taskInfo in net1.resp.arrTaskInfo)
					{
						if (taskInfo.nState != 0)
						{
							MuGuildTaskInfo = taskInfo;
						}
					}

					// Only updates the panel if it is open; the stored list is updated either way.
					GuildTaskPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<GuildTaskPanel>(UIPath.GuildTaskPanel, false);
					if (panel != null)
					{
						panel.Updatedata(net1.resp.arrTaskInfo);
					}
				}
			}
		}

		Singleton<DailyActiveProxy>.instance.UpdateLinkPanel ();
	}

	private void GuildTaskGetPrize(object _resp)
	{
		RALSAVO.RLSGuildTaskGetPrizeResp resp = (RALSAVO.RLSGuildTaskGetPrizeResp)_resp;
		if (resp.nErrorCode == 0)
		{
			SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardView(resp.arrPrizeList));
		}
	}

	/// <summary>
	/// Drops a task. On success it sets state 0 and, through the extra flag, resets nTaskArgv to 0.
	/// </summary>
	public IEnumerator GuildGiveUp(int id)
	{
		WaitForResp<RALSAVO.RLSDropGuildTaskReq, RALSAVO.RLSDropGuildTaskResp> net = new WaitForResp<RALSAVO.RLSDropGuildTaskReq, RALSAVO.RLSDropGuildTaskResp> (new RALSAVO.RLSDropGuildTaskReq {
				nTaskID = id
			});
		yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine (net);

		var _e = (net).error;
		if (!_e.HasValue)
		{
			if (net.resp.nErrorCode == 0)
			{
				UpdateData(id, 0, true);
			}
		}
	}

	private void DropGuildTask(object _resp)
	{
	}

	public IEnumerator Guildcomplete(int id)
	{
		// Like the other requests, a reply without a network error and with error code 0 marks
		// the task state as 2.
		WaitForResp<RALSAVO.RLSForceCompleteGuildTaskReq, RALSAVO.RLSForceCompleteGuildTaskResp> net = new WaitForResp<RALSAVO.RLSForceCompleteGuildTaskReq, RALSAVO.RLSForceCompleteGuildTaskResp>(new RALSAVO.RLSForceCompleteGuildTaskReq {
				nTaskID = id
			});
		yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine (net);

		var _e = (net).error;
		if (!_e.HasValue)
		{
			if (net.resp.nErrorCode == 0)
			{
				UpdateData (id, 2);
			}
		}
	}

	//修改UI数据
	private void UpdateData(int id, int state, bool state1 = false)
	{
		// Changes only the first task with a matching id. With no match the list stays unchanged,
		// but the panel and linked panel are still told about the id and state.
		for (int i=0; i<this.MusicThemeInfoList.Count; i++)
		{
			if (id == this.MusicThemeInfoList[i].nTaskID)
			{
				this.MusicThemeInfoList[i].nState = state;
				if (state1)
				{
					this.MusicThemeInfoList[i].nTaskArgv = 0;
				}
				break;
			}
		}
		

		// GetPanelComp is called with false and can return null when the panel is not open, hence
		// the check.
		GuildTaskPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<GuildTaskPanel>(UIPath.GuildTaskPanel, false);
		if (panel != null)
		{
			panel.Updatedata(id, state);
		}
		Singleton<DailyActiveProxy>.instance.UpdateLinkPanel ();
	}

	private void ForceCompleteGuildTask(object _resp)
	{
	}

	/// <summary>
	/// Returns the first task with non-zero nState, while the loading loops keep the last such task
	/// in MuGuildTaskInfo; the two differ when more than one task is active.
	/// </summary>
	public RALSAVO.GuildMemberTask GetGuildMemberTask()
	{
		foreach (GuildMemberTask i in MusicThemeInfoList)
			if (i.nState != 0)
				return i;
		return null;
	}

	//MSG_ID_RLS_REFRESH_GUILD_TASK_REQ	RLSRefreshGuildTaskReq
	private void GuildRefresh()
	{
		// Sends without waiting; the reply arrives through the MSG_ID_RLS_REFRESH_GUILD_TASK_RESP
		// handler RefreshGuildTask, which RegisterEvent must have registered.
		RLSRefreshGuildTaskReq req = new RLSRefreshGuildTaskReq();
		req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID;
		SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req);
	}

	public void Req_GuildTask()
	{
		// Loads or confirms the task data without opening the panel.
		SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine (Singleton<GuildTaskPanelProxy>.instance.GetTaskInfo (false));
	}

	/// <summary>
	/// Handles the pushed refresh reply the same way as a task-list load, replacing the list and
	/// picking MuGuildTaskInfo, but without fetching the daily count.
	/// </summary>
	private void RefreshGuildTask(object _resp)
	{
		RALSAVO.RLSRefreshGuildTaskResp resp = (RALSAVO.RLSRefreshGuildTaskResp)_resp;
		if (resp.nErrorCode == 0)
		{
			MusicThemeInfoList = resp.arrTaskInfo;
			foreach (RALSAVO.GuildMemberTask taskInfo in resp.arrTaskInfo)
			{
				if (taskInfo.nState != 0)
				{
					MuGuildTaskInfo = taskInfo;
				}
			}

			GuildTaskPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<GuildTaskPanel>(UIPath.GuildTaskPanel, false);
			if (panel != null)
			{
				panel.Updatedata(resp.arrTaskInfo);
			}
		}
		// Runs whether or not the error code was 0.
		Singleton<DailyActiveProxy>.instance.UpdateLinkPanel ();
	}

	/// <summary>
	/// Shows an invite-for-help dialog and sends the player's answer back to the inviter through
	/// COSHelpAnswerReq.
	/// </summary>
	private void TaskInviteNoti(object _Noti)
	{
		RALSAVO.COSHelpAskNoti resp = (RALSAVO.COSHelpAskNoti)_Noti;
		// When notices are blocked, the invite is dropped and no answer is sent.
		if (!Singleton<HintProxy>.instance.CanShowNotice) return;
		// A non-zero music id needs the song package; without it a download prompt is shown and no
		// answer is sent.
		if (resp.nMusicID != 0)
		{
			if (!SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.Song))
			{
				Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("downsong"));
				return;
			}
		}
		// For a GuildNoteChat source no branch below sets it, so the dialog text stays empty.
		string Message = string.Empty;
		if ((SpeakerSourceType)resp.source == SpeakerSourceType.SongSpeaker)
		{
			//公会歌曲任务
			string SongName = Singleton<MusicInfoManager>.instance.GetSongInfo(resp.nMusicID).songName;
			Message = resp.stInvitorInfo.szRoleName + string.Format(Singleton<StringTableReader>.instance.GetItem("GuildTaskPanelProxy_1"), SongName);
		}
		else if ((SpeakerSourceType)resp.source != SpeakerSourceType.GuildNoteChat)
		{
			string mSongName = string.Empty;
			string songType = string.Empty;
			if (Singleton<MusicInfoManager>.instance.GetSongInfo (resp.nMusicID) != null) {
				mSongName = Singleton<MusicInfoManager>.instance.GetSongInfo (resp.nMusicID).songName; 
				// The song's playType indexes WaitingRoomManager.allPlayMode to get the string key
				// for the mode name.
				songType = Singleton<StringTableReader>.instance.GetItem (SingletonMonoBehaviour<WaitingRoomManager>.instance.allPlayMode [(int)Singleton<MusicInfoManager>.instance.GetSongInfo (resp.nMusicID).playType]);
			}
			// For both remaining sources, the text shows mode and song name when the song is
			// known, and a fixed string otherwise.
			if ((SpeakerSourceType)resp.source == SpeakerSourceType.GuildHelpChat)
			{
				//公会帮帮忙
				if (Singleton<MusicInfoManager>.instance.GetSongInfo (resp.nMusicID) != null) {
					Message = resp.stInvitorInfo.szRoleName + string.Format(Singleton<StringTableReader>.instance.GetItem("GuildTaskHelp_1"), songType, mSongName);
				} else {
					Message = resp.stInvitorInfo.szRoleName + Singleton<StringTableReader>.instance.GetItem("GuildTaskHelp_5");
				}
			}
			else
			{
				//推送邀请码
				if (Singleton<MusicInfoManager>.instance.GetSongInfo (resp.nMusicID) == null) {
					Message = resp.stInvitorInfo.szRoleName + Singleton<StringTableReader>.instance.GetItem("GuildTaskHelp_3");
				} else {
					Message = resp.stInvitorInfo.szRoleName + string.Format(Singleton<StringTableReader>.instance.GetItem("GuildTaskHelp_2"), songType, mSongName);
				}
			}
		}
		Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("GuildTaskHelp"), Message, UIPath.MessageBox, (result) =>
		{
			// Cancel shows a buttonless follow-up box and sends Reject to the inviter.
			if (result == MessageBoxManager.Result.Cancel)
			{
				// 请对方继续等待系统邀请您
				Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("GuildTaskHelp"),
				                                                     Singleton<StringTableReader>.instance.GetItem("GuildTaskHelp_4"), 
				                                                     UIPath.MessageBox, null, MessageBoxManager.Style.NoneBtn, 5, false);

				COSHelpAnswerReq msg = new COSHelpAnswerReq();
				msg.answer = Answer.Reject;
				msg.nInvitor = resp.stInvitorInfo.nRoleID;
				msg.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
				msg.source = resp.source;
				SingletonBehaviour<NetworkManager>.instance.sendOneMsg(msg);
			}
			else
			{
				// Any result other than Cancel is sent as OK.
				COSHelpAnswerReq msg = new COSHelpAnswerReq();
				msg.source = resp.source;
				msg.answer = RALSAVO.Answer.OK;
				msg.nInvitor = resp.stInvitorInfo.nRoleID;
				msg.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
				SingletonBehaviour<NetworkManager>.instance.sendOneMsg(msg);
			}
		}, MessageBoxManager.Style.CancleAndOK, 5, false, 
		                                                     Singleton<StringTableReader>.instance.GetItem("agree"),
		                                                     Singleton<StringTableReader>.instance.GetItem("reject"));
	}

	private void FixupResultNoti(object _Noti)
	{
	}

	public string[] GetMusicDesc(int MusicId)
	{
		return new string[10];
	}

	//一个协议，任务通知
	private void CompleteTaskNoti(object _Noti)
	{
		// Server push for one task's progress. State 2 raises nCurCount, and the pushed task
		// always becomes MuGuildTaskInfo.
		RALSAVO.RLSCompleteTaskNoti Noti = (RALSAVO.RLSCompleteTaskNoti)_Noti;
		if (Noti.stTaskInfo.nState == 2) {
			nCurCount++;
		}
		MuGuildTaskInfo = Noti.stTaskInfo;

		// With no loaded list the push stops here, so neither the panel nor the linked panel is
		// refreshed.
		if (this.MusicThemeInfoList.Count != 3) return;
		for (int i=0; i<this.MusicThemeInfoList.Count; i++)
		{
			if (Noti.stTaskInfo.nTaskID == this.MusicThemeInfoList[i].nTaskID)
			{
				// Replaces the stored object with the pushed one, not just its state.
				this.MusicThemeInfoList[i] = Noti.stTaskInfo;
				break;
			}
		}

		GuildTaskPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<GuildTaskPanel>(UIPath.GuildTaskPanel, false);
		if (panel != null)
		{
			panel.Updatedata(Noti.stTaskInfo);
		}

		Singleton<DailyActiveProxy>.instance.UpdateLinkPanel ();
	}

	//初始化View------------没有用到
	public void InitView()
	{

	}

	/// <summary>
	/// Fetches today's current and total task counts; a failed reply leaves both fields unchanged.
	/// </summary>
	IEnumerator GetTodayGuildTaskCount()
	{

		WaitForResp<RALSAVO.RLSGetTodayGuildTaskCountReq, RALSAVO.RLSGetTodayGuildTaskCountResp> net
		= new WaitForResp<RALSAVO.RLSGetTodayGuildTaskCountReq, RALSAVO.RLSGetTodayGuildTaskCountResp>(new RALSAVO.RLSGetTodayGuildTaskCountReq
		{
			nRoleID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID
		});

		yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine (net);

		var _e = (net).error;
		if (!_e.HasValue)
		{
			if (net.resp.nErrorCode == 0)
			{
				nCurCount = net.resp.nCurCount;
				nTotalCount = net.resp.nTotalCount;
			}
		}
	}
}
