/*
 * Drives a paged ranking activity panel, with pages of four rows. RegisterEvent hooks the panel's
 * search and gift events and registers this page with ActOpenProxy, but only when ActProxy returns
 * activity data for the key. Opening the page, GoPage and GoMyPage each start GetGuildActInfoReq
 * for the current page's rank range. The response sets the page count, the player's own page and
 * the player's rank (myNumbre), and fills the panel. SearchGuildChanged only changes m_pageIndex;
 * a later GoPage call fetches that page, and Action_SeeGift uses the rank stored by the last
 * response.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;

public class MoneyRankActProxy : Singleton<MoneyRankActProxy>
{
	/// <summary>
	/// One-based page number; SearchGuildChanged keeps it between 1 and m_MaxIndex.
	/// </summary>
	public int m_pageIndex = 1;
	/// <summary>
	/// Used as the page length in the rank-range formula.
	/// </summary>
	public int m_startIndex = 4;
	/// <summary>
	/// Page count worked out from the last response; it stays 1 until a response arrives.
	/// </summary>
	public int m_MaxIndex = 1;
	List<ActivityAllInfo> info;
	/// <summary>
	/// Activity key saved by RegisterEvent; GetGuildActInfoReq reads it when a response arrives, so
	/// RegisterEvent must run before any request.
	/// </summary>
	ActivityAllInfokey curKey;
	/// <summary>
	/// The player's own page from the last response; it is 0 when the player has no rank.
	/// </summary>
	private int mypageIndex = 0;
	private string m_SearchInput;
	private int myNumbre;
	public void RegisterEvent()
	{
		MoneyRankActPanel.Action_BegingInputSearch -=
		new System.Action<Vector3>(BegingInputSearch);
		MoneyRankActPanel.Action_BegingInputSearch +=
		new System.Action<Vector3>(BegingInputSearch);
		
		MoneyRankActPanel.Action_SeeGift -= Action_SeeGift;
		MoneyRankActPanel.Action_SeeGift += Action_SeeGift;
		
		ActivityAllInfokey key = new ActivityAllInfokey();
		key.type = 1;
		key.bigtype = ActBigtype.EActivityOpen;
		curKey = key;
		// When there is no activity data, the page is never registered with ActOpenProxy, so
		// ShowPanel is never called back.
		info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key);	
		if (info == null) {
			return;
		} 
		ActPageInfo Pageinfo = new ActPageInfo();
		Pageinfo.eType = key;
		Pageinfo.path = UIPath.MoneyRankActPanel;
		Pageinfo.ShowPanel = ShowPanel;
		Singleton<ActOpenProxy>.instance.RegisterPage(Pageinfo);
	}
	
	bool getPoint(){
		return false;
	}
	
	void ShowPanel(ActivityAllInfokey key){
		// Page n covers ranks 4(n-1)+1 to 4(n-1)+4; for page 3 that is ranks 9 to 12.
		SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<MoneyRankActProxy>.instance.GetGuildActInfoReq(
            m_startIndex * (m_pageIndex - 1) + 1,
            m_startIndex * (m_pageIndex - 1) + 4)
			);
	}
	
	public void GoPage(){
		SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<MoneyRankActProxy>.instance.GetGuildActInfoReq(
            m_startIndex * (m_pageIndex - 1) + 1,
            m_startIndex * (m_pageIndex - 1) + 4)
			);
	}
	
	public void GoMyPage() {
		// mypageIndex is 0 when the player is unranked or before any response, so a message is
		// shown and no request is sent.
		if (mypageIndex!=0) {
			m_pageIndex = mypageIndex;
			SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<MoneyRankActProxy>.instance.GetGuildActInfoReq(
				m_startIndex * (m_pageIndex - 1) + 1,
				m_startIndex * (m_pageIndex - 1) + 4)
				);
		} else {
			Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("MoneyRank6"));
		}
	}
	
	//搜索工会
	void BegingInputSearch(Vector3 pos)
	{ 
		 
		// Opens the number board with at most 3 digits, starting from the last search text.
		// SearchGuildChanged is passed as the change callback, so every keystroke sets the page.
		Singleton<NumberBoardProxy>.instance.BeginNumber(3, m_SearchInput, 
			pos, new Vector3(30f, 30f, 0f),
			SearchGuildChanged, null);
	}
	
	void Action_SeeGift(){
		List<ItemBase> gift = new List<ItemBase>();
		List<ItemBase> gift2 = new List<ItemBase>();
		string title = Singleton<StringTableReader>.instance.GetItem("MoneyRank_4");
		string title2 = Singleton<StringTableReader>.instance.GetItem("MoneyRank_3");
		string concent = Singleton<StringTableReader>.instance.GetItem("MoneyRank_2");
		// Bands are scanned in table order. The first band that holds myNumbre supplies gift and
		// ends the scan. Each band scanned before it overwrites gift2 and title2, so these end up
		// from the last band passed over.
		foreach(RankMoneyListTableVo item in Singleton<RankMoneyListTable>.instance.datas){
			if (item.EndPos >= myNumbre && item.StartPos <= myNumbre) {
				gift = item.PrizeList;
				break;
			} else {
				gift2 = item.PrizeList;
				title2 = string.Format(Singleton<StringTableReader>.instance.GetItem("MoneyRank_5"),item.EndPos);
			}
		}
		title = Singleton<StringTableReader>.instance.GetItem("MoneyRank_1");
		// The band label title2 goes into the title parameter, and title goes into title2.
		ShowSeeGiftView(gift,gift2, title2, title, concent);
	}
	
	//展示物品界面
	void ShowSeeGiftView(List<ItemBase> gift,List<ItemBase> gift2,string title = "",string title2 = "",string concent = "")
	{
		SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.SeeGiftView, (go) =>
		{
			SeeGiftView SeeGiftView = SingletonBehaviour<UIManager>.instance.
			GetPanelComp<SeeGiftView>(UIPath.SeeGiftView);
			SeeGiftView.InitView(gift,gift2,title,title2,concent);
		});
	}
	
	//搜索工会结果回应
    public void SearchGuildChanged(string id)
    {
		MoneyRankActPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MoneyRankActPanel>(UIPath.MoneyRankActPanel);
		if (panel == null)
		{
			return;
		}
		// Clamps the number to the page range: with 5 pages, input 9 gives page 5, and input 0
		// gives page 1.
		int re = System.Convert.ToInt32(id);
		// Clamps to the last page and to page 1 at the lower end.
		if (re > m_MaxIndex) {
			re = m_MaxIndex;
		}
		if (re < 1) {
			re = 1;
		}
		m_pageIndex = re;
		m_SearchInput = re.ToString();
		panel.SetSearchID(id); 
	}
	
	
	public IEnumerator GetGuildActInfoReq(int startIndex,int endIndex)
	{
		WaitForResp<ACSGetConsumeRankActReq, ACSGetConsumeRankActResp> net;

		net = new WaitForResp<ACSGetConsumeRankActReq, ACSGetConsumeRankActResp>(new ACSGetConsumeRankActReq()
		{
            nStartPos = startIndex,
            nEndPos   = endIndex,
		});
		
		//需要监听加载完成
		yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
		
		if (!net.error.HasValue && net.resp != null && net.resp.nErrorCode == 0) {
			List<ActVo> GetItemList = 
			Singleton<ActConfigTable>.instance.GetItemList((uint)curKey.bigtype,
				(uint)curKey.type);
			List<ActivityInfo> info = Singleton<ActProxy>.instance.GetItemList(curKey.bigtype,curKey.type,false);
			ActivityFrameInfo frameinfo = Singleton<ActProxy>.instance.
			GetActivityFrameInfo(curKey);
			MoneyRankActPanel panel = SingletonBehaviour<UIManager>.instance.
			GetPanelComp<MoneyRankActPanel>(UIPath.MoneyRankActPanel);
			
			// Rounds the page count up: 10 rows gives 10/4+1 = 3 pages, and 8 rows gives 2 pages.
			if (net.resp.nTotalCount%4 != 0) {
				m_MaxIndex = net.resp.nTotalCount/4 + 1;
			} else {
				m_MaxIndex = net.resp.nTotalCount/4;
			}
			// Uses the same ceiling division for the player's page: rank 9 is on page 3, and rank
			// 0 gives 0.
			if (net.resp.nSelfRank%4 != 0) {
				mypageIndex = net.resp.nSelfRank/4+1;
			} else {
				mypageIndex = net.resp.nSelfRank/4;
			}
			
			
			if (panel != null)
			{
				panel.SetItemInfo(net.resp.arrRankInfo);
				string time = DateTimeUtils.TimeFormat(frameinfo.PrizeTime, "yyyy-MM-dd HH:mm:ss");
				string Mypost = (net.resp.stSelfRankInfo.nConsumeMoney + net.resp.stSelfRankInfo.nConsumeScore).ToString();
				// Rank 0 means the player is unranked, so a table string is shown in place of the
				// number.
				string number = net.resp.nSelfRank != 0 ?net.resp.nSelfRank.ToString():Singleton<StringTableReader>.instance.
				GetItem("MoneyRankActProxy_1");
				myNumbre = net.resp.nSelfRank;
				panel.SetRankInfo(
					GetItemList[0].Title,
					number,
					Mypost,
					time,
					info[0].State,m_pageIndex+"/"+m_MaxIndex
					);
			}
		}
	}

}
