/*
 * Drives the client's socket connection to a game zone and keeps it alive. Awake registers
 * messages and routes dispatched replies to NetworkManager; Start creates the logic and network
 * threads, and Update pumps received messages on the main thread each frame. Connect resolves the
 * zone's hosts into an address list and retries across it, with a timeout for each attempt. After
 * Login, a once-per-second poll watches the link and network type. On loss it runs ReconnetTimes,
 * which reconnects to the saved zone and replays the saved key, falling back to AutoReLogin or an
 * SDK logout. The reconneting and autoReLogining flags keep these recoveries from overlapping.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using RALSAVO;
using alvatro;

public class NetMessageManager : MonoBehaviour {

    private static NetMessageManager _instance;
    private float lastSendTime = 0;
    private bool applicationFocus = true;

    private NetThread netThread;
    private LogicThread logicThread;
    /// <summary>
    /// Rebuilt on each Connect, with one entry per resolved address, each carrying its host's port.
    /// </summary>
    private List<IPPort> IPList = new List<IPPort>();

    /// <summary>
    /// Key passed to Login and replayed in reconnect requests; Logout clears it.
    /// </summary>
    private List<int> reconnetKey;
    /// <summary>
    /// True while a ReconnetTimes run is pending or active, so the poll does not start a second
    /// one.
    /// </summary>
    private bool reconneting = false;
    /// <summary>
    /// Zone of the last successful Connect, reused when reconnecting; zero after a failed Connect
    /// or CloseNet.
    /// </summary>
    private uint mZoneId;
    private bool login = false;
    public static float ConnetTimeOut = 5;
    /// <summary>
    /// Total attempts across the address list, wrapping around. Example: with 3 addresses and 10
    /// attempts the order is A B C A B C A B C A, and a Connect that fails throughout waits about
    /// 50 seconds.
    /// </summary>
    public static int ConnetAttemptTimes = 10;

    /// <summary>
    /// Reachability recorded when the last Connect finished; a different value later means the
    /// network type changed.
    /// </summary>
    private NetworkReachability m_CurrentNetType;
    /// <summary>
    /// Set on the first poll that sees no reachability while still connected; the stored time
    /// starts the 15-second countdown to an SDK logout.
    /// </summary>
    private bool m_OccurNotReachable;
    private float m_OccurNotReachableTime;
    private bool autoReLogining = false;


    /// <summary>
    /// Registers messages first, then points the dispatcher's callback at NetworkManager so every
    /// dispatched reply goes there.
    /// </summary>
    void Awake()
    {
        _instance = this;
        MsgRegist.init();
        MessageDispatcher.callBack = SingletonBehaviour<NetworkManager>.instance.excuteCallBack;
    }

    public static NetMessageManager Instance
    {
        get { return _instance; }
    }

    public bool Connected
    {
        get {
            if (netThread == null)
            {
                return false;
            }

            return netThread.Connected; 
        }
    }
   

    void Start()
    {
        StartNet();
    }

    /// <summary>
    /// Closes any existing network thread first, so repeated calls leave a single network thread
    /// running.
    /// </summary>
    public void StartNet()
    {
        CloseNet();
        logicThread = new LogicThread();
        logicThread.Start();
        netThread = new NetThread();
        netThread.Start();
    }

    /// <summary>
    /// Resolves every host of the zone through DNS; a host that fails to resolve is logged and
    /// skipped, and the rest still yield addresses. Example: a host resolving to two addresses on
    /// port 9000 adds two entries, both with port 9000.
    /// </summary>
    void DNSIDAndPost(Zone zone)
    {
        IPList.Clear();
        foreach (IPPort ipport in zone.ipPortList)
        {
            try
            {
                System.Net.IPAddress[] ipAddress = System.Net.Dns.GetHostAddresses(ipport.ip);
                foreach (System.Net.IPAddress ip in ipAddress)
                {
                    IPPort ipconfig = new IPPort();
                    ipconfig.ip = ip.ToString();
                    ipconfig.port = ipport.port;
                    IPList.Add(ipconfig);
                }
            }
            catch (Exception e)
            {
                DebugerLog.LogError(e.Message + ":" + ipport.ip);
            }
        }
        // 打乱
        IPList.Sort((a, b) => { return UnityEngine.Random.Range(-1, 1); });
    }

    /// <summary>
    /// Coroutine that needs netThread to exist, so StartNet must have run. With no network it shows
    /// a message and stops before mZoneId changes.
    /// </summary>
    public IEnumerator Connect(uint zoneId)
    {
        if (!Util.NetAvailable)
        {
            Singleton<MessageBoxManager>.instance.ShowMessageBox("网络不可用，请检查网络");
            yield break;
        }

        m_CurrentNetType = NetworkReachability.NotReachable;

        Zone zone = ZoneManager.instance.GetZone(zoneId);
        if (zone != null && zone.ipPortList.Count != 0)
        {
            DNSIDAndPost(zone);
        }
        else
        {
            DebugerLog.LogError("zone ip 为空 或者 找不到zone ZoneId:" + zoneId);
        }

        if (IPList.Count > 0)
        {
            int totalConnetTime = 0;
            int currentConnetIPIndex = 0;
            while (totalConnetTime < ConnetAttemptTimes)
            {
                IPPort ippost = IPList[currentConnetIPIndex];
                netThread.Connect((int)zoneId, ippost.ip, ippost.port);

                DebugerLog.Log(string.Format("尝试第{0}次连接,IP:{1},post:{2}", totalConnetTime + 1, ippost.ip, ippost.port));
                currentConnetIPIndex++;
                float time = Time.realtimeSinceStartup;
                if (currentConnetIPIndex >= IPList.Count)
                {
                    currentConnetIPIndex = 0;
                }

                // Checks once per frame and gives up on this address after ConnetTimeOut seconds
                // of real time, which the time scale does not affect.
                while (!Connected)
                {
                    yield return null;
                    if (Time.realtimeSinceStartup - time > ConnetTimeOut)
                    {
                        break;
                    }
                }

                if (Connected)
                {
                    break;
                }
                totalConnetTime++;
            }
        }
        else
        {
            DebugerLog.LogError("DNS 解析失败");
        }

        m_CurrentNetType = Application.internetReachability;
		Singleton<MessageBoxManager>.instance.ClearMessages();
        // The zone is only remembered on success; a failure resets it to zero and shows the
        // localized failure message.
        if (Connected)
        {
            mZoneId = zoneId;
        }
        else
        {
            Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("NetworkFailure"));
            mZoneId = 0;
        }
    }

    /// <summary>
    /// Stops the network thread and forgets the zone.
    /// </summary>
    public void CloseNet()
    {
        if (netThread != null)
        {
            netThread.closeThread();
            netThread = null;
        }

        mZoneId = 0;
    }

    public void TestCloseNet()
    {
        if (netThread != null)
        {
            netThread.Close();
        }
    }

    public void SetRoleId(long roleId)
    {
        if (netThread != null)
        {
			netThread.RoleId = roleId;			
        }
    }

    public void SetAccount(string Account)
    {
        if (netThread != null)
        {
            netThread.Account = GameUtils.StringToBytes(Account);
        }
    }

    /// <summary>
    /// Clears the login state and key and stops the poll, so a link dropped after this is not
    /// recovered.
    /// </summary>
    public void Logout()
    {
        if (netThread != null)
        {
            netThread.Close();
        }

        login = false;
        reconnetKey = null;
        SingletonMonoBehaviour<RoleManager>.instance.isLogin = false;

        CancelInvoke("CheckReconnet");
    }


    /// <summary>
    /// Cancelling first keeps a single repeating poll; the first check runs at once, then every
    /// second.
    /// </summary>
    public void Login(List<int> data)
    {
        login = true;
        reconnetKey = data;

        CancelInvoke("CheckReconnet");
        InvokeRepeating("CheckReconnet", 0, 1);
    }

    /// <summary>
    /// Starts a reconnect only when disconnected, logged in and not already reconnecting. Other
    /// coroutines on this component are stopped first, so an earlier Connect cannot overlap the new
    /// one.
    /// </summary>
    void ReConnect()
    {
        if (Connected)
            return;

        if (!login)
            return;

        if (!reconneting)
        {
            reconneting = true;
            StopAllCoroutines();
            StartCoroutine(ReconnetTimes());
        }
    }

    /// <summary>
    /// Acts only while connected and not reconnecting. If reachability returns after a loss, or
    /// differs from the value recorded at connect (say Wi-Fi to mobile data), it reconnects. While
    /// unreachable it shows the error panel once, and after more than 15 seconds it logs out
    /// through the SDK.
    /// </summary>
    public void CheckNetTypeChanged()
    {
        if (!Connected)
            return;

        if (reconneting)
            return;

        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if(m_OccurNotReachable)
            {
                reconneting = true;
                StopAllCoroutines();
                StartCoroutine(ReconnetTimes());
            }
            else if (m_CurrentNetType != Application.internetReachability)
            {
                reconneting = true;
                StopAllCoroutines();
                StartCoroutine(ReconnetTimes());
            }
        }
        //NetType/WIFI无一可用
        else
        {
            if(!m_OccurNotReachable)
            {
                m_OccurNotReachableTime = Time.realtimeSinceStartup;
                m_OccurNotReachable = true;
                SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.NetworkErrorPanel);
            }
            else if(Time.realtimeSinceStartup - m_OccurNotReachableTime > 15f)
            {
                SingletonMonoBehaviour<RoleManager>.instance.SDKLogout();
            }
        }
    }


    /// <summary>
    /// Shows the error panel outside gameplay, waits a second, then reconnects to the saved zone. A
    /// failed connect ends in an SDK logout. A connected socket sends a reconnect request with the
    /// role id and saved key, silent on error and timing out after 4 seconds; anything but an
    /// error-free reply with code 0 falls back to AutoReLogin.
    /// </summary>
    IEnumerator ReconnetTimes()
    {
        if (SingletonBehaviour<GameManager>.instance.state != GameState.GamePlay)
        {
			SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.NetworkErrorPanel);
        }
        //  没有这个 close会引起 服务端收到 10059的错误
        yield return new WaitForSeconds(1);

        if (!login)
        {
            reconneting = false;
            m_OccurNotReachable = false;
            m_OccurNotReachableTime = 0;
            SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.NetworkErrorPanel, false);
            yield break;
        }
        yield return StartCoroutine(Connect(mZoneId));


        if (!Connected || !Util.NetAvailable)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage("网络已经断开,重新连接失败");
            SingletonMonoBehaviour<RoleManager>.instance.SDKLogout();
        }
        else
        {
            COSReconnectReq req = new COSReconnectReq();
            req.nRoleID = netThread.RoleId;
            req.arrData.AddRange(reconnetKey);

            WaitForResp<COSReconnectReq, COSReconnectResp> net = new WaitForResp<COSReconnectReq, COSReconnectResp>(req);
            net.timeOut = 4;
            net.showError = false;
            yield return StartCoroutine(net);
            if (net.error == null && net.resp.nErrorCode == 0)
            {
                login = true;
            }
            else
            {
                // 重连接失败或超时当作重新登陆,游戏开始时置为true也可以重登
                AutoReLogin();
            }
        }

        reconneting = false;
        m_OccurNotReachable = false;
        m_OccurNotReachableTime = 0;
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.NetworkErrorPanel, false);
    }

    IEnumerator ReConnectNet()
    {
        if (Connected)
        {
            yield break;
        }



        Zone zone = ZoneManager.instance.GetZone(mZoneId);

        if (zone == null || zone.ipPortList.Count == 0)
        {
            yield break;
        }

        netThread.Connect((int)mZoneId, zone.ipPortList[0].ip, zone.ipPortList[0].port);
        float startTime = Time.realtimeSinceStartup;
        while (!netThread.Connected)
        {
            if (Time.realtimeSinceStartup - startTime > 5)
            {
                if (Debug.isDebugBuild)
                {
                    Debug.Log("sorkect Connnet timeOut");
                }
                yield break;
            }
            yield return null;
        }

        if (netThread.Connected)
        {
            COSReconnectReq req = new COSReconnectReq();
            req.nRoleID = netThread.RoleId;
            req.arrData.AddRange(reconnetKey);

            WaitForResp<COSReconnectReq, COSReconnectResp> net = new WaitForResp<COSReconnectReq, COSReconnectResp>(req);
            net.timeOut = 4;
            net.showError = false;
            yield return StartCoroutine(net);
            if (net.error == null)
            {
                reconneting = false;
            }
        }
    }

    /// <summary>
    /// Needs netThread to exist. When disconnected nothing is sent and the sequence is -1.
    /// </summary>
    public void SendOneMsg(ProtoBuf.IExtensible msgBody, out int nSequence)
    {
        if (netThread.Connected)
        {
            netThread.SendRequest(msgBody, out nSequence);
        }
        else
        {
            nSequence = -1;
        }
    }

    public void SendOneMsg(UInt16 messsageId, byte[] msgBody, out int nSequence)
    {
        if (netThread.Connected)
        {
            netThread.SendRequest(messsageId, msgBody, out nSequence);
        }
        else
        {
            nSequence = -1;
        }
    }

    void CheckReconnet()
    {
        if (!Connected)
        {
            ReConnect();
        }
        else
        {
            // 检查能否切换网络
            CheckNetTypeChanged();
        }
    }

    /// <summary>
    /// Logs in again only when focus returns after being lost, while the link is down and the
    /// player is logged in.
    /// </summary>
    void OnApplicationFocus(bool focus)
    {
        if (!applicationFocus && focus && !Connected && login)
        {

            AutoReLogin();

        }
        applicationFocus = focus;
    }

    /// <summary>
    /// Stops the reconnect poll and clears NetworkManager before the relogin coroutine runs; while
    /// the guard flag is set, extra calls return at once.
    /// </summary>
    public void AutoReLogin()
    {
        if (autoReLogining)
            return;
        autoReLogining = true;
        CancelInvoke("CheckReconnet");
        SingletonBehaviour<NetworkManager>.instance.Clear();

        StartCoroutine(WaitForReLogin());
    }
    
    /// <summary>
    /// When logged out it skips the relogin. Otherwise RoleManager is cleared and logged in again,
    /// and a login flag still false afterwards leads to an SDK logout. The guard is released on
    /// both paths.
    /// </summary>
    IEnumerator WaitForReLogin()
    {
        if (!login)
        {
            autoReLogining = false;
            yield break;
        }

        DebugerLog.Log("正在重新登陆");
        SingletonMonoBehaviour<RoleManager>.instance.Clear();
        yield return StartCoroutine(SingletonMonoBehaviour<RoleManager>.instance.Relogin());

        if (SingletonBehaviour<GameManager>.instance.state != GameState.GamePlay)
        {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.NetworkErrorPanel);
        }

        if (login)
        {
        }
        else
        {
            SingletonMonoBehaviour<RoleManager>.instance.SDKLogout();
        }
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.NetworkErrorPanel, false);
        autoReLogining = false;
    }

    void OnApplicationPause(bool pause)
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log("pause:" + pause);
        }
    }

    void Update()
    {
        MessageDispatcher.DispatchMessage();
    }

    void SendTestMsg()
    {
        lastSendTime += Time.deltaTime;
        if (lastSendTime < 0.01)
            return;
        lastSendTime = 0;
        SendLoginMsg();
    }

    void SendLoginMsg()
    {
    }

    void OnDestroy()
    {
        if (netThread != null)
        {
            netThread.closeThread();
        }
    }
}
