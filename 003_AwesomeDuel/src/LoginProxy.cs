/*
 * Handles server-zone choice on the login screen. RegisterEvent wires LoginPanel and ChanelList
 * events to these methods. The zone list comes from the SDK's own picker when it has one, and
 * otherwise from the ChanelList panel. A chosen zone is stored in m_SelectZoneId and shown by
 * RefreshLoginPanel.
 */
using System;
using System.Collections.Generic;
using LitJson;
using RALSAVO;
using UnityEngine;

public class LoginProxy : Singleton<LoginProxy>
{
    private List<uint> m_ShowingZones = new List<uint>(); //游戏服的列表
    /// <summary>
    /// uint.MaxValue marks that no zone has been chosen yet; RefreshLoginPanel logs an error while
    /// it has that value, or any id GetZone cannot find.
    /// </summary>
    private uint m_SelectZoneId = uint.MaxValue; //游戏服ID
    /// <summary>
    /// While true, SelectZone ignores clicks; ConnectState sets it back to false.
    /// </summary>
    private bool m_ConnectReq; //是否连接，true 连接
    public List<Action<string>> OnSelectZone = new List<Action<string>>();

    public LoginProxy()
    {
    }

    public static bool NeedLogin = true;

    public uint selectZoneId { get { return m_SelectZoneId; } set { m_SelectZoneId = value; } }

    public void RegisterEvent()
    {
        LoginPanel.Action_Zone2 += ShowZonePanel2;
        LoginPanel.Action_HideZone2 += HideZonePanel2;
        ChanelList.Chanel_SelectZone += ShowGameList;  //选图游戏频道
        ChanelList.Action_SelectZone += SelectZone;  //选中游戏服
    }

    public void ShowZonePanel2()
    {
        // If the SDK provides its own server picker, it is used; otherwise ChanelList is loaded
        // asynchronously.
        if (SDKManager.HasZonePanel())
        {
            SingletonMonoBehaviour<SDKManager>.instance.ShowSelectPlatformServer();
        }
        else
        {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ChanelList_prefabName, (go) =>
            {
                ChanelList chanellist = SingletonBehaviour<UIManager>.instance.GetPanelComp<ChanelList>(UIPath.ChanelList_prefabName, false);
                if (chanellist != null)
                {
                    // Fills the panel with the zones that have roles, then shows the zone returned
                    // by GetLastZone(0) when there is one.
                    chanellist.SetInfo(Singleton<ZoneManager>.instance.GetZoneRoleList());
                    Zone zone = Singleton<ZoneManager>.instance.GetLastZone(0);
                    if (zone != null)
                    {
                        chanellist.SetLastInfo(zone.showName, zone.state);
                    }
                }
            });
        }
    }

    public void HideZonePanel2()
    {
        if (SDKManager.HasZonePanel())
        {
            SingletonMonoBehaviour<SDKManager>.instance.HideSelectPlatformServer();
        }
        else
        {
            SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.ChanelList_prefabName, false);
        }
    }

    //游戏服选择
    public void OnPlatformSelectServer(JsonData Params)
    {

    }

    // 显示该区游戏服
    public void ShowGameList(uint index)
    {
        // The index argument is not used; the full zone list is always shown.
        ChanelList GameMenuNetChildrens = SingletonBehaviour<UIManager>.instance.GetPanelComp<ChanelList>(UIPath.ChanelList_prefabName, false);
        if (GameMenuNetChildrens != null)
        {
            GameMenuNetChildrens.SetGameList(Singleton<ZoneManager>.instance.ZoneList);
        }
    }

    // 退出游戏服列表
    private void ExitZonePanel()
    {
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.ZonePanel, false);
        m_ShowingZones.Clear();
    }

    // 选中某游戏服
    private void SelectZone(uint zoneId)
    {
        if (m_ConnectReq) return;
        Zone zone = Singleton<ZoneManager>.instance.GetZone(zoneId);
        // An unknown id is logged and leaves the current selection as it was.
        if (zone == null)
        {
            Debug.LogError("Invalid zoneId");
            return;
        }
        selectZoneId = zoneId;
        ExitZonePanel();   //退出游戏服列表界面
        RefreshLoginPanel(); //游戏服界面
    }

    private void ConnectState()
    {
        m_ConnectReq = false;
        if (NetMessageManager.Instance.Connected)
        {
            ExitZonePanel();  //退出游戏服列表界面
            RefreshLoginPanel(); // 刷新游戏服界面
        }
        SingletonBehaviour<UIManager>.instance.HideLoadingIcon();
    }

    public void RefreshLoginPanel()
    {
        // Skips the refresh when the UI manager does not exist yet.
        if (SingletonBehaviour<UIManager>.instance == null)
        {
            return;
        }

        Zone zone = Singleton<ZoneManager>.instance.GetZone(selectZoneId);

        if (zone == null)
        {
            Debug.LogError("Invalid zoneId");
            return;
        }
        LoginPanel loginPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<LoginPanel>(UIPath.LoginPanel, false);
        if (loginPanel != null)
        {
            loginPanel.SetCurrentZone(zone);
        }
    }

    public void ShowGameAnnouncement(Action okAction = null)
    {
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.GameAnnouncement, (go) =>
        {
            GameAnnouncement gameAnnouncement = SingletonBehaviour<UIManager>.instance.GetPanelComp<GameAnnouncement>(UIPath.GameAnnouncement, false);
            if (gameAnnouncement != null)
            {
                // The OK callback is set before the content is shown.
                gameAnnouncement.CallBack(okAction);
                gameAnnouncement.ShowContent();
            }
        });
    }

}
