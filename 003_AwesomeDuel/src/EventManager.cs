using UnityEngine;
using System;

/// <summary>
/// Holds UI callbacks as plain delegates; a panel subscribes by assigning or combining them.
/// </summary>
public class EventManager : Singleton<EventManager>
{
    //侦听换场景
    public Action<GameState> gameStateChange;

	/// <summary>
	/// A null delegate, meaning no subscriber, is ignored rather than thrown.
	/// </summary>
	public void DispatchEvent(Action e)
    { 
        if(e != null)
        {
            e();
        }
    }

    public void DispatchEvent<T>(Action<T> e, T arg)
    {
        if (e != null)
        {
            e(arg);
        }
    }

    public void DispatchEvent<T1, T2>(Action<T1, T2> e, T1 arg1, T2 arg2)
    {
        if (e != null)
        {
            e(arg1, arg2);
        }
    }

    /// <summary>
    /// 打开聊天界面
    /// </summary>
    public Action showChatPanel;
    /// <summary>
    /// 显示创建房间的面板
    /// </summary>
    public Action showCreateRoomPanel;
    /// <summary>
    /// 显示transition面板
    /// </summary>
    public Action showLoadingPanel;
    /// <summary>
    /// 关闭transition面板
    /// </summary>
    public Action closeLoadingPanel;
    /// <summary>
    /// 打开商店面板
    /// </summary>
    public Action showStorePanel;
    /// <summary>
    /// 打开玩家列表面板，lua版的确定邀请栏，
    /// </summary>
    public Action showPlayerListPanel;
    /// <summary>
    /// 当在游戏中被踢掉，必须要销毁
    /// </summary>
    public Action DestroyPlayerListPanel;
    /// <summary>
    /// 显示背包面板
    /// </summary>
    public Action showBagPanel;
    /// <summary>
    /// 关闭商店面板
    /// </summary>
    public Action closeStorePanel;
    /// <summary>
    /// 显示排行榜面板
    /// </summary>
    public Action showRankPanel;
    /// <summary>
    /// 显示抽奖面板
    /// </summary>
    public Action showLuckyDrawPanel;
    /// <summary>
    /// 显示结算面板
    /// </summary>
    public Action showSettlementPanel;
    /// <summary>
    /// 显示好友界面
    /// </summary>
    public Action showFriend;
    /// <summary>
    /// 显示公会界面(伙伴页面)
    /// </summary>
    public Action showGuild;
    /// <summary>
    /// 显示我的公会界面
    /// </summary>
    public Action showMyGuild;
    /// <summary>
    /// 显示个人资料界面
    /// </summary>
    public Action showMyInfo;
    /// <summary>
    /// 显示用户资料界面
    /// </summary>
    public Action<long> showRoleInfoPanel;

}
