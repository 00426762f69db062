using System;
using UnityEngine;

/// <summary>
/// The login screen: shown while LoginProxy.NeedLogin, it starts the SDK sign-in; SetCurrentZone
/// shows the chosen game zone; a click on the zone button raises Action_Zone2 (LoginProxy opens the
/// zone list), a click on the enter button enters the chosen zone, and the panel going away raises
/// Action_HideZone2. An SDK sign-out or account switch on this screen signs in again; a sign-in shows
/// the chosen zone. With none chosen yet, the zone list's last zone (where the account last logged
/// in) is chosen once the list comes.
/// </summary>
public class LoginPanel : BasePanel
{
    public static Action Action_Zone2;
    public static Action Action_HideZone2;

    public GameObject m_ZoneBtn;
    public UILabel m_ZoneName;
    public GameObject m_EnterBtn;

    protected override void Awake()
    {
        base.Awake();
        if (m_ZoneBtn != null)
            UIEventListener.Get(m_ZoneBtn).onClick = delegate(GameObject go) { DispatchEvent(Action_Zone2); };
        if (m_EnterBtn != null)
            UIEventListener.Get(m_EnterBtn).onClick = OnEnterClick;
        RoleManager role = SingletonMonoBehaviour<RoleManager>.instance;
        role.OnSDKLogin += ShowSelectedZone;
        role.ZoneStateChanged += ChooseLastZone;
        role.OnSDKLogout += SignIn;
        role.OnSDKSwitchAccount += SignIn;
    }

    void Start()
    {
        ShowSelectedZone();
        if (LoginProxy.NeedLogin)
            SignIn();
    }

    void OnDestroy()
    {
        RoleManager role = SingletonMonoBehaviour<RoleManager>.instance;
        role.OnSDKLogin -= ShowSelectedZone;
        role.ZoneStateChanged -= ChooseLastZone;
        role.OnSDKLogout -= SignIn;
        role.OnSDKSwitchAccount -= SignIn;
    }

    void SignIn()
    {
        SingletonMonoBehaviour<SDKManager>.instance.Login();
    }

    void ShowSelectedZone()
    {
        SetCurrentZone(Singleton<ZoneManager>.instance.GetZone(Singleton<LoginProxy>.instance.selectZoneId));
    }

    void ChooseLastZone()
    {
        Zone last = Singleton<ZoneManager>.instance.GetLastZone(0);
        if (last != null && Singleton<ZoneManager>.instance.GetZone(Singleton<LoginProxy>.instance.selectZoneId) == null)
            Singleton<LoginProxy>.instance.selectZoneId = last.id;
        ShowSelectedZone();
    }

    void OnEnterClick(GameObject go)
    {
        Zone zone = Singleton<ZoneManager>.instance.GetZone(Singleton<LoginProxy>.instance.selectZoneId);
        if (zone != null)
            SingletonMonoBehaviour<SDKManager>.instance.EnterZone(zone.name);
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
