/*
 * Keeps the client-side state for browsing, searching, joining and creating guilds, and routes UI
 * panel events and relation-server replies through it. The constructor subscribes handlers to
 * static events on the create, join and lobby panels and registers network reply handlers. The
 * lobby and join panels share one cache of guild rows keyed by list index, a set of visible row
 * indices, the total guild count and an optional single search result. Opening either panel clears
 * that state and rebinds the two refresh events to that panel's methods before requesting the
 * count and the first rows. Replies then fill the cache and refresh whichever panel is bound.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using alvatro;
using ProtoBuf;
using RALSAVO;

public class JoinGuildProxy : Singleton<JoinGuildProxy>
{	
	/// <summary>
	/// Holds the selected list index; it starts at int.MaxValue and is reset to -1 when a panel
	/// opens, and SelectedGuild stores only indices in [0, m_GuildCount).
	/// </summary>
	private int m_nSelectedGuildIndex =  int.MaxValue;							
	
	/// <summary>
	/// Invoked with a row total; the panel-opening methods assign it outright, so only the most
	/// recently opened panel's count handler is called.
	/// </summary>
	public event Action<int>		Action_RefreshGuildListCount;	
	/// <summary>
	/// Invoked with a row index to redraw; like the count event, it is replaced on each panel open.
	/// </summary>
	public event Action<int>		Action_RefreshGuildListItem;	

	/// <summary>
	/// Cache of guild rows keyed by their position in the server's list, filled from fromIndex plus
	/// offset in Resp_GetGuildInfoList.
	/// </summary>
	private Dictionary<int, GuildInfo> m_GuildInfos = new Dictionary<int,GuildInfo>();
	
	/// <summary>
	/// Row indices the panel currently shows, kept so list replies redraw only rows on screen.
	/// </summary>
	private List<int> m_ShowingGuilds = new List<int>();

	/// <summary>
	/// Set when an index-range list request is sent and cleared by any list reply, so scrolling
	/// starts at most one range fetch at a time.
	/// </summary>
	private bool m_bReqGuildList = false;
	
	/// <summary>
	/// Total from the last successful count reply; it bounds ShowGuildItem and SelectedGuild, so
	/// both ignore every index until that reply arrives.
	/// </summary>
	private int  m_GuildCount = 0;
	
	private string m_SearchInput;
	
    #region 初始化
	public JoinGuildProxy()
	{		
		RegisterEvent();
	}
	
	/// <summary>
	/// Reply handlers are registered only if NetworkManager.instance exists when the singleton is
	/// built; otherwise no guild reply reaches this class.
	/// </summary>
	private void RegisterEvent()
	{
		CreateGuildPanel.Action_Exit += ExitCreateGuildPanel;
		CreateGuildPanel.Action_Conform += Req_CreateGuild;
		CreateGuildPanel.Action_InputNameChanged +=  InputNameChanged;
		CreateGuildPanel.Action_InputDeclarationChanged += InputDelarationChanged;
		
		JoinGuildPanel.Action_Exit += ExitJoinGuildPanel;

		JoinGuildPanel.Action_Search += Req_SearchGuild;
		
		JoinGuildPanel.Action_BegingInputSearch += BegingInputSearch;
		JoinGuildPanel.Action_Create += CreateGuild;
		JoinGuildPanel.Action_JoinSelectGuild += JoinSelectGuild;
		JoinGuildPanel.Action_AutoJoin += AutoJoinGuild;
		JoinGuildPanel.Action_ConnectLeader += ConnectLeader;
		
		JoinGuildPanel.Action_ShowGuildItem += ShowGuildItem;
		JoinGuildPanel.Action_SelectGuild += SelectedGuild;
		JoinGuildPanel.Action_DragGuildListFinished +=  DragGuildListFinished;
		
		GuildLobbyPanel.Action_Exit += ExitGuildLobbyPanel;
		GuildLobbyPanel.Action_MyGuild += EnterMyGuild;
		GuildLobbyPanel.Action_Search += Req_SearchGuild;
		GuildLobbyPanel.Action_ShowGuildItem += ShowGuildItem;

		GuildLobbyPanel.Action_BegingInputSearch += BeginInputLobbySearch;
		
		if (NetworkManager.instance != null)
		{

			NetworkManager.instance.Register(
				Convert.ToUInt16(MSGID_RELATIONSERVER.MSGID_RLS_CREATEGUILD_RSP), Resp_CreateGuild);
		
			NetworkManager.instance.Register(
				Convert.ToUInt16(MSGID_RELATIONSERVER.MSGID_RLS_GETGUILDCOUNT_RSP), Resp_GetGuildCount);		

			NetworkManager.instance.Register(
				Convert.ToUInt16(MSGID_RELATIONSERVER.MSGID_RLS_GETGUILDINFOLIST_RSP), Resp_GetGuildInfoList);
			
			NetworkManager.instance.Register(
				Convert.ToUInt16(MSGID_RELATIONSERVER.MSGID_RLS_FINDGUILD_RSP), Resp_SearchGuild);		

			NetworkManager.instance.Register(
				Convert.ToUInt16(MSGID_RELATIONSERVER.MSGID_RLS_JOINGUILD_RSP), Resp_JoinGuild);
		}
	}
	#endregion
	
	#region 公会大厅

	public void PendingShowGuildLobbyPanel()
	{
		// State is reset inside the load callback, so it runs only once the panel exists, and the
		// refresh events are bound before the requests so the replies reach this panel.
		UIManager.instance.AddPanelAsync(UIPath.GuildLobbyPanel, delegate(GameObject go) {
			
			GuildLobbyPanel panel = UIManager.instance.GetPanelComp<GuildLobbyPanel>(UIPath.GuildLobbyPanel, false);
			
			m_nSelectedGuildIndex = -1;
			m_SearchGuild = null;
			m_GuildInfos.Clear();
			m_ShowingGuilds.Clear();			
			m_GuildCount = 0;

			panel.SetGuildSize(m_GuildCount);	
		
			Action_RefreshGuildListItem = RefreshGuildLobbyItem;
			Action_RefreshGuildListCount =  RefreshGuildLobbyCount;
			
			Req_GetGuildCount();	
			// Fetches rows 0 to 10 to fill the first screen; later ranges come from ShowGuildItem
			// as rows scroll into view.
			Req_GetGuildInfoList(0, 10);
		
		});
	}

	private void ExitGuildLobbyPanel()
	{
		UIManager.instance.DestroyPanel(UIPath.GuildLobbyPanel);	
	}

	private void EnterMyGuild()
	{
		// The lobby is closed before the guild panel loads, and GuildProxy is asked to fill it.
		this.ExitGuildLobbyPanel();
		UIManager.instance.AddPanelAsync(UIPath.GuildPanel, null);
		Singleton<GuildProxy>.instance.PendingShowGuildPanel();
	}

	private void BeginInputLobbySearch(Vector3 pos)
	{
		// Opens the number board seeded with the current search text, and SearchGuildLobbyChanged
		// receives each edit.
		Singleton<NumberBoardProxy>.instance.BeginNumber(5, m_SearchInput, pos, new Vector3(30f, 30f, 0f), SearchGuildLobbyChanged);
	}

	private void SearchGuildLobbyChanged(string id)
	{	
		// Edits are dropped if the lobby panel is gone, so m_SearchInput keeps its last value.
		GuildLobbyPanel glp = UIManager.instance.GetPanelComp<GuildLobbyPanel>(UIPath.GuildLobbyPanel, false);
		if(glp == null)
		{
			return;	
		}	
		m_SearchInput = id;		
		glp.SetSearchID(id);
	}

	private void RefreshGuildLobbyItem(int index)
	{

		GuildLobbyPanel glp = UIManager.instance.GetPanelComp<GuildLobbyPanel>(UIPath.GuildLobbyPanel, false);
		if(glp == null)
		{
			return;	
		}	
		
		// A held search result replaces the list and is always drawn at row 0 with rank "1",
		// whatever index was asked for.
		if((m_SearchGuild != null))
		{		
			 string strSize = m_SearchGuild.memberNum.ToString() + "/" +  m_SearchGuild.memContain.ToString();
			 glp.SetGuildItem(0, m_SearchGuild.guildID.ToString(), m_SearchGuild.guildName, m_SearchGuild.guildLevel.ToString(), strSize, m_SearchGuild.masterName, 1.ToString());
		}
		else
		{
			// Uncached rows are drawn blank so a recycled row shows no stale guild until its data
			// arrives.
			if(!m_GuildInfos.ContainsKey(index))
			{
				glp.SetGuildItem(index, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				return;
			}
			GuildInfo info = m_GuildInfos[index];
			string strSize2 = info.memberNum.ToString() + "/" +  info.memContain.ToString();
			// Lobby ranks are one-based; the row at index 4 is shown as rank 5.
			glp.SetGuildItem(index, info.guildID.ToString(), info.guildName, info.guildLevel.ToString(), strSize2, info.masterName, (index+1).ToString());
		}
		
	}

	private void RefreshGuildLobbyCount(int count)
	{
		GuildLobbyPanel panel = UIManager.instance.GetPanelComp<GuildLobbyPanel>(UIPath.GuildLobbyPanel, false);
		if(panel != null)
		{
			// While a search result is held the list shrinks to one row, whatever count is passed.
			if(m_SearchGuild != null)
			{
				panel.SetGuildSize(1);
			}else
			{
				panel.SetGuildSize(count);
			}
		}
	}	

	private void ShowGuildItem(int iIndex, int iDeShowIndex)
	{
		// Indices outside [0, m_GuildCount) are ignored, which includes every call made before the
		// count reply.
		if(iIndex < 0 || iIndex >= m_GuildCount)
		{
			return;	
		}
		
		
		// iDeShowIndex names the row that scrolled away; a negative or out-of-range value removes
		// nothing.
		if(iDeShowIndex >= 0 && iDeShowIndex < m_GuildCount)
		{
			m_ShowingGuilds.Remove(iDeShowIndex);	
		}
		if(!m_ShowingGuilds.Contains(iIndex))
		{
			m_ShowingGuilds.Add(iIndex);	
		}
		
		if(Action_RefreshGuildListItem != null)
		{
			Action_RefreshGuildListItem(iIndex);	
		}	
		

		
		// A missing row starts a fetch of the next range; at index 20 it asks for 20 to 30, unless
		// a range request is already waiting.
		if(!m_GuildInfos.ContainsKey(iIndex) && !m_bReqGuildList)
		{
			Req_GetGuildInfoList((uint)iIndex, (uint)(iIndex + 10));
		}
	}
	#endregion

	#region 公会加入
	private void BegingInputSearch(Vector3 pos)
	{
		// Same number-board flow as the lobby, but edits go to the join panel through
		// SearchGuildChanged.
		Singleton<NumberBoardProxy>.instance.BeginNumber(5, m_SearchInput, pos, new Vector3(30f, 30f, 0f), SearchGuildChanged);
	}
	
	private void SearchGuildChanged(string id)
	{	
		JoinGuildPanel jgp = UIManager.instance.GetPanelComp<JoinGuildPanel>(UIPath.JoinGuildPanel, false);
		if(jgp == null)
		{
			return;	
		}	
		m_SearchInput = id;		
		jgp.SetSearchID(id);
	}
	
	private void SelectedGuild(int index)
	{
		// Rejects indices outside the known count, so m_nSelectedGuildIndex keeps its previous
		// value.
		if(index < 0 || index >= m_GuildCount)
		{
			return;	
		}
		
		m_nSelectedGuildIndex = index;
		if((m_SearchGuild != null))
		{		
			SetSelectedGuildInfo(m_SearchGuild);			
		}
		else
		{
			if(!m_GuildInfos.ContainsKey(m_nSelectedGuildIndex))
			{
				// Asks for just this one row; the reply calls SetSelectedGuildInfo because its
				// index then matches the selection.
				Req_GetGuildInfoList((uint)index, (uint)index);
			}
			else
			{
				SetSelectedGuildInfo(m_GuildInfos[m_nSelectedGuildIndex]);
			}
		}
	}

	private void SetSelectedGuildInfo(GuildInfo kInfo)
	{
		if(kInfo == null)
		{
			return;	
		}
		
		JoinGuildPanel jgp = UIManager.instance.GetPanelComp<JoinGuildPanel>(UIPath.JoinGuildPanel, false);
		if(jgp == null)
		{
			return;	
		}		
		
		// Fills the declaration and description tags; lastGuildName is shown when it is not empty,
		// otherwise a string-table text.
		jgp.SetDeclTag(kInfo.declaration);
		
		if(kInfo.lastGuildName != string.Empty)
		{
			jgp.SetDescTag(kInfo.lastGuildName);
		}
		else
		{
			jgp.SetDescTag(Singleton<StringTableReader>.instance.GetItem("JoinGuildProxy_1"));

		}
	}
	
	private void DragGuildListFinished()
	{
		// Dragging the list drops a held search result and restores the full count through the
		// bound count handler.
		if(m_SearchGuild != null)
		{
			m_SearchGuild = null;
			if(Action_RefreshGuildListCount != null)
			{
				Action_RefreshGuildListCount(m_GuildCount);	
			}

		}
	}
	
	
	private void RefreshGuildItem(int index)
	{
		JoinGuildPanel panel = UIManager.instance.GetPanelComp<JoinGuildPanel>(UIPath.JoinGuildPanel, false);
		if(panel == null)
		{
			return;	
		}
		
		if(m_SearchGuild != null)
		{		
			string strSize = m_SearchGuild.memberNum.ToString() + "/" +  m_SearchGuild.memContain.ToString();
			// The join panel shows the server-sent rank for a search result in the second column.
			panel.SetGuildItem(0, m_SearchRank.ToString(),  m_SearchGuild.guildID.ToString(), m_SearchGuild.guildName, m_SearchGuild.guildLevel.ToString(), strSize, m_SearchGuild.masterName);
		}
		else
		{
			if(!m_GuildInfos.ContainsKey(index))
			{			
				panel.SetGuildItem(index, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				return;
			}
			GuildInfo info = m_GuildInfos[index];
			string strSize2 = info.memberNum.ToString() + "/" +  info.memContain.ToString();
			// Unlike the lobby, list rows here show the zero-based index as their rank, so index 4
			// is shown as 4.
			panel.SetGuildItem(index, index.ToString(), info.guildID.ToString(), info.guildName, info.guildLevel.ToString(), strSize2, info.masterName);
		}
		
	}

	public void PendingShowJoinGuildPanel()
	{
		UIManager.instance.AddPanelAsync(UIPath.JoinGuildPanel, delegate(GameObject go) {

			// Resetting the search result and selection before the requests keeps the previous
			// panel's search from hiding the new list.
			m_SearchGuild = null;

			m_nSelectedGuildIndex = -1;
			
			m_GuildInfos.Clear();
			m_ShowingGuilds.Clear();
			
			m_GuildCount = 0;
		
			JoinGuildPanel panel = UIManager.instance.GetPanelComp<JoinGuildPanel>(UIPath.JoinGuildPanel, false);
			// Tags are blanked because no guild is selected until the user picks a row.
			panel.SetDescTag(string.Empty);
			panel.SetDeclTag(string.Empty);
			panel.SetGuildSize(m_GuildCount);
			
			Action_RefreshGuildListItem = RefreshGuildItem;
			Action_RefreshGuildListCount= this.RefrshGuildCount;
			
			Req_GetGuildCount();	
			Req_GetGuildInfoList(0, 10);
		
		});
	}

	private void RefrshGuildCount(int count)
	{
		JoinGuildPanel panel = UIManager.instance.GetPanelComp<JoinGuildPanel>(UIPath.JoinGuildPanel, false);
		if(panel != null)
		{
			if(m_SearchGuild != null)
			{
				panel.SetGuildSize(1);
			}else
			{
				panel.SetGuildSize(count);
			}
		}
	}

	
	private void ExitJoinGuildPanel()
	{
		UIManager.instance.DestroyPanel(UIPath.JoinGuildPanel);	
	}
	
	#region 搜索公会相关
	
	private void Req_SearchGuild(string strSearch)
	{			
		uint id;
		// Only text that Convert.ToUInt32 accepts is sent as a guild ID; any other text clears the
		// search and redraws the full list.
		if(isNumberic(strSearch, out id))
		{
			RLSFindGuildReq req = new RLSFindGuildReq();		
			req.guildID = id;
			req.findType = FindType.FT_COMMNAME;		
			NetworkManager.instance.sendOneMsg(req);
		}
		else
		{
			if(m_SearchGuild != null)
			{
				m_SearchGuild = null;
			}
			
			if(Action_RefreshGuildListCount != null)
			{
				Action_RefreshGuildListCount(m_GuildCount);
			}
			
			// Both panels' count methods are also called directly; each does nothing if its panel
			// is not loaded.
			this.RefreshGuildLobbyCount(m_GuildCount);
			this.RefrshGuildCount(m_GuildCount);
		}
		
		Debug.LogWarning("Req_SearchGuild id: " + strSearch);
	}
	
	/// <summary>
	/// Returns true with the parsed value, or false with 0 when conversion throws; "42" gives 42,
	/// while "abc" (format error) and "-1" (overflow) give false.
	/// </summary>
	private bool isNumberic(string message, out uint result)
	{
		result = 0;
		try{
			result = Convert.ToUInt32(message);
			
			return true;
		}catch{
			return false;	
		}
	}

	/// <summary>
	/// When set, this result takes the place of the whole list in drawing, selection, join and
	/// chat.
	/// </summary>
	private GuildInfo m_SearchGuild = null;
	/// <summary>
	/// Rank from the search reply, shown only in the join panel's row.
	/// </summary>
	private int m_SearchRank = 0;
	private void Resp_SearchGuild(object resp_)
	{
		RLSFindGuildResp resp = (RLSFindGuildResp)resp_;
		if(resp.nErrorCode == (int)ECommErrorCode.ECE_Success)
		{
			Debug.LogWarning("Resp_SeachJoinGuild Success!!!");
			// A success reply with no guild shows a string-table message and leaves any earlier
			// search result in place.
			if(resp.guildInfo != null)
			{

				m_SearchGuild = resp.guildInfo;//refresh item use these value
				m_SearchRank = (int)( resp.rank);
				
                // The count of 1 goes to whichever panel's count handler was bound last.
                Action_RefreshGuildListCount(1);
			}else
			{
				Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("JoinGuildProxy_2"));
			}
		}
		else
		{
			Debug.LogWarning("Resp_CreateGuild error: " + resp.nErrorCode);
		}
	}
	#endregion


	private void CreateGuild()
	{	
		
		// The cost text is set once the panel has loaded; the name and declaration tags are
		// updated by the input handlers.
		UIManager.instance.AddPanelAsync(UIPath.CreateGuildPanel, delegate (GameObject go) {
		
			CreateGuildPanel panel = UIManager.instance.GetPanelComp<CreateGuildPanel>(UIPath.CreateGuildPanel, false);

			panel.SetMoney(200.ToString());			
		
		});
	}

	public void joinGuild(uint guildID)
	{
		long roleID = RoleManager.instance.RoleId;
		// Public entry that joins by a given ID for the current role, using the same request as
		// the join button.
		Req_JoinGuild(roleID, JoinType.JT_IDSPEC, guildID);
	}

	private void JoinSelectGuild()
	{
		GuildInfo info = null;
		if(m_SearchGuild != null)
		{
			info = m_SearchGuild;
		}
		else
		{
			// With no search result only cached rows can be joined; after a panel opens the
			// selection is -1, which is never a key, so the prompt is shown.
			if(!m_GuildInfos.ContainsKey(m_nSelectedGuildIndex))
			{
				Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("JoinGuildProxy_4"));
				return;
			}
			info = m_GuildInfos[m_nSelectedGuildIndex];
		}
		if(info == null)
		{
			return;	
		}	
		
		long roleID = RoleManager.instance.RoleId;
		Req_JoinGuild(roleID, JoinType.JT_IDSPEC, info.guildID);
		
	}
	
	private void AutoJoinGuild()
	{
		// Auto-join is offered only once at least one row is cached, and it sends guild ID 0 with
		// the automatic join type.
		if(m_GuildInfos.Count > 0)
		{
			long roleID = RoleManager.instance.RoleId;	
			Req_JoinGuild(roleID, JoinType.JT_AUTOMATIC, 0);
		}else
		{
			Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("JoinGuildProxy_3"));
		}
	}
	
	private void ConnectLeader()
	{
		// A held search result is used first. Otherwise only the cached list is used, and an
		// uncached selection takes the no-selection prompt path.
		if(m_SearchGuild != null)
		{
			FriendManager.instance.OpenPrivateChat(m_SearchGuild.creatorID);
			return;
		}
		if(!m_GuildInfos.ContainsKey(m_nSelectedGuildIndex))
		{
			Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("JoinGuildProxy_4"));
			return;
		}
		
		// The guild's creatorID is the player the private chat opens with.
		long leaderID = m_GuildInfos[m_nSelectedGuildIndex].creatorID;
				
		FriendManager.instance.OpenPrivateChat(leaderID);
	}
	

	
	#region 协议相关
	private void Req_GetGuildInfoList(uint fromIndex, uint toIndex)
	{		
		// Flag is set before sending so ShowGuildItem holds off further range fetches until a
		// reply comes back.
		m_bReqGuildList = true;
		RLSGetGuildInfoListReq req = new RLSGetGuildInfoListReq();
		
		long roleID = RoleManager.instance.RoleId;
		
		req.roleID = roleID;
		req.fromIndex = fromIndex;
		req.toIndex = toIndex;		
		
		NetworkManager.instance.sendOneMsg(req);
	}
	/// <summary>
	/// Looks up one guild by ID rather than by list position; the ID is cast to int and the range
	/// flag is not set.
	/// </summary>
	public void requstGetGuildInfoList_ByID(long guildId)
	{
		RLSGetGuildInfoListReq req = new RLSGetGuildInfoListReq();
		req.nGuildID = (int)guildId;
		req.byType = GetGuildInfoType.GIT_ByGuildId;
		NetworkManager.instance.sendOneMsg (req);
	}
	/// <summary>
	/// When set, by-ID replies go to this callback instead of the index cache.
	/// </summary>
	public Action<GuildInfo> GetguildInfoHandler;
	private void Resp_GetGuildInfoList(object resp_)
	{
		// Cleared before the error check, so a failed reply also unblocks range fetches.
		m_bReqGuildList = false;
		RLSGetGuildInfoListResp resp = (RLSGetGuildInfoListResp)resp_;
		if(resp.nErrorCode == (int)ECommErrorCode.ECE_Success)
		{
			DebugerLog.Log("Resp_GetGuildInfoList Success!!!");
			
			// Only the first entry of a by-ID reply is passed on; without a handler the reply goes
			// through the index-based path below.
			if(GetguildInfoHandler != null && resp.byType == GetGuildInfoType.GIT_ByGuildId)
			{
				GetguildInfoHandler(resp.guildInfoList[0]);
				
				return;
			}
			
			// Rows are stored at fromIndex plus their offset; a reply from index 10 with three
			// guilds fills keys 10, 11 and 12, replacing existing entries.
			int nIndex = (int)resp.fromIndex;
			for(int cn = 0; cn < resp.guildInfoList.Count; cn++)
			{
				GuildInfo info = resp.guildInfoList[cn];
				
				//普通
				m_GuildInfos[nIndex + cn] = info;
				
				//当前选中项信息
				if(m_nSelectedGuildIndex == (nIndex + cn))
				{						
					// The selected row updates the detail tags, while other visible rows are
					// redrawn through the bound item handler.
					SetSelectedGuildInfo(info);		
				}
				else
				{
					//当前显示 刷新item信息
					if(m_ShowingGuilds.Contains(nIndex + cn))
					{
						if(Action_RefreshGuildListItem != null)
						{
							Action_RefreshGuildListItem(nIndex + cn);	
						}	
					}
				}	
			}	
		}
		else
		{
			DebugerLog.Log("Resp_GetGuildInfoList error: " + resp.nErrorCode);
		}
	}
	
	private void Req_GetGuildCount()
	{
		RLSGetGuildCountReq req = new RLSGetGuildCountReq();
		
		long roleID = RoleManager.instance.RoleId;
		
		req.roleID = roleID;
		
		NetworkManager.instance.sendOneMsg(req);
	}
	
	private void Resp_GetGuildCount(object resp_)
	{
		RLSGetGuildCountResp resp = (RLSGetGuildCountResp)resp_;
		
		if(resp.nErrorCode == (int)ECommErrorCode.ECE_Success)
		{
			DebugerLog.Log("Resp_GetGuildCount Success!!!, count = " + resp.guildCount);
			
			// The stored count becomes the bound for scroll and selection indices; a failed reply
			// leaves the old count unchanged.
			m_GuildCount = (int)resp.guildCount;
			if(Action_RefreshGuildListCount != null)
			{
				Action_RefreshGuildListCount((int)resp.guildCount);
			}
		}
		else
		{
			DebugerLog.Log("Resp_GetGuildCount error: " + resp.nErrorCode);
		}
	}
	
	private void Req_CreateGuild(string name, string declation)
	{		
		// Both fields must be non-empty, and the name must have at least two characters, so "A" is
		// rejected with a message and nothing is sent.
		if(name == string.Empty || declation == string.Empty)
		{
			Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("JoinGuildProxy_5"));
			return;
		}
		if(name.Length < 2)
		{
			Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("JoinGuildProxy_6"));
			return;	
		}
		RLSCreateGuildReq req = new RLSCreateGuildReq();
		
		req.guildName = name;
		req.decalaration = declation;
		
		NetworkManager.instance.sendOneMsg(req);
	}
	
	private void Resp_CreateGuild(object resp_)
	{
		RLSCreateGuildResp resp = (RLSCreateGuildResp)resp_;
		
		if(resp.nErrorCode == (int)ECommErrorCode.ECE_Success)
		{
			DebugerLog.Log("Resp_CreateGuild Success!!!");
			// On success the create and join panels both close and GuildProxy reloads the role's
			// guild data; on error nothing changes beyond the log.
			UIManager.instance.DestroyPanel(UIPath.CreateGuildPanel);
			UIManager.instance.DestroyPanel(UIPath.JoinGuildPanel);
			
			CoroutineProvider.instance.StartCoroutine(Singleton<GuildProxy>.instance.Req_GetRoleGuildInfo(RoleManager.instance.RoleId, true));
		}
		else
		{
			DebugerLog.Log("Resp_CreateGuild error: " + resp.nErrorCode);
		}
	}
	
	public void Req_JoinGuild(long roleID, JoinType joinType, uint guildId)
	{
		RLSJoinGuildReq req = new RLSJoinGuildReq();
		
		req.roleID = roleID;
		req.joinType = joinType;
		req.guildID = guildId;		
		NetworkManager.instance.sendOneMsg(req);
	}
	
	
	private void Resp_JoinGuild(object resp_)
	{
		
		RLSJoinGuildResp resp = (RLSJoinGuildResp)resp_;
		if(resp.nErrorCode == (int)ECommErrorCode.ECE_Success)
		{
			DebugerLog.Log("Resp_JoinGuild Success!!!");
			
			// An automatic join closes the join panel and reloads guild and guild task data; a
			// join by ID only shows a string-table message and keeps the panel open.
			if(resp.joinType == JoinType.JT_AUTOMATIC)
			{
				UIManager.instance.DestroyPanel(UIPath.JoinGuildPanel);
				
				CoroutineProvider.instance.StartCoroutine(Singleton<GuildProxy>.instance.Req_GetRoleGuildInfo(RoleManager.instance.RoleId, true));
				CoroutineProvider.instance.StartCoroutine(Singleton<GuildTaskPanelProxy>.instance.GetTaskInfo(false));
			}else
			{
				Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("JoinGuildProxy_7"));
			}
		}
	}
	#endregion
	#endregion
	#region 请求创建公会相关
	private void InputNameChanged(string strName)
	{
		// Formats a string-table template with the current name length, so "Abc" passes 3.
		string str = string.Format(Singleton<StringTableReader>.instance.GetItem("JoinGuildProxy_8"), strName.Length);
		CreateGuildPanel panel = UIManager.instance.GetPanelComp<CreateGuildPanel>(UIPath.CreateGuildPanel, false);

		panel.SetNameTag(str);
	}
	
	private void InputDelarationChanged(string strDel)
	{		
		// Same as the name counter, using the declaration's length and its own template.
		string str = string.Format(Singleton<StringTableReader>.instance.GetItem("JoinGuildProxy_9"), strDel.Length);
		CreateGuildPanel panel = UIManager.instance.GetPanelComp<CreateGuildPanel>(UIPath.CreateGuildPanel, false);

		panel.SetDeclTag(str);
	}
	
	
	private void ExitCreateGuildPanel()
	{
		// Closes only the create panel, leaving the join panel beneath it unchanged.
		UIManager.instance.DestroyPanel(UIPath.CreateGuildPanel);	
	}
	#endregion
	
	#region 请求道具的相关
	private void Req_GetItemList()
	{
		
	}
	
	private void Resp_GetItemList(object resp_)
	{
		
	}
	
	public void PendingShowBagPanel()
	{
		// Loads the bag panel; its load callback does nothing.
		UIManager.instance.AddPanelAsync(UIPath.BagPanel, delegate(GameObject go) {
			
		
		});
		
	}
	#endregion
}
