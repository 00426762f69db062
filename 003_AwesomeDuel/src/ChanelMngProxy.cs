/*
 * Opens the channel list and change-channel panels asynchronously and fills them once loaded,
 * using ZoneManager's last zone and the zone id stored by SaveChanelInfo.
 */
using UnityEngine;
using System.Collections.Generic;
public class ChanelMngProxy : Singleton<ChanelMngProxy>
{
    ChanelList panel;
    ChangeChanel chanel;
    List<ZoneRole> m_RolePublicInfo;
    string m_LastZoneID;
    public ChanelMngProxy()
    {

    }
    public void RegisterEvent()
    {
        // The change-channel panel's Action_GameRecmmend opens the channel list.
        ChangeChanel.Action_GameRecmmend += ShowChanelListPanel;
    }
    public void ShowChanelListPanel()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ChanelList_prefabName, (nPanel) => {
            panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<ChanelList>(UIPath.ChanelList_prefabName);
            if (panel != null)
            {
                Zone zone = Singleton<ZoneManager>.instance.GetLastZone(0);
                // With no last zone, the list panel opens without last-zone info.
                if (zone != null)
                    panel.SetLastInfo(zone.showName, zone.state);
            }
        });
    }
    public void SaveChanelInfo(List<ZoneRole> info,string zoneid)
    {
        m_RolePublicInfo = info;
        m_LastZoneID = zoneid;
    }
    public void ShowChangeChanelPanel()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ChangeChanel_prefabName, (nPanel) =>
        {
            chanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<ChangeChanel>(UIPath.ChangeChanel_prefabName);
            // SaveChanelInfo must have run first; otherwise m_LastZoneID is null and ToString
            // throws.
            chanel.SetInfo(m_LastZoneID.ToString());
        });
    }
}
