using System;
using UnityEngine;

/// <summary>
/// The login screen's zone part: SetCurrentZone shows the chosen game zone; a click on the zone
/// button raises Action_Zone2 (LoginProxy opens the zone list), and the panel going away raises
/// Action_HideZone2.
/// </summary>
public class LoginPanel : BasePanel
{
    public static Action Action_Zone2;
    public static Action Action_HideZone2;

    public GameObject m_ZoneBtn;
    public UILabel m_ZoneName;

    protected override void Awake()
    {
        base.Awake();
        if (m_ZoneBtn != null)
            UIEventListener.Get(m_ZoneBtn).onClick = delegate(GameObject go) { DispatchEvent(Action_Zone2); };
    }

    public override void OnDisable()
    {
        base.OnDisable();
        DispatchEvent(Action_HideZone2);
    }

    public void SetCurrentZone(Zone zone)
    {
        if (zone == null) return;
        if (m_ZoneName != null) m_ZoneName.text = zone.showName;
    }
}
