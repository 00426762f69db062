using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;
using alvatro;

using RALSAVO;
using ProtoBuf;

#if DUPLICATE_DECLARATION_DISABLED // the copy built is Enum.cs's LoadDataType (README: Left out of the build)
public enum LoadDataType {
    Task = 0,
    ResetTask = 1,
    FullStarPrize = 2,
    Friend = 3,
    Lover = 4,
    Mail = 5,
    ItemList = 6,
    ExperInfo = 7,
    SignInfo = 8,
    GuildTaskInfo = 9,
    LoverTaskInfo = 10,
    Chat = 11,
    ChainTask = 12,
    GuildInfo = 13,
    UpdateTimeSpan = 14,
    ActivityInfo = 15,
    SpecialActInfo = 16,
    GenerateInviteCode = 17
}
#endif

#if DUPLICATE_DECLARATION_DISABLED // the copy built is GameStructs.cs's RoleKey (README: Left out of the build)
public struct RoleKey {
    public RoleType type;
    public long roleId;
}
#endif

public class RoleManager : NetSingletonMonoBehaviour<RoleManager> {

    /// <summary>
    /// Tracks one pending batched role-info fetch. `types` collects every info type requested
    /// before the batch is sent. `dataIndex` is this role's slot in the response arrays.
    /// </summary>
    public class CacheRoleInfoNet {
        public enum LoadState {
            NoLoaded,
            Loading,
            Loaded
        }

        private LoadState mLoadState = LoadState.NoLoaded;
        public RoleKey roleKey;
        public PDBGetRoleInfoResp resp;
        public List<RoleInfoType> types = new List<RoleInfoType>();
        public int dataIndex = -1;
        public bool loaded {
            get {
                return mLoadState == LoadState.Loaded;
            }
        }
        public LoadState loadState {
            get {
                return mLoadState;
            }
            set {
                mLoadState = value;
            }
        }
        public void AddType(RoleInfoType type) {
            if (!types.Contains(type)) {
                types.Add(type);
            }
        }
    }


    private static readonly int PlayerCacheNumer = 100;
    private static readonly int OnReqRoleIdCount = 20;
    public static readonly string DEFAULT_PUBLISHER = "altarix";
    public static readonly string DEDAULT_PLATFORM_ID = "0";

    private Coroutine heatBeatEnum;
    public System.Action OnSDKLoginStateChanged;
    public System.Action NewsStateChanged;
    public System.Action ZoneStateChanged;
    public System.Action OnSDKLogin;
    public System.Action<Zone> ZoneRefreshed;

    public List<System.Action> OnRoleLoginAction = new List<System.Action>();
    public List<System.Action<PlayerPublicInfo>> OnRolePersonUpdateAction = new List<System.Action<PlayerPublicInfo>>();

    private List<string> SaveAssetChatMessages = new List<string>();
    private List<string> SaveAssetSystemMessages = new List<string>();
    public List<System.Action> OnRoleAssetUpdate = new List<System.Action>();
    public List<System.Action> OnRoleVipUpdate = new List<System.Action>();
    public List<System.Action> OnRoleLevelChange = new List<System.Action>();
    public List<System.Action<PlayerPublicInfo>> OnPlayerAvatarChangeAction = new List<System.Action<PlayerPublicInfo>>();
    public List<System.Action<PlayerPublicInfo>> OnPlayerSkillChangeAction = new List<System.Action<PlayerPublicInfo>>();
    public List<System.Action<PlayerPublicInfo>> OnPlayerBufferChangeAction = new List<System.Action<PlayerPublicInfo>>();
    public List<System.Action<PlayerPublicInfo>> OnPlayerAttrChangeAction = new List<System.Action<PlayerPublicInfo>>();
    public List<System.Action<PlayerPublicInfo>> OnPlayerInfoChangeAction = new List<System.Action<PlayerPublicInfo>>();
    public int LoadDataCount {
        get {
            return allLoadDatas.Count;
        }
    }

    public PlayerData myPlayerData = new PlayerData();

    public string mSessionKey;
    public int mLoginTick;


    public string mAccessToken = string.Empty;
    public string mPublisher = DEFAULT_PUBLISHER;
    public string mPlatFormId = DEDAULT_PLATFORM_ID;
    public string mOpenId = string.Empty;
    public string mGalvanexID = string.Empty;
    public string mAccount = string.Empty;
    public string mChannelId = "0";
    public int mZoneId = -1;

    private Dictionary<RoleKey, CacheRoleInfoNet> GetRoleNetCache = new Dictionary<RoleKey, CacheRoleInfoNet>();
    private Dictionary<RoleKey, CacheRoleInfoNet> NeedLoadRoleNetCache = new Dictionary<RoleKey, CacheRoleInfoNet>();

    private float HeartBeatTime = 60;

    private Dictionary<RoleKey, PlayerPublicInfo> CachePlayerDic = new Dictionary<RoleKey, PlayerPublicInfo>();
    private List<PlayerPublicInfo> CachePlayerList = new List<PlayerPublicInfo>();

    private List<LoadDataType> allLoadDatas = new List<LoadDataType>();
    public bool isLogin = false;

    private bool Logining = false;
    private RepeatActionForRealSecends repeatAction;

    #region Properties
    public string RoleName {
        get {
            if (myPlayerData != null && myPlayerData.publicInfo != null) {
                return myPlayerData.publicInfo.Nick;
            }
            return string.Empty;
        }

    }

    public long RoleId {
        get {
            if (myPlayerData != null && myPlayerData.publicInfo != null) {
                return myPlayerData.publicInfo.RoleID;
            }
            return 0;
        }
    }

    public int RoleLevel {
        get {
            if (myPlayerData != null && myPlayerData.publicInfo != null) {
                return myPlayerData.publicInfo.Level;
            }
            return 1;
        }
    }

    public int RoleStamina {
        get {
            if (myPlayerData != null && myPlayerData.privateInfo != null && myPlayerData.privateInfo.privateInfo != null) {
                return myPlayerData.privateInfo.privateInfo.nStamina;
            }
            return 0;
        }
    }



    public List<uint> RoleAvatars {
        get {
            if (myPlayerData != null && myPlayerData.publicInfo != null) {
                return myPlayerData.publicInfo.avatarList;
            }
            return new List<uint>();
        }
    }

    public int RoleVipLevel {
        get {
            if (myPlayerData != null && myPlayerData.publicInfo != null) {
                return myPlayerData.publicInfo.VipLevel;
            }
            return 0;
        }
    }
    //是否超级会员
    public bool isSVip {
        get {
            if (myPlayerData != null && myPlayerData.privateInfo != null && myPlayerData.privateInfo.privateInfo != null) {
                return myPlayerData.privateInfo.privateInfo.bSVIP;
            }
            return false;
        }
    }

    public uint RoleGender {
        get {
            if (myPlayerData != null && myPlayerData.publicInfo != null) {
                return myPlayerData.publicInfo.Gender;
            }
            return myPlayerData.publicInfo.Gender;
        }
    }

    public int payMoney {
        get {
            if (myPlayerData != null && myPlayerData.privateInfo != null && myPlayerData.privateInfo.privateInfo != null) {
                return myPlayerData.privateInfo.privateInfo.nMoneySend;
            }
            return 0;
        }
    }

    public int DataFlag {
        get {
            if (myPlayerData != null && myPlayerData.privateInfo != null && myPlayerData.privateInfo.privateInfo != null) {
                return myPlayerData.privateInfo.privateInfo.nDataFlag;
            }
            return 0;
        }
    }

    public bool HasDataFlag(GameDataFlag flag) {
        return (DataFlag & (int)flag) != 0;
    }

    /// <summary>
    /// The bit is set locally first. The server reply then replaces the whole flag field.
    /// </summary>
    public void AddDataFlag(GameDataFlag flag, bool needReq = true) {
        if (HasDataFlag(flag)) {
            return;
        }
        myPlayerData.privateInfo.privateInfo.nDataFlag |= (int)flag;
        if (needReq) {
            StartCoroutine(SetDataFlag_Coroutine(flag));
        }
    }

    IEnumerator SetDataFlag_Coroutine(GameDataFlag flag, bool needReq = false) {
        PDBDataFlagReq req = new PDBDataFlagReq();
        req.nRoleID = RoleId;
        req.dataFlag = flag;
        WaitForResp<PDBDataFlagReq, PDBDataFlagResp> net = new WaitForResp<PDBDataFlagReq, PDBDataFlagResp>(req);
        yield return StartCoroutine(net);
        if (!net.error.HasValue) {
            this.myPlayerData.privateInfo.privateInfo.nDataFlag = net.resp.nDataFlag;
        }
    }




    /// <summary>
    /// Returns 1 (new) when the flag is set or private info is missing, and 0 otherwise.
    /// </summary>
    public int FreshType {
        get {
            if (myPlayerData != null && myPlayerData.privateInfo != null && myPlayerData.privateInfo.privateInfo != null) {
                if ((myPlayerData.privateInfo.privateInfo.nDataFlag & (int)GameDataFlag.flagIsNewRole) != 0) {
                    return 1;
                }
                return 0;
            }
            return 1;
        }
    }

    public int CreateTime {
        get {
            if (myPlayerData != null && myPlayerData.publicInfo != null && myPlayerData.publicInfo.publicInfo != null) {
                return (int)SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.publicInfo.nRoleCreateTime;
            }
            return 0;
        }
    }

    /// <summary>
    /// Counts whole calendar days between the dates. Creation at 23:00 and a server time of 01:00
    /// the next day count as 1.
    /// </summary>
    public int CreateRoleDays {
        get {
            int c = this.CreateTime;
            System.DateTime d = DateTimeUtils.UnixTimestampToDateTime(c);
            d = new System.DateTime(d.Year, d.Month, d.Day);
            System.DateTime t = Singleton<TimeManager>.instance.GetServerTime();
            t = new System.DateTime(t.Year, t.Month, t.Day);
            return (t - d).Days;
        }
    }

    public RALSAVO.GuideStage guidePoint {
        get {
            if (Const.standAlone || myPlayerData == null || myPlayerData.privateInfo == null || myPlayerData.privateInfo.privateInfo == null) {
                return GuideStage.GuideNone;
            }
            return (RALSAVO.GuideStage)myPlayerData.privateInfo.privateInfo.nGuideStage;
        }
        set {
            if (myPlayerData == null || myPlayerData.privateInfo == null || myPlayerData.privateInfo.privateInfo == null) {
                return;
            }
            if (!Const.standAlone) {
                myPlayerData.privateInfo.privateInfo.nGuideStage = (int)value;
            }
        }
    }
    #endregion

    #region interfaces
    public bool IsMe(long roleId) {
        return roleId == RoleId;
    }

    public void ShowPlayerInfo(long roleId) {
        if (roleId == RoleId) {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.MyRoleInfoPanel);
        }
        else {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync<long>(UIPath.RoleInfoPanel, new UIData<long>(roleId));
        }
    }

    public void ShowSimplePlayerInfo(long roleId, SourceChannel source) {
        RoleInfoProxy.RoleInfo info = new RoleInfoProxy.RoleInfo();
        info.roleId = roleId;
        info.source = source;
        SingletonBehaviour<UIManager>.instance.AddPanelAsync<RoleInfoProxy.RoleInfo>(UIPath.SimpleRoleInfoPanel, new UIData<RoleInfoProxy.RoleInfo>(info));
    }

    public void ShowRoomSimplePlayerInfo(long roleId) {
        RoleInfoProxy.RoleInfo info = new RoleInfoProxy.RoleInfo();
        info.roleId = roleId;
        info.source = SourceChannel.sourceDanceRoom;

        SingletonBehaviour<UIManager>.instance.AddPanelAsync<RoleInfoProxy.RoleInfo>(UIPath.RoomRoleInfoPanel, new UIData<RoleInfoProxy.RoleInfo>(info));
    }

    /// <summary>
    /// Starts each requested load at the same time and returns the LoadData handles. Callers watch
    /// `loaded` on each one. Undefined types are logged and skipped.
    /// </summary>
    public List<LoadData> StartLoadRoleDataFromServer(List<LoadDataType> types) {
        List<LoadData> loadDataList = new List<LoadData>();
        foreach (var type in types) {
            var task = GetLoadTask(type);
            if (task != null) {
                // GetLoadTask is called a second time here, so the coroutine that runs is a new
                // one, not the `task` that was tested for null.
                LoadData loadData = new LoadData(GetLoadTask(type), string.Empty);
                loadData.type = type;
                loadDataList.Add(loadData);
                StartCoroutine(LoadRoleData(loadData));
            }
            else {
                Debug.LogError("not define loadType:" + type);
            }
        }
        return loadDataList;
    }

    public List<LoadData> StartLoadRoleDataFromServer() {
        return StartLoadRoleDataFromServer(allLoadDatas);
    }

    /// <summary>
    /// Runs one load task and removes its type from allLoadDatas only when the task's last yielded
    /// value parses as 1. Other results leave the type in place, so a later
    /// StartLoadRoleDataFromServer() call retries it.
    /// </summary>
    IEnumerator LoadRoleData(LoadData data) {
        yield return StartCoroutine(data.coroutie);
        int code = 0;
        if (data.coroutie.Current != null) {
            int.TryParse(data.coroutie.Current.ToString(), out code);
        }
        if (code == 1) {
            allLoadDatas.Remove(data.type);
        }
        data.loaded = true;
    }

    /// <summary>
    /// Fills in all 18 LoadDataType values, from 0 (Task) to 17 (GenerateInviteCode). This count
    /// must change whenever the enum changes.
    /// </summary>
    void SetLoadDatasForServer() {
        allLoadDatas = new List<LoadDataType>();
        for (int i = 0; i < 18; i++) {
            allLoadDatas.Add((LoadDataType)i);
        }
    }

    IEnumerator GetLoadTask(LoadDataType type) {
        switch (type) {
            case LoadDataType.Task:
                return Singleton<MissionProxy>.instance.Req_GetCompleteTask();
            case LoadDataType.ResetTask:
                return Singleton<MissionProxy>.instance.Req_GetResetTaskUse();
            case LoadDataType.FullStarPrize:
                return Singleton<MissionProxy>.instance.Req_FullStarPrize(0, 0, 0);
            case LoadDataType.Friend:
                return SingletonMonoBehaviour<FriendManager>.instance.LoadFriends(FriendType.friendTypeAll);
            case LoadDataType.Lover:
                return SingletonMonoBehaviour<FriendManager>.instance.LoadLover();
            case LoadDataType.Chat:
                return SingletonMonoBehaviour<ChatManager>.instance.LoadChat();
            case LoadDataType.Mail:
                return SingletonMonoBehaviour<ChatManager>.instance.LoadMail();
            case LoadDataType.ItemList:
                return Singleton<ItemProxy>.instance.Req_GetItemList();
            case LoadDataType.ExperInfo:
                return Singleton<StoreProxy>.instance.Req_ExperInfo();
            case LoadDataType.SignInfo:
                return Singleton<SignInProxy>.instance.GetSignInfo();
            case LoadDataType.GuildTaskInfo:
                return Singleton<GuildTaskPanelProxy>.instance.GetTaskInfo(false);
            case LoadDataType.LoverTaskInfo:
                return Singleton<LoverTaskPanelProxy>.instance.GetLoverTaskInfo();
            case LoadDataType.ChainTask:
                return Singleton<QuestChainProxy>.instance.Req_GetChainTask(0);
            case LoadDataType.GuildInfo:
                return Singleton<GuildProxy>.instance.Req_GetRoleGuildInfo(0, false);
            case LoadDataType.UpdateTimeSpan:
                return Singleton<UpDateInfoProxy>.instance.GetUpdateTimeSpan();
            case LoadDataType.ActivityInfo:
                return Singleton<ActProxy>.instance.GetActivityInfoReq();
            case LoadDataType.SpecialActInfo:
                return Singleton<ActProxy>.instance.GetSpecialActInfoReq();
            case LoadDataType.GenerateInviteCode:
                return Singleton<InvGiftProxy>.instance.GenerateInviteCodeReq();
        }
        return null;
    }

    public void SetBirthday(DateTime date) {
        if (myPlayerData.privateInfo.BirthDay == date) {
            return;
        }
        StartCoroutine(SetBirthdayEnum(date));
    }

    IEnumerator SetBirthdayEnum(DateTime date) {
        PDBUpdateRolePersonReq req = new PDBUpdateRolePersonReq();
        req.nBirthday = DateTimeUtils.DateTimeToUnixTimestamp(date);
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.nRolePersonType = (int)RolePersonUpdateType.updateRoleTypeBirthday;
        WaitForResp<PDBUpdateRolePersonReq, PDBUpdateRolePersonResp> net = new WaitForResp<PDBUpdateRolePersonReq, PDBUpdateRolePersonResp>(req);
        yield return StartCoroutine(net);
        if (!net.error.HasValue) {
            myPlayerData.privateInfo.BirthDay = date;
            SingletonMonoBehaviour<RoleManager>.instance.UpdateMyRoleInfo();
        }
    }

    public void SetSign(string sign) {
        if (myPlayerData.privateInfo.privateInfo.szWords == sign) {
            return;
        }
        StartCoroutine(SetSignEnum(sign));
    }

    IEnumerator SetSignEnum(string sign) {
        PDBUpdateRolePersonReq req = new PDBUpdateRolePersonReq();
        req.szWord = sign;
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.nRolePersonType = (int)RolePersonUpdateType.updateRoleTypeWord;
        WaitForResp<PDBUpdateRolePersonReq, PDBUpdateRolePersonResp> net = new WaitForResp<PDBUpdateRolePersonReq, PDBUpdateRolePersonResp>(req);
        yield return StartCoroutine(net);
        if (!net.error.HasValue) {
            myPlayerData.privateInfo.privateInfo.szWords = sign;
            UpdateMyRoleInfo();
        }
    }

    /// <summary>
    /// NPCs are built from the local NPC table and cached. They never go through the server.
    /// </summary>
    public NPCPlayerPlayerPublicInfo GetNpc(long id) {
        RoleKey key = new RoleKey();
        key.roleId = id;
        key.type = RoleType.Npc;
        NPCPlayerPlayerPublicInfo npc;
        if (CachePlayerDic.ContainsKey(key)) {
            npc = CachePlayerDic[key] as NPCPlayerPlayerPublicInfo;
        }
        else {
            npc = new NPCPlayerPlayerPublicInfo();
            npc.ParseForNpcData(Singleton<NPCReader>.instance.GetItem(new NPCReader.TKey((int)id)));
            Util.TryAddValue(CachePlayerDic, key, npc);
        }
        return npc;
    }

    /// <summary>
    /// A login already in progress is ignored. A network login stops every coroutine on this object
    /// first, including the heartbeat and stamina timer, so nothing from the old session keeps
    /// running.
    /// </summary>
    public void Login(string userName, string passWord, int zoneId) {
        if (Logining) return;
        if (Const.standAlone) {
            LoginStandAlone(userName, passWord);
        }
        else {
            StopAllCoroutines();
            heatBeatEnum = null;
            repeatAction = null;
            StartCoroutine(LoginNetForSDK(userName, passWord, zoneId));
        }
    }

    /// <summary>
    /// Uses the SDK login path when a session key exists. Otherwise it uses a plain account login
    /// with an empty password.
    /// </summary>
    public IEnumerator Relogin() {
        if (mSessionKey != null) {
            yield return StartCoroutine(LoginNetForSDK(mAccount, mSessionKey, mZoneId));
        }
        else {
            yield return StartCoroutine(LoginNet(mAccount, string.Empty, mZoneId));
        }
    }

    public void LoginStandAlone(string userName, string passWord) {
        COSLoginReq req = new COSLoginReq();
        req.szAccountID = userName;
        COSLoginReq(req);
    }

    /// <summary>
    /// Clears the network and connects to the zone first, and stops if the connection fails. The
    /// role id is reset to 0 until EnterGame sets the real one.
    /// </summary>
    public IEnumerator LoginNet(string userName, string passWord, int zoneId) {
        if (!Const.standAlone) {
            SingletonBehaviour<NetworkManager>.instance.Clear();
            yield return StartCoroutine(NetMessageManager.Instance.Connect((uint)zoneId));
            if (!NetMessageManager.Instance.Connected) {
                yield break;
            }
        }
        mAccount = userName;
        mSessionKey = null;
        mZoneId = zoneId;
        NetMessageManager.Instance.SetRoleId(0);
        NetMessageManager.Instance.SetAccount(mAccount);
        COSLoginReq req = new COSLoginReq();
        req.szAccountID = mAccount;
        req.nZoneID = mZoneId;
        req.nTimeTick = SingletonMonoBehaviour<RoleManager>.instance.mLoginTick;
        WaitForResp<COSLoginReq, COSLoginResp> net = new WaitForResp<COSLoginReq, COSLoginResp>(req);
        Logining = true;
        yield return StartCoroutine(net);
        if (!net.error.HasValue) {
            LoginSuccess(net.resp);
        }
        else {
            // A Standalone error falls back to creating local player data without a server.
            if (net.error.GetValueOrDefault() == RespErrorType.Standalone && net.error.HasValue) {
                COSLoginReq(req);
            }
        }
        Logining = false;
    }

    public IEnumerator LoginNetForSDK(string uid, string sessionKey, int zoneId) {
        if (!Const.standAlone) {
            SingletonBehaviour<NetworkManager>.instance.Clear();
            yield return StartCoroutine(NetMessageManager.Instance.Connect((uint)zoneId));
            if (!NetMessageManager.Instance.Connected) {
                yield break;
            }
        }
        mAccount = uid;
        mSessionKey = sessionKey;
        mZoneId = zoneId;
        NetMessageManager.Instance.SetRoleId(0);
        NetMessageManager.Instance.SetAccount(mAccount);
        Logining = true;

        COSLoginReq req = new COSLoginReq();
        req.szAccountID = mAccount;
        req.szPlayerSignature = mSessionKey;
        req.nZoneID = mZoneId;
        req.nTimeTick = SingletonMonoBehaviour<RoleManager>.instance.mLoginTick;
        // mChannelId must hold a numeric string, or int.Parse throws.
        req.nSource = int.Parse(SingletonMonoBehaviour<RoleManager>.instance.mChannelId);
        WaitForResp<COSLoginReq, COSLoginResp> net = new WaitForResp<COSLoginReq, COSLoginResp>(req);
        // The request runs on NetMessageManager, so StopAllCoroutines on this object does not
        // cancel it.
        yield return NetMessageManager.Instance.StartCoroutine(net);
        if (!net.error.HasValue) {
            LoginSuccess(net.resp);
        }
        else {
            if (net.error.GetValueOrDefault() == RespErrorType.Standalone && net.error.HasValue) {
                COSLoginReq(req);
            }
        }
        Logining = false;
    }

    /// <summary>
    /// Sets the server time before entering the game, so stamina timing reads the correct clock.
    /// Accounts without a role go to registration instead.
    /// </summary>
    void LoginSuccess(COSLoginResp resp) {
        NetMessageManager.Instance.Login(resp.arrData);
        SingletonMonoBehaviour<SDKManager>.instance.SetServerId(mZoneId.ToString());
        Singleton<TimeManager>.instance.SetServerTick(resp.nServerTime);
        if (resp.bHasRole) {
            EnterGame(resp);
        }
        else {
            if (resp.szRandomName != null) SingletonMonoBehaviour<RegisterManager>.instance.RandomName = resp.szRandomName;
            else SingletonMonoBehaviour<RegisterManager>.instance.RandomName = string.Empty;
            SingletonBehaviour<GameManager>.instance.SetState(GameState.Register);
        }
        SetHeatTime(60f);
        Singleton<MessengerBottleProxy>.instance.PullBottleMsg();
    }

    /// <summary>
    /// Resets every per-session cache and manager. It also rebuilds allLoadDatas, so the next login
    /// loads all data types again.
    /// </summary>
    public void Clear() {
        GetRoleNetCache.Clear();
        CachePlayerDic.Clear();
        CachePlayerList.Clear();
        StopAllCoroutines();
        heatBeatEnum = null;
        repeatAction = null;
        SingletonMonoBehaviour<ChatManager>.instance.Clear();
        SingletonMonoBehaviour<FriendManager>.instance.Clear();
        Singleton<MissionProxy>.instance.Clear();
        SingletonBehaviour<NetworkManager>.instance.Clear();
        Singleton<GuildProxy>.instance.Clear();
        Singleton<GuildTaskPanelProxy>.instance.ClearTask();
        Singleton<LoverTaskPanelProxy>.instance.ClearTask();
        Singleton<ResourceManager>.instance.Clear();
        Singleton<HintProxy>.instance.Clear();
        SetLoadDatasForServer();
        Singleton<ItemProxy>.instance.Clear();
        Singleton<StoreProxy>.instance.Clear();
        Singleton<GuideProxy>.instance.Clear();
        Singleton<AvatarStyleProxy>.instance.Clear();
    }

    public void SDKLogin() {
        SingletonMonoBehaviour<SDKManager>.instance.LoginState = SDK_STATE.SDK_OK;
        NetMessageManager.Instance.Logout();
        if (SingletonBehaviour<GameManager>.instance.state == GameState.Login) {
            if (OnSDKLogin != null) OnSDKLogin();
            if (OnSDKLoginStateChanged != null) OnSDKLoginStateChanged();
        }
        else {
            LoginProxy.NeedLogin = true;
            SingletonBehaviour<GameManager>.instance.SetState(GameState.Login);
        }
    }

    public void SDKLoginFailed() {
        SingletonMonoBehaviour<SDKManager>.instance.LoginState = SDK_STATE.SDK_FAIL;
    }


    public void SDKLogout() {
        SingletonMonoBehaviour<SDKManager>.instance.LoginState = SDK_STATE.SDK_NOT;
        NetMessageManager.Instance.Logout();
        if (SingletonBehaviour<GameManager>.instance.state == GameState.Login) {
            if (OnSDKLogout != null) OnSDKLogout();
        }
        else {
            LoginProxy.NeedLogin = false;
            SingletonBehaviour<GameManager>.instance.SetState(GameState.Login);
        }
    }
    public System.Action OnSDKLogout;

    public void SDKSwitchAccount() {
        SingletonMonoBehaviour<SDKManager>.instance.LoginState = SDK_STATE.SDK_NOT;
        NetMessageManager.Instance.Logout();
        if (SingletonBehaviour<GameManager>.instance.state == GameState.Login) {
            if (OnSDKSwitchAccount != null) OnSDKSwitchAccount();
        }
        else {
            if (SDKManager.HasLoginPanel()) {
                LoginProxy.NeedLogin = false;
            }
            else {
                LoginProxy.NeedLogin = true;
            }
            SingletonBehaviour<GameManager>.instance.SetState(GameState.Login);
        }
    }
    public System.Action OnSDKSwitchAccount;

    public void SDKSwitchAccountFailed() {
        SingletonMonoBehaviour<SDKManager>.instance.LoginState = SDK_STATE.SDK_FAIL;
    }

    /// <summary>
    /// Only a numeric id is searched. Any other key leaves refData unchanged.
    /// </summary>
    public IEnumerator SearchRolePublicInfoByKey(string key, RefData<PlayerPublicInfo[]> refData) {
        long roleId = 0;
        long.TryParse(key, out roleId);
        if (roleId != 0) {
            RefData<PlayerPublicInfo> getRole = new RefData<PlayerPublicInfo>();
            yield return StartCoroutine(GetRolePublicInfo(roleId, getRole));
            if (getRole.data != null) {
                refData.data = new PlayerPublicInfo[] { getRole.data };
            }
        }
        else {
            DebugerLog.Log("ddd");
        }
    }

    public PlayerPublicInfo GetRoleInfoInCache(long roleId) {
        RoleKey key = new RoleKey();
        key.roleId = roleId;
        key.type = RoleType.Role;
        return GetRoleInfoInCache(key);
    }

    public PlayerPublicInfo GetRoleInfoInCache(RoleKey key) {
        if (CachePlayerDic.ContainsKey(key)) {
            return CachePlayerDic[key];
        }
        return null;
    }

    /// <summary>
    /// The key's type defaults to the first RoleType value, not necessarily Role.
    /// </summary>
    public void UpdateRoleName(long id, string nick) {
        RoleKey key = new RoleKey();
        key.roleId = id;

        if (CachePlayerDic.ContainsKey(key)) {
            CachePlayerDic[key].Nick = nick;
        }
        if (id == this.RoleId) {
            this.myPlayerData.publicInfo.Nick = nick;
            SingletonMonoBehaviour<SDKManager>.instance.PlayerRoleNameChagned(false, this.myPlayerData.publicInfo.Nick);
            this.UpdateMyRoleInfo();

            WeakAction.Execute(OnRolePersonUpdateAction, this.myPlayerData.publicInfo);
        }
    }

    public IEnumerator GetSimpleRolePublic(long roleId, RefData<PlayerPublicInfo> getRole) {
        RoleKey key = new RoleKey();
        key.type = RoleType.Role;
        key.roleId = roleId;
        yield return StartCoroutine(GetRolePublicInfo(key, getRole, new RoleInfoType[] {
            RoleInfoType.RoleInfoType_Public
        }));
    }

    /// <summary>
    /// Resolves a role's public info in this order: the player's own data, then the cache, then a
    /// batched server fetch. With no types given, it asks for public, attr, avatar, skill and
    /// online data. It never fetches the local player's own role.
    /// </summary>
    public IEnumerator GetRolePublicInfo(RoleKey key, RefData<PlayerPublicInfo> getRole, RoleInfoType[] types = null) {
        if (types == null) {
            types = new RoleInfoType[] { RoleInfoType.RoleInfoType_Public, RoleInfoType.RoleInfoType_Attr, RoleInfoType.RoleInfoType_Avatar, RoleInfoType.RoleInfoType_Skill, RoleInfoType.RoleInfoType_OnLine };
        }

        PlayerPublicInfo role = null;
        if (key.roleId == RoleId) {
            getRole.data = this.myPlayerData.publicInfo;
            yield break;
        }
        List<RoleInfoType> loadTypes = new List<RoleInfoType>();
        if (CachePlayerDic.ContainsKey(key)) {
            role = CachePlayerDic[key];
            // An overdue cache entry is dropped and every requested type is fetched again, instead
            // of only the missing ones.
            if (role.cacheOverdue) {
                RemoveRoleFromCache(key);
                loadTypes.AddRange(types);
                role = null;
            }
            else if (key.type == RoleType.Role || key.type == RoleType.DanceRole) {
                foreach (var t in types) {
                    if (Array.IndexOf(role.cacheTypes, t) == -1) {
                        loadTypes.Add(t);
                    }
                }
                getRole.data = role;
                if (loadTypes.Count == 0) {
                    // Calling AddPlayerDataInCache again moves the role to the end of
                    // CachePlayerList, marking it as recently used.
                    AddPlayerDataInCache(role);
                    yield break;
                }
            }
            else {
                getRole.data = role;
                yield break;
            }

        }
        else {
            loadTypes.AddRange(types);
        }
        // A roleId of 0 or below is never requested. The caller gets the cached data or nothing.
        if (key.roleId <= 0) {
            yield break;
        }

        CacheRoleInfoNet cacheNet = null;
        // If a fetch for this key is already in flight, this call joins it and adds its types
        // instead of queuing a second request. Types added after Update has already sent the batch
        // are not requested.
        if (!GetRoleNetCache.TryGetValue(key, out cacheNet)) {
            cacheNet = new CacheRoleInfoNet();
            cacheNet.roleKey = key;
            Util.TryAddValue(GetRoleNetCache, key, cacheNet);
            Util.TryAddValue(NeedLoadRoleNetCache, key, cacheNet);
        }
        foreach (var type in loadTypes) {
            cacheNet.AddType(type);
        }
        // Waits one frame at a time until Update has sent the batch and SendGetRoleInfoNet has
        // marked the cache as loaded.
        while (!cacheNet.loaded) {
            yield return null;
        }
        if (cacheNet.resp != null) {
            var resp = cacheNet.resp;
            role = GetRoleInfoInCache(key);
            if (role == null) {
                role = new PlayerPublicInfo();
            }
            var index = cacheNet.dataIndex;
            // The response arrays can be shorter than the index when a type was not requested. In
            // that case the fields already held are kept.
            if (resp.arrRolePublicInfo.Count > index) {
                PlayerData.ParsePublicInfo(resp.arrRolePublicInfo[index], ref role);
            }
            List<RoleInfoType> allTypes = new List<RoleInfoType>();
            role.AvatrInfo = resp.arrAvatarInfo.Count > index ? resp.arrAvatarInfo[index] : role.AvatrInfo;
            role.attrInfo = resp.arrRoleAttrInfo.Count > index ? resp.arrRoleAttrInfo[index] : role.attrInfo;
            role.skillInfo = resp.arrRoleSkillInfo.Count > index ? resp.arrRoleSkillInfo[index] : role.skillInfo;
            role.onLineInfo = resp.arrRoleOnlineInfo.Count > index ? resp.arrRoleOnlineInfo[index] : role.onLineInfo;
            // cacheTypes is rebuilt from the fields that are not null, so types loaded earlier
            // stay counted as cached.
            if (role.publicInfo != null) allTypes.Add(RoleInfoType.RoleInfoType_Public);
            if (role.AvatrInfo != null) allTypes.Add(RoleInfoType.RoleInfoType_Avatar);
            if (role.attrInfo != null) allTypes.Add(RoleInfoType.RoleInfoType_Attr);
            if (role.skillInfo != null) allTypes.Add(RoleInfoType.RoleInfoType_Skill);
            if (role.onLineInfo != null) allTypes.Add(RoleInfoType.RoleInfoType_OnLine);
            role.cacheTypes = allTypes.ToArray();
            getRole.data = role;
            AddPlayerDataInCache(role);
        }
        else {
            getRole.data = null;
        }
    }
    public IEnumerator GetRolePublicInfo(long roleId, RefData<PlayerPublicInfo> getRole) {
        RoleKey key = new RoleKey();
        key.roleId = roleId;
        yield return StartCoroutine(GetRolePublicInfo(key, getRole, null));
    }

    /// <summary>
    /// A role with no cached avatar is fetched on its own, and the result is not added to the
    /// cache.
    /// </summary>
    public IEnumerator GetRoleAvatarInfo(RoleKey key, RefData<List<uint>> refData) {
        PlayerPublicInfo role;
        bool GetForServer = true;

        if (CachePlayerDic.TryGetValue(key, out role)) {
            if (role.AvatrInfo != null) {
                GetForServer = false;
                refData.data = role.avatarList;
            }
        }

        if (GetForServer) {
            PDBGetRoleInfoReq req = new PDBGetRoleInfoReq();
            req.nRoleType = (int)RoleInfoType.RoleInfoType_Avatar;
            req.arrRoleID.Add(key.roleId);
            WaitForResp<PDBGetRoleInfoReq, PDBGetRoleInfoResp> net = new WaitForResp<PDBGetRoleInfoReq, PDBGetRoleInfoResp>(req);
            yield return StartCoroutine(net);
            if (!net.error.HasValue) {
                PDBGetRoleInfoResp resp = net.resp;
                if (role == null) {
                    role = new PlayerPublicInfo();
                }
                role.AvatrInfo = resp.arrAvatarInfo[0];
                refData.data = role.avatarList;
            }
        }
    }

    public IEnumerator GetRoleAvatarInfo(long roleId, RefData<List<uint>> refData) {
        RoleKey key = new RoleKey();
        key.roleId = roleId;
        yield return StartCoroutine(GetRoleAvatarInfo(key, refData));
    }

    public IEnumerator GetRoleRoleGeneralInfo(long[] roleIds, RefData<List<RoleGeneralInfo>> refData) {
        PDBGetRoleListInfoReq req = new PDBGetRoleListInfoReq();
        req.arrRoleID.AddRange(roleIds);
        WaitForResp<PDBGetRoleListInfoReq, PDBGetRoleListInfoResp> net = new WaitForResp<PDBGetRoleListInfoReq, PDBGetRoleListInfoResp>(req);
        yield return StartCoroutine(net);
        if (!net.error.HasValue) {
            refData.data = net.resp.arrRoleGeneralInfo;
        }
    }

    /// <summary>
    /// Merges the requested slots into the current assignment, then sends the complete set. A slot
    /// that is already in use takes the requested skill, which leaves any slot it held before.
    /// Throws if the two arrays differ in length.
    /// </summary>
    public IEnumerator SetSkillSlot(int[] skillIds, int[] indexs) {
        if (skillIds.Length != indexs.Length) {
            throw new Exception("skillIds and indexs len");
        }
        Dictionary<int, int> skillMap = new Dictionary<int, int>();

        foreach (SkillInfo info in this.myPlayerData.publicInfo.skillInfo.arrSkillInfo) {
            if (info.nSlotIdex != -1) {
                Util.TryAddValue(skillMap, info.nSlotIdex, (int)info.skillID);
            }
        }
        for (int i = 0; i < skillIds.Length; i++) {
            foreach (var slot in new List<int>(skillMap.Keys)) {
                if (skillMap[slot] == skillIds[i]) {
                    skillMap.Remove(slot);
                }
            }
            skillMap[indexs[i]] = skillIds[i];
        }
        List<int> skillidList = new List<int>();
        List<int> indexList = new List<int>();
        foreach (var k in skillMap) {
            indexList.Add(k.Key);
            skillidList.Add(k.Value);
        }
        yield return StartCoroutine(SetAllSkillSlot(skillidList.ToArray(), indexList.ToArray()));
    }

    /// <summary>
    /// After success, any skill not in the sent list loses its slot (set to -1). Slots are stored
    /// as the values from indexs.
    /// </summary>
    public IEnumerator SetAllSkillSlot(int[] skillIds, int[] indexs) {
        Dictionary<int, int> skillMap = new Dictionary<int, int>();
        PDBUpdateSkillSlotReq req = new PDBUpdateSkillSlotReq();
        req.nRoleID = this.RoleId;
        int index = 0;
        foreach (var skillId in skillIds) {
            req.arrSkillID.Add((GameSkillID)skillId);
            Util.TryAddValue(skillMap, skillId, indexs[index]);
            index++;
        }
        req.arrSlotIdx.AddRange(indexs);
        WaitForResp<PDBUpdateSkillSlotReq, PDBUpdateSkillSlotResp> net = new WaitForResp<PDBUpdateSkillSlotReq, PDBUpdateSkillSlotResp>(req);
        yield return StartCoroutine(net);
        if (!net.error.HasValue) {
            foreach (SkillInfo info in this.myPlayerData.publicInfo.skillInfo.arrSkillInfo) {
                if (skillMap.ContainsKey((int)info.skillID)) {
                    info.nSlotIdex = skillMap[(int)info.skillID];
                }
                else {
                    info.nSlotIdex = -1;
                }
            }

        }
    }

    /// <summary>
    /// The local player's own Role entry is never evicted.
    /// </summary>
    public void RemoveRoleFromCache(RoleKey key) {
        if (key.roleId == RoleId && key.type == RoleType.Role) {
            return;
        }
        if (CachePlayerDic.ContainsKey(key)) {
            var role = CachePlayerDic[key];
            CachePlayerList.Remove(role);
            CachePlayerDic.Remove(key);
        }
    }

    public void RemoveRoleFromCache(long roleid) {
        RoleKey key = new RoleKey();
        key.roleId = roleid;
        RemoveRoleFromCache(key);
    }

    /// <summary>
    /// Keeps CachePlayerDic and CachePlayerList in step. An existing entry is moved to the end of
    /// the list.
    /// </summary>
    public void AddPlayerDataInCache(PlayerPublicInfo role) {
        if (CachePlayerDic.ContainsKey(role.roleKey)) {
            CachePlayerList.Remove(role);
            CachePlayerList.Add(role);

            Util.TryAddValue(CachePlayerDic, role.roleKey, role);
        }
        else {
            CachePlayerDic.Add(role.roleKey, role);
            CachePlayerList.Add(role);
            // Once the list passes PlayerCacheNumer (100), the oldest entries are dropped from the
            // front of the list and from the dictionary.
            while (CachePlayerList.Count > PlayerCacheNumer) {
                PlayerPublicInfo lastRole = CachePlayerList[0];
                CachePlayerList.Remove(lastRole);
                CachePlayerDic.Remove(lastRole.roleKey);
            }
        }
        // A friend's nickname, when one is set, takes the place of the displayed Nick. Otherwise
        // the role's own name (OldNick) is restored.
        if (role.roleKey.type == RoleType.DanceRole || role.roleKey.type == RoleType.Role) {
            string nickName = SingletonMonoBehaviour<FriendManager>.instance.GetFriendNickName(role.RoleID);
            if (!string.IsNullOrEmpty(nickName)) {
                role.Nick = nickName;
            }
            else {
                role.Nick = role.OldNick;
            }
        }
        // cacheTime is set only the first time a role is cached, so moving an entry to the end of
        // the list does not reset how old it is.
        if (role.cacheTime == 0) {
            role.cacheTime = Singleton<TimeManager>.instance.GetServerSeconds();
        }
    }

    public void SetRoleNickName(long roleId, string nickName) {
        PlayerPublicInfo info = GetRoleInfoInCache(roleId);
        if (info != null) {
            if (!string.IsNullOrEmpty(nickName)) {
                info.Nick = nickName;
            }
            else {
                info.Nick = info.OldNick;
            }

            WeakAction.Execute(OnPlayerInfoChangeAction, info);
        }
    }

    public void UpdateMyPlayerAvatar(List<uint> list) {
        List<uint> tempList = new List<uint>();
        tempList.AddRange(list);
        myPlayerData.publicInfo.avatarList.Clear();
        myPlayerData.publicInfo.avatarList.AddRange(tempList);
        WeakAction.Execute(OnPlayerAvatarChangeAction, myPlayerData.publicInfo);
    }

    public void UpdateMyRoleInfo() {
        WeakAction.Execute(OnPlayerInfoChangeAction, this.myPlayerData.publicInfo);
    }
    public void UpdateMyPlayerAvatar(AvatarInfo avatarInfo) {
        myPlayerData.setAvatarList(avatarInfo);
        UpdateMyPlayerAvatar(myPlayerData.publicInfo.avatarList);
    }

    public void SetCustomPhoto() {
        if (myPlayerData.publicInfo.publicInfo.stHeadPic.picType == PicType.picTypeCustom) {
            return;
        }
        StartCoroutine(SetCustomPhotoNet());
    }

    IEnumerator SetCustomPhotoNet() {
        PDBUpdateRolePersonReq req = new PDBUpdateRolePersonReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.stHeadPic = new PicInfo();
        req.stHeadPic.picType = PicType.picTypeCustom;
        req.nRolePersonType = (int)RolePersonUpdateType.updateRoleTypeHeadPic;
        WaitForResp<PDBUpdateRolePersonReq, PDBUpdateRolePersonResp> net = new WaitForResp<PDBUpdateRolePersonReq, PDBUpdateRolePersonResp>(req, true);
        yield return StartCoroutine(net);
        if (!net.error.HasValue) {
            myPlayerData.publicInfo.publicInfo.stHeadPic.picType = PicType.picTypeCustom;
            UpdateMyRoleInfo();
        }
    }

    public void UploadCustomPic(bool pick) {

        StartCoroutine(UploadCustomPicNet(pick));
    }

    /// <summary>
    /// The pictures are requested at 308 by 308. The local head pic is updated only after the
    /// server accepts the upload.
    /// </summary>
    IEnumerator UploadCustomPicNet(bool pick) {

        string oldPicId = myPlayerData.publicInfo.publicInfo.stHeadPic.szFileID;
        WaitForPhoto wfp;
        if (pick) {
            wfp = new WaitForPhoto(WaitForPhoto.ControlType.Pick, oldPicId, 308, 308);
        }
        else {
            wfp = new WaitForPhoto(WaitForPhoto.ControlType.Take, oldPicId, 308, 308);
        }
        yield return StartCoroutine(wfp);
        if (string.IsNullOrEmpty(wfp.Error)) {
            PDBAddRolePicReq req = new PDBAddRolePicReq();
            req.stHeadPic = new PicInfo();
            req.stHeadPic.picType = PicType.picTypeCustom;
            req.stHeadPic.szFileID = wfp.FileId;
            req.stHeadPic.szFileUrl = wfp.FilePath;
            req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
            WaitForResp<PDBAddRolePicReq, PDBAddRolePicResp> net = new WaitForResp<PDBAddRolePicReq, PDBAddRolePicResp>(req);
            yield return StartCoroutine(net);
            if (!net.error.HasValue) {
                myPlayerData.publicInfo.publicInfo.stHeadPic.szFileID = req.stHeadPic.szFileID;
                myPlayerData.publicInfo.publicInfo.stHeadPic.szFileUrl = req.stHeadPic.szFileUrl;
                UpdateMyRoleInfo();
            }
        }
        else if (!string.IsNullOrEmpty(wfp.ErrorMsg)) {
            Singleton<MessageBoxManager>.instance.ShowMessage(wfp.ErrorMsg);
        }

    }

    public void SetQQ(string qq) {
        if (qq == SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.privateInfo.szQQ) {
            return;
        }
        StartCoroutine(SetQQBet(qq));
    }

    IEnumerator SetQQBet(string qq) {
        PDBUpdateRolePersonReq req = new PDBUpdateRolePersonReq();
        req.szQQ = qq;
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.nRolePersonType = (int)RolePersonUpdateType.updateRoleTypeQQ;
        WaitForResp<PDBUpdateRolePersonReq, PDBUpdateRolePersonResp> net = new WaitForResp<PDBUpdateRolePersonReq, PDBUpdateRolePersonResp>(req);
        yield return StartCoroutine(net);
        if (!net.error.HasValue) {
            SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.privateInfo.szQQ = qq;
            SingletonMonoBehaviour<RoleManager>.instance.UpdateMyRoleInfo();
            Singleton<MessageBoxManager>.instance.ShowMessage("QQ设置成功,我们会尽快和您联系~");
        }
    }

    public void SetFly(bool fly) {
        StartCoroutine(SetFlyNet(fly));
    }

    /// <summary>
    /// Waits one frame before sending the request. The local setting comes from the server
    /// response.
    /// </summary>
    IEnumerator SetFlyNet(bool fly) {
        yield return null;
        PDBUpdateRolePersonReq req = new PDBUpdateRolePersonReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.nRolePersonType = (int)RolePersonUpdateType.updateRoleTypeFly;
        req.nSetting = fly ? 1 : 0;
        WaitForResp<PDBUpdateRolePersonReq, PDBUpdateRolePersonResp> net = new WaitForResp<PDBUpdateRolePersonReq, PDBUpdateRolePersonResp>(req, true);
        yield return StartCoroutine(net);
        if (!net.error.HasValue) {
            myPlayerData.publicInfo.publicInfo.nSetting = net.resp.nSetting;
            UpdateMyRoleInfo();
        }
    }

    public void SetMyPic(int picId) {
        PicInfo info = myPlayerData.publicInfo.publicInfo.stHeadPic;

        if (info.picType == PicType.picTypeSys && info.nPicID == picId) {
            return;
        }
        StartCoroutine(SetMyPicNet(picId));
    }

    IEnumerator SetMyPicNet(int picId) {
        PDBUpdateRolePersonReq req = new PDBUpdateRolePersonReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.stHeadPic = new PicInfo();
        req.stHeadPic.picType = PicType.picTypeSys;
        req.stHeadPic.nPicID = picId;
        req.nRolePersonType = (int)RolePersonUpdateType.updateRoleTypeHeadPic;
        WaitForResp<PDBUpdateRolePersonReq, PDBUpdateRolePersonResp> net = new WaitForResp<PDBUpdateRolePersonReq, PDBUpdateRolePersonResp>(req, true);
        yield return StartCoroutine(net);
        if (!net.error.HasValue) {
            myPlayerData.publicInfo.publicInfo.stHeadPic.picType = PicType.picTypeSys;
            myPlayerData.publicInfo.publicInfo.stHeadPic.nPicID = picId;
            UpdateMyRoleInfo();
        }
    }

    //skill
    public void LearnSkill(int skillId, int level) {
        GameSkillReader.TInfo info = Singleton<GameSkillReader>.instance.GetItem(skillId, level);
        if (info != null) {
            string message = level == 1 ? string.Format(Singleton<StringTableReader>.instance.GetItem("learning_skills"), info.name) :
                                          string.Format(Singleton<StringTableReader>.instance.GetItem("up_skills"), info.name);
            Singleton<MessageBoxManager>.instance.ShowConfirmBox(message, (MessageBoxManager.Result result) => {
                if (result == MessageBoxManager.Result.OK) {
                    StartCoroutine(LearnSkillNet(skillId, level));
                }
            }, true);
        }
    }

    IEnumerator LearnSkillNet(int skillId, int level) {
        PDBLearnSkillReq req = new PDBLearnSkillReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.skillID = (GameSkillID)skillId;
        req.nLevel = (uint)level;
        WaitForResp<PDBLearnSkillReq, PDBLearnSkillResp> net = new WaitForResp<PDBLearnSkillReq, PDBLearnSkillResp>(req);
        yield return StartCoroutine(net);
        if (!net.error.HasValue) {
            myPlayerData.publicInfo.LearnSkill((int)net.resp.skillID, (int)net.resp.nLevel);
            WeakAction.Execute(OnPlayerSkillChangeAction, myPlayerData.publicInfo);
            WeakAction.Execute(OnPlayerInfoChangeAction, myPlayerData.publicInfo);
            if (level == 1) {
                Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("Skills_learn_success"));
            }
            else {
                Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("Skills_upgrading_success"));
            }
        }
    }

    /// <summary>
    /// Creates fresh local player data named after the account id and moves to registration without
    /// the server.
    /// </summary>
    private void COSLoginReq(COSLoginReq req) {
        SingletonMonoBehaviour<RoleManager>.instance.myPlayerData = new PlayerData();
        SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Nick = req.szAccountID;
        AddPlayerDataInCache(myPlayerData.publicInfo);
        Singleton<EventManager>.instance.DispatchEvent<GameState>(Singleton<EventManager>.instance.gameStateChange, GameState.Register);
    }

    #endregion

    #region Action

    /// <summary>
    /// Only updates roles already cached under RoleType.Role. Fields are applied only when the
    /// notice marks them as specified.
    /// </summary>
    void PDBRolePersonUpdateNoti(PDBRolePersonUpdateNoti noti) {
        RoleKey k = new RoleKey();
        k.type = RoleType.Role;
        k.roleId = noti.nRoleID;
        if (CachePlayerDic.ContainsKey(k)) {
            var player = CachePlayerDic[k];
            if (noti.szRoleNameSpecified) {
                player.Nick = noti.szRoleName;
                player.publicInfo.szRoleName = noti.szRoleName;
            }
            if (noti.nSettingSpecified) {
                player.publicInfo.nSetting = noti.nSetting;
            }
            WeakAction.Execute(OnRolePersonUpdateAction, player);
        }
    }

    /// <summary>
    /// Applies server asset changes and builds one chat line from every changed asset. For most
    /// currencies the delta is the new value minus the locally held value. Stamina uses new minus
    /// old from the notice, and experience uses the arrAsset value. Any loss suppresses the popup
    /// hint.
    /// </summary>
    void PDBUpdateRoleAssetNoti(PDBUpdateRoleAssetNoti noti) {
        bool getMsgFromUI = true;

        int count = noti.arrAssetType.Count;
        // All three arrays must be the same length, or the whole notice is ignored and no asset is
        // updated.
        if (count != noti.arrNewAsset.Count || count != noti.arrOldAsset.Count) {
            DebugerLog.LogError("PDBUpdateRoleAssetNoti Count Error!!!");
            return;
        }
        string chatMessage = string.Empty;
        SourceChannel sourceChanel = noti.source;
        string sourceKey = sourceChanel.ToString();
        if (Singleton<StringTableReader>.instance.HasItem(sourceKey)) {
            chatMessage += Singleton<StringTableReader>.instance.GetItem(sourceKey);
        }
        else {
            chatMessage += Singleton<StringTableReader>.instance.GetItem("you");
        }
        bool getMessage = true;
        bool isChatMessage = true;
        bool systemHint = true;

        List<string> addMsg = new List<string>();
        List<string> removeMsg = new List<string>();

        for (int i = 0; i < count; i++) {
            int newAsset = 0;
            switch (noti.arrAssetType[i]) {
                case AssetType.assetTypeNone:
                    {
                        break;
                    }
                case AssetType.assetTypeMoney:
                    {
                        // The delta is measured against the local value before it is overwritten.
                        // A local value of 100 and a new value of 150 give "50" in the added list.
                        newAsset = noti.arrNewAsset[i] - myPlayerData.privateInfo.privateInfo.nMoney;
                        if (newAsset > 0) {
                            addMsg.Add(string.Format("{0}{1}", newAsset, Singleton<StringTableReader>.instance.GetItem("Money")));
                        }
                        else if (newAsset < 0) {
                            removeMsg.Add(string.Format("{0}{1}", System.Math.Abs(newAsset), Singleton<StringTableReader>.instance.GetItem("Money")));
                            systemHint = false;
                        }
                        myPlayerData.privateInfo.privateInfo.nMoney = noti.arrNewAsset[i];
                        TalkingDataAngent.OnItemPurchase(noti.source.ToString(), 1, newAsset);
                        break;
                    }
                case AssetType.assetTypeScore:
                    {
                        newAsset = noti.arrNewAsset[i] - myPlayerData.privateInfo.privateInfo.nScore;
                        if (newAsset > 0) {
                            addMsg.Add(string.Format("{0}{1}", newAsset, Singleton<StringTableReader>.instance.GetItem("Score")));
                        }
                        else if (newAsset < 0) {
                            removeMsg.Add(string.Format("{0}{1}", System.Math.Abs(newAsset), Singleton<StringTableReader>.instance.GetItem("Score")));
                            systemHint = false;
                        }
                        myPlayerData.privateInfo.privateInfo.nScore = noti.arrNewAsset[i];
                        break;
                    }
                case AssetType.assetTypeGCoin:
                    {
                        newAsset = noti.arrNewAsset[i] - myPlayerData.privateInfo.privateInfo.nGCoin;
                        if (newAsset > 0) {
                            addMsg.Add(string.Format("{0}{1}", newAsset, Singleton<StringTableReader>.instance.GetItem("GCoin")));
                        }
                        else if (newAsset < 0) {
                            removeMsg.Add(string.Format("{0}{1}", System.Math.Abs(newAsset), Singleton<StringTableReader>.instance.GetItem("GCoin")));
                            systemHint = false;
                        }
                        myPlayerData.privateInfo.privateInfo.nGCoin = noti.arrNewAsset[i];
                        break;
                    }
                case AssetType.assetTypeGWealth:
                    {
                        newAsset = noti.arrNewAsset[i] - myPlayerData.privateInfo.privateInfo.nGWealth;
                        if (newAsset > 0) {
                            addMsg.Add(string.Format("{0}{1}", newAsset, Singleton<StringTableReader>.instance.GetItem("GWealth")));
                        }
                        else if (newAsset < 0) {
                            removeMsg.Add(string.Format("{0}{1}", System.Math.Abs(newAsset), Singleton<StringTableReader>.instance.GetItem("GWealth")));
                            systemHint = false;
                        }
                        myPlayerData.privateInfo.privateInfo.nGWealth = noti.arrNewAsset[i];
                        break;
                    }
                case AssetType.assetTypeExperience:
                    {
                        newAsset = noti.arrAsset[i];
                        if (newAsset > 0) {
                            addMsg.Add(string.Format("{0}{1}", newAsset, Singleton<StringTableReader>.instance.GetItem("AssetType_Experience")));
                        }
                        else if (newAsset < 0) {
                            removeMsg.Add(string.Format("{0}{1}", System.Math.Abs(newAsset), Singleton<StringTableReader>.instance.GetItem("AssetType_Experience")));
                            systemHint = false;
                        }
                        myPlayerData.privateInfo.privateInfo.nExperience = noti.arrNewAsset[i];
                        break;
                    }
                case AssetType.assetTypeLevel:
                    {
                        myPlayerData.publicInfo.publicInfo.nLevel = noti.arrNewAsset[i];
                        WeakAction.Execute(OnRoleLevelChange);
                        checkInvokeStamina();
                        SingletonMonoBehaviour<SDKManager>.instance.LevelChanged(myPlayerData.publicInfo.publicInfo.nLevel);
                        break;
                    }
                case AssetType.assetTypeAchieve:
                    {
                        myPlayerData.privateInfo.privateInfo.nAchieve = noti.arrNewAsset[i];
                        break;
                    }
                case AssetType.assetTypeStamina:
                    {
                        newAsset = noti.arrNewAsset[i] - noti.arrOldAsset[i];
                        if (newAsset > 0) {
                            addMsg.Add(string.Format("{0}{1}", newAsset, Singleton<StringTableReader>.instance.GetItem("Stamina")));
                        }
                        else if (newAsset < 0) {
                            removeMsg.Add(string.Format("{0}{1}", System.Math.Abs(newAsset), Singleton<StringTableReader>.instance.GetItem("Stamina")));
                            systemHint = false;
                        }
                        // Stamina is changed by the delta, not set to the new value, so any
                        // regeneration done locally in the meantime is kept.
                        myPlayerData.privateInfo.privateInfo.nStamina += newAsset;
                        if (myPlayerData.privateInfo.privateInfo.nStamina >= 500) {
                            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("stamina_full"));
                        }
                        checkInvokeStamina();
                        // VIP stamina sources replace the whole message with their own string.
                        // getMessage=false stops the Got/Consumed parts from being added to it.
                        if (sourceChanel == SourceChannel.sourceChannelVipNormal) {
                            chatMessage = Singleton<StringTableReader>.instance.GetItem("Activity_VIP_Add_Stamina", new object[] {
                                RoleVipLevel,
                                newAsset
                            });
                            getMessage = false;
                        }
                        else if (sourceChanel == SourceChannel.sourceChannelVipAutoStamina) {
                            chatMessage = Singleton<StringTableReader>.instance.GetItem("Activity_VIP_Add_Auto_Stamina", new object[] { RoleVipLevel });
                            getMessage = false;
                        }
                        break;
                    }
                case AssetType.assetTypeSoul:
                    {
                        newAsset = noti.arrNewAsset[i] - myPlayerData.privateInfo.privateInfo.nSoul;
                        if (newAsset > 0) {
                            addMsg.Add(string.Format("{0}{1}", newAsset, Singleton<StringTableReader>.instance.GetItem("soul2")));
                        }
                        else if (newAsset < 0) {
                            removeMsg.Add(string.Format("{0}{1}", System.Math.Abs(newAsset), Singleton<StringTableReader>.instance.GetItem("soul2")));
                            systemHint = false;
                        }
                        myPlayerData.privateInfo.privateInfo.nSoul = noti.arrNewAsset[i];
                        break;
                    }
                case AssetType.assetTypePrest:
                    {
                        newAsset = noti.arrNewAsset[i] - myPlayerData.privateInfo.privateInfo.nPrest;
                        if (newAsset > 0) {
                            addMsg.Add(string.Format("{0}{1}", newAsset, Singleton<StringTableReader>.instance.GetItem("Prest")));
                        }
                        else if (newAsset < 0) {
                            removeMsg.Add(string.Format("{0}{1}", System.Math.Abs(newAsset), Singleton<StringTableReader>.instance.GetItem("Prest")));
                            systemHint = false;
                        }
                        myPlayerData.privateInfo.privateInfo.nPrest = noti.arrNewAsset[i];
                        break;
                    }
                case AssetType.assetTypeDance:
                    {
                        myPlayerData.publicInfo.publicInfo.nDance = noti.arrNewAsset[i];

                        break;
                    }
                default:
                    break;
            }
        }
        if (getMessage) {
            if (addMsg.Count > 0) {
                chatMessage += Singleton<StringTableReader>.instance.GetItem("Got", new object[] { string.Join(",", addMsg.ToArray()) });
                if (removeMsg.Count > 0) {
                    chatMessage += ",";
                }
            }
            if (removeMsg.Count > 0) {
                chatMessage += Singleton<StringTableReader>.instance.GetItem("Consumed", new object[] { string.Join(",", removeMsg.ToArray()) });
            }
            if (addMsg.Count > 0 || removeMsg.Count > 0) {
                chatMessage += ".";
            }
        }
        // With no visible change, nothing is queued for chat or popup. The source text alone is
        // not shown.
        if (addMsg.Count > 0 || removeMsg.Count > 0) {
            switch (sourceChanel) {
                case SourceChannel.sourceChannelVipQTE:
                case SourceChannel.sourceNewStoreBuy:
                    systemHint = false;
                    break;
            }
        }
        else {
            systemHint = false;
            isChatMessage = false;
        }
        if (isChatMessage) {
            SaveAssetChatMessages.Add(chatMessage);
        }
        if (systemHint) {
            SaveAssetSystemMessages.Add(chatMessage);
        }

        switch (sourceChanel) {
            case SourceChannel.sourceTask:
            case SourceChannel.sourceLoverTask:
                getMsgFromUI = false;
                break;
        }
        // During gameplay, and for task sources, messages stay queued until UpdateAssetToUI is
        // called, so they do not interrupt the player.
        if (SingletonBehaviour<GameManager>.instance.state == GameState.GamePlay) {
            getMsgFromUI = false;
        }
        if (getMsgFromUI) {
            UpdateAssetToUI();
        }
    }

    /// <summary>
    /// Sends the queued chat lines and popups, then clears both queues so no message is shown
    /// twice.
    /// </summary>
    public void UpdateAssetToUI() {
        foreach (var chatMessage in this.SaveAssetChatMessages) {
            SingletonMonoBehaviour<ChatManager>.instance.AddSystemMessage(chatMessage);
        }
        SaveAssetChatMessages.Clear();
        foreach (string systermMessage in this.SaveAssetSystemMessages) {
            Singleton<MessageBoxManager>.instance.ShowMessage(systermMessage, 0, false);
        }
        SaveAssetSystemMessages.Clear();
        WeakAction.Execute(OnRoleAssetUpdate);
    }

    /// <summary>
    /// A level-up hint is registered only when the VIP level actually changes. The SVIP hint is
    /// registered on every notice that has the flag set.
    /// </summary>
    void PDBVIPUpdateNoti(RALSAVO.PDBVIPUpdateNoti noti) {
        this.myPlayerData.privateInfo.privateInfo.nVIPCost = noti.nCost;
        this.myPlayerData.publicInfo.publicInfo.vipLevel = noti.newVIP;
        if (noti.newVIP != noti.oldVIP) {
            ShowVipLevelUpHint hint = new ShowVipLevelUpHint((int)noti.newVIP);
            Singleton<HintProxy>.instance.Register(hint, false);
        }
        if (noti.bSVIP) {
            ShowVIPCustomerHint hint = new ShowVIPCustomerHint();
            Singleton<HintProxy>.instance.Register(hint, false);
        }
        WeakAction.Execute(OnRoleVipUpdate);
        UpdateMyRoleInfo();
    }

    void EnterGame(COSLoginResp resp) {
        EnterGame(resp.stRolePublicInfo, resp.stRolePrivateInfo, resp.stAvatarInfo, resp.stRoleAttrInfo, resp.stRoleSkillInfo, resp.stRoleItemBuffer, false);
        SingletonMonoBehaviour<WaitingRoomManager>.instance.SetChanelDetailInfo(resp.stChannelDetailInfo);
        SingletonMonoBehaviour<WaitingRoomManager>.instance.SetRoleChanelInfo(resp.stRoleChannelInfo);
    }

    public void EnterGame(COSCreateRoleResp resp) {
        EnterGame(resp.stRolePublicInfo, resp.stRolePrivateInfo, resp.stAvatarInfo, resp.stRoleAttrInfo, resp.stRoleSkillInfo, resp.stRoleItemBuffer, true);
        SingletonMonoBehaviour<WaitingRoomManager>.instance.SetChanelDetailInfo(resp.stChannelDetailInfo);
        SingletonMonoBehaviour<WaitingRoomManager>.instance.SetRoleChanelInfo(resp.stRoleChannelInfo);
    }

    /// <summary>
    /// Null public, private or avatar parts keep the existing values. Attr, skill and buffer are
    /// always overwritten, even with null. The role id is set on the network layer before login
    /// listeners run.
    /// </summary>
    void EnterGame(RolePublicInfo publicInfo, RolePrivateInfo privateInfo, AvatarInfo avatarInfo, RoleAttrInfo roleAttr, RoleSkillInfo skillAttr, RoleItemBuffer roleBuffer, bool isNewRole) {
        PlayerData data = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;

        if (publicInfo != null) {
            data.setPublicInfo(publicInfo);
        }
        if (privateInfo != null) {
            data.setPrivateInfo(privateInfo);
        }

        data.publicInfo.attrInfo = roleAttr;
        data.publicInfo.skillInfo = skillAttr;
        if (avatarInfo != null) {
            data.setAvatarList(avatarInfo);
        }
        data.publicInfo.itemBuffer = roleBuffer;
        isLogin = true;
        AddPlayerDataInCache(data.publicInfo);

        NetMessageManager.Instance.SetRoleId(SingletonMonoBehaviour<RoleManager>.instance.RoleId);
        WeakAction.Execute(OnRoleLoginAction);
        checkInvokeStamina();
        SingletonMonoBehaviour<SDKManager>.instance.setAccount(SingletonMonoBehaviour<RoleManager>.instance.mAccount, SingletonMonoBehaviour<RoleManager>.instance.mLoginTick, SingletonMonoBehaviour<RoleManager>.instance.mSessionKey, SingletonMonoBehaviour<RoleManager>.instance.RoleId.ToString());
        SingletonMonoBehaviour<SDKManager>.instance.SubmitExtendData(isNewRole);
        // Only returning roles go straight to the world map. New roles report their level and name
        // to the SDK instead.
        if (isNewRole) {
            SingletonMonoBehaviour<SDKManager>.instance.LevelChanged(data.publicInfo.Level);
            SingletonMonoBehaviour<SDKManager>.instance.PlayerRoleNameChagned(true, data.publicInfo.Nick);
        }
        else {
            SingletonBehaviour<GameManager>.instance.SetState(GameState.WorldMap);
        }
    }

    public void PreloadMyAvatar() {
        if (myPlayerData == null || myPlayerData.publicInfo == null || myPlayerData.publicInfo.avatarList == null) {
            return;
        }
        foreach (var avatar in myPlayerData.publicInfo.avatarList) {
            SingletonMonoBehaviour<AvatarLoader>.instance.AddPendingLoad(avatar);
        }
    }

    /// <summary>
    /// Called by the repeating action. It raises stamina by one only below the level's MaxSta, then
    /// rechecks so the timer stops at the cap.
    /// </summary>
    void addStamina() {
        LevelReader.TKey key = new LevelReader.TKey(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.publicInfo.nLevel);
        LevelReader.TInfo levelInfo = Singleton<LevelReader>.instance.GetItem(key);
        int maxSta = levelInfo.MaxSta;
        PlayerPrivateInfo myRoleInfo = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo;
        if (myRoleInfo.privateInfo.nStamina < maxSta) {
            myRoleInfo.privateInfo.nStamina++;
            if (myRoleInfo.privateInfo.nStamina >= 500) {
                Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("stamina_full"));
            }
            WeakAction.Execute(OnRoleAssetUpdate);
            checkInvokeStamina();
        }
    }

    /// <summary>
    /// Starts a repeating +1 stamina action while stamina is below the level's MaxSta, and cancels
    /// it at the cap. The first tick is lined up with the server clock. With recoverStaminaTime 300
    /// and server seconds 1000, the first tick comes after 300 - 1000 % 300 = 200 seconds, then
    /// every 300 seconds.
    /// </summary>
    void checkInvokeStamina() {
        LevelReader.TKey key = new LevelReader.TKey(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.publicInfo.nLevel);
        // MaxSta comes from the level table entry for the current level.
        LevelReader.TInfo levelInfo = Singleton<LevelReader>.instance.GetItem(key);
        int maxSta = levelInfo.MaxSta;
        PlayerPrivateInfo myRoleInfo = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo;
        if (myRoleInfo.privateInfo.nStamina < maxSta) {
            // Only one repeating action runs at a time, so a new local notification is registered
            // only when regeneration starts.
            if (repeatAction == null) {
                int serverSeconds = Singleton<TimeManager>.instance.GetServerSeconds();
                float t = PhysicalBuyProxy.recoverStaminaTime - serverSeconds % PhysicalBuyProxy.recoverStaminaTime;
                Debug.Log("delayTime add stamina: " + t);
                repeatAction = new RepeatActionForRealSecends(t, PhysicalBuyProxy.recoverStaminaTime, new System.Action(addStamina), 0);
                StartCoroutine(repeatAction);
                //体力恢复通知
                System.DateTime now = System.DateTime.Now;
                // The notification time is based on the device's local clock plus the seconds
                // needed to reach the cap.
                int needSecond = SingletonMonoBehaviour<PhysicalBuyProxy>.instance.calculatorAllStaminaSecond(serverSeconds, maxSta - myRoleInfo.privateInfo.nStamina);
                now = now.AddSeconds(needSecond);
                SingletonMonoBehaviour<LocalNotificationManager>.instance.RegisterMessage(Singleton<StringTableReader>.instance.GetItem("StaminaFullLocalNotification"), now);
            }
        }
        else {
            if(repeatAction != null) {
                repeatAction.Cancle();
                repeatAction = null;
            }
        }
    }

    /// <summary>
    /// Restarting the heartbeat with an unchanged interval is skipped, but only if a heartbeat is
    /// already running.
    /// </summary>
    public void SetHeatTime(float time) {
        if (heatBeatEnum != null && HeartBeatTime == time) {
            return;
        }
        HeartBeatTime = time;
        if (heatBeatEnum != null) {
            StopCoroutine(heatBeatEnum);
            heatBeatEnum = null;
        }
        heatBeatEnum = StartCoroutine(SendHeatBeat());
    }

    IEnumerator SendHeatBeat() {
        while (true) {
            yield return StartCoroutine(new WaitForRealSecends(HeartBeatTime));
            SetHeatBeatToServer();
        }

    }

    /// <summary>
    /// Builds the heartbeat request with the last known location. Failures would not show errors to
    /// the player.
    /// </summary>
    void SetHeatBeatToServer() {
        COSHeartBeatReq req = new COSHeartBeatReq();
        req.szAccountID = mAccount;
        req.nZoneID = mZoneId;
        req.fLatitude = SingletonMonoBehaviour<LocationManager>.instance.LastLatitude;
        req.fLongitude = SingletonMonoBehaviour<LocationManager>.instance.LastLongitude;
        WaitForResp<COSHeartBeatReq, COSHeartBeatResp> net = new WaitForResp<COSHeartBeatReq, COSHeartBeatResp>(req);
        net.showError = false;
    }

    /// <summary>
    /// Applies partial role updates to the local player or to a cached role. Roles not in the cache
    /// are ignored. Fields for private info are applied only to the local player.
    /// </summary>
    void PDBRoleInfoUpdateNoti(PDBRoleInfoUpdateNoti noti) {
        if (noti == null) {
            return;
        }
        var isMe = noti.nRoleID == RoleId;
        var info = isMe ? myPlayerData.publicInfo : GetRoleInfoInCache(noti.nRoleID);
        var info2 = isMe ? myPlayerData.privateInfo.privateInfo : null;
        if (noti.stAvatarInfo != null) {
            if (isMe) {
                UpdateMyPlayerAvatar(noti.stAvatarInfo);
            }
            else {
                if (info != null) {
                    info.AvatrInfo = noti.stAvatarInfo;
                    WeakAction.Execute(OnPlayerAvatarChangeAction, info);
                }
            }
        }
        if (noti.stRoleSkillInfo != null) {
            if (info != null) {
                info.skillInfo = noti.stRoleSkillInfo;
                WeakAction.Execute(OnPlayerSkillChangeAction, info);
            }
        }
        if (noti.stRoleAttrInfo != null) {
            if (info != null) {
                info.attrInfo = noti.stRoleAttrInfo;
                WeakAction.Execute(OnPlayerAttrChangeAction, info);
            }
        }
        if (noti.nPowerSpecified) {
            if (info != null) {
                info.publicInfo.nPower = noti.nPower;
                // This event always passes the local player's info, even when the notice is about
                // another role.
                WeakAction.Execute(OnPlayerInfoChangeAction, myPlayerData.publicInfo);
            }
        }
        if (noti.nBagCapSpecified) {
            if (isMe) {
                Singleton<ItemProxy>.instance.BagCapUpdate(noti.nBagCap);
            }
        }
        if (noti.nSlotCntSpecified) {
            if (info2 != null) {
                info2.nSlotCnt = noti.nSlotCnt;
            }
            if (info != null) {
                WeakAction.Execute(OnPlayerSkillChangeAction, info);
            }
        }
        if (noti.nBestRankSpecified) {
            if (info2 != null) {
                info2.nBestRank = noti.nBestRank;
            }
        }
        if (noti.stRoleItemBuffer != null) {
            if (info != null) {
                info.itemBuffer = noti.stRoleItemBuffer;
                WeakAction.Execute(OnPlayerBufferChangeAction, info);
            }
        }
        if (noti.nSendMoneySpecified) {
            if (info2 != null) {
                info2.nMoneySend = noti.nSendMoney;
            }
        }
    }

    /// <summary>
    /// Logs out through the SDK path first, then shows the reason. Unknown reasons use the generic
    /// text.
    /// </summary>
    void COSForceLogoutNoti(RALSAVO.COSForceLogoutNoti noti) {
        SDKLogout();
        string reason = Singleton<StringTableReader>.instance.GetItem("Logout_Reason");
        switch (noti.reason) {
            case LogoutReason.logoutReasonRelogin:
                reason = Singleton<StringTableReader>.instance.GetItem("Logout_Reason_Relogin");
                break;
            case LogoutReason.logoutReasonRoleClosed:
                reason = Singleton<StringTableReader>.instance.GetItem("Logout_Reason_RoleClosed");
                break;
            case LogoutReason.logoutReasonAntiPlugin:
                reason = Singleton<StringTableReader>.instance.GetItem("Logout_Reason_AntiPlugin");
                break;
            case LogoutReason.logoutReasonServerStop:
                reason = Singleton<StringTableReader>.instance.GetItem("Logout_Reason_ServerStop");
                break;
            case LogoutReason.logoutReasonVersionError:
                reason = Singleton<StringTableReader>.instance.GetItem("Logout_Reason_VersionError");
                break;
        }

        Singleton<MessageBoxManager>.instance.ShowMessageBox(reason);

    }

    void COSReloginNoti(RALSAVO.COSReloginNoti noti) {
        NetMessageManager.Instance.AutoReLogin();
    }




    #endregion

    protected override void OnDestroy() {
        base.OnDestroy();
        CancelInvoke("addStamina");
    }

    /// <summary>
    /// System headId 0 is treated as 1, and ids above 1000 use the special icon set. For example, a
    /// female headId of 5 gives "Icon/photo/girl(5)".
    /// </summary>
    public static string HeadPhotoUrl(Gender gender, uint headId, PicType headType) {
        if (headType == PicType.picTypeSys) {
            if (headId == 0) {
                headId = 1;
            }
            if (headId > 1000) {
                return string.Format("Icon/photo/special({0})", headId);
            }
            string genderString = gender == Gender.GENDER_MALE ? "boy" : "girl";
            return string.Format("Icon/photo/{0}({1})", genderString, headId);
        }
        else {
            return "Icon/photo/0";
        }
    }

    public void SetGuidePoint(GuideStage gp, bool needReq = true) {
        StartCoroutine(SetGuidePoint_Coroutine(gp, needReq));
    }

    /// <summary>
    /// The guide stage only moves forward. A lower stage is rejected unless it is GuideMV, which is
    /// still sent to the server without lowering the local value.
    /// </summary>
    IEnumerator SetGuidePoint_Coroutine(GuideStage gp, bool needReq = false) {
        DebugerLog.Log("-----GuideStage = " + gp.ToString());
        if ((int)guidePoint > (int)gp && gp != GuideStage.GuideMV) {
            yield break;
        }
        else if ((int)guidePoint <= (int)gp) {
            guidePoint = gp;
        }

        if (needReq) {
            PDBGuideStageReq req = new PDBGuideStageReq();
            req.nRoleID = RoleId;
            req.guideStage = gp;

            WaitForResp<PDBGuideStageReq, PDBGuideStageResp> net = new WaitForResp<PDBGuideStageReq, PDBGuideStageResp>(req);
            yield return StartCoroutine(net);
        }
    }

    public void Req_ButtonClick(Buttun type) {
        Req_ButtonClick((int)type);
    }

    public void Req_ButtonClick(int buttonId) {
        PDBButtunClickReq req = new PDBButtunClickReq();
        req.nRoleID = RoleId;
        req.nButtun = buttonId;
        if (SingletonBehaviour<NetworkManager>.instance != null)
            SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req);
    }

    public void Req_UIStay(RALSAVO.UIType eUIType, int time) {
        DebugerLog.Log("-----PDBUIStayReq = " + eUIType.ToString());
        PDBUIStayReq req = new PDBUIStayReq();
        req.nRoleID = RoleId;
        req.ui = eUIType;
        req.nTime = time;
        SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req);
    }


    /// <summary>
    /// Batches every role-info request queued since the last frame. Keys are grouped by the OR of
    /// their requested RoleInfoType flags, so roles that want the same set of data share one
    /// request. Each group is split into chunks of OnReqRoleIdCount ids. NeedLoadRoleNetCache is
    /// cleared afterwards, while GetRoleNetCache keeps each entry until its response arrives.
    /// </summary>
    void Update() {
        if (NeedLoadRoleNetCache.Count == 0) {
            return;
        }
        Dictionary<int, List<long>> typeMap = new Dictionary<int, List<long>>();
        Dictionary<int, List<CacheRoleInfoNet>> cacheMap = new Dictionary<int, List<CacheRoleInfoNet>>();
        foreach (var cache in NeedLoadRoleNetCache) {
            List<long> ids = null;
            int t = 0;
            // The type values are combined with bitwise OR into one mask. A mask only stands for a
            // distinct set if each RoleInfoType is a separate bit.
            foreach (var type in cache.Value.types) {
                t |= (int)type;
            }
            if (!typeMap.TryGetValue(t, out ids)) {
                ids = new List<long>();
                Util.TryAddValue(typeMap, t, ids);
                Util.TryAddValue(cacheMap, t, new List<CacheRoleInfoNet>());
            }
            cacheMap[t].Add(cache.Value);
            // Two keys with the same roleId but different RoleType can fall into the same mask.
            // The id is sent only once, and both caches read the same response slot.
            if (!ids.Contains(cache.Key.roleId)) {
                ids.Add(cache.Key.roleId);
            }
        }
        foreach (var kv in typeMap) {
            List<long> roleIds = kv.Value;
            // This loop makes Count / OnReqRoleIdCount + 1 chunks. With 45 ids and a chunk size of
            // 20 that is three chunks of 20, 20 and 5. With exactly 40 ids it is also three, and
            // the last chunk has a count of 0 and sends an empty id list.
            for (int i = 0; i < roleIds.Count / OnReqRoleIdCount + 1; i++) {
                PDBGetRoleInfoReq req = new PDBGetRoleInfoReq();
                int count = OnReqRoleIdCount;
                // The last chunk takes whatever ids remain. For 45 ids, chunk i=2 starts at 40 and
                // takes 45 - 40 = 5.
                if (i * OnReqRoleIdCount + OnReqRoleIdCount >= roleIds.Count) {
                    count = roleIds.Count - i * OnReqRoleIdCount;
                }
                req.arrRoleID.AddRange(roleIds.GetRange(i * OnReqRoleIdCount, count));
                req.nRoleType = kv.Key;
                List<CacheRoleInfoNet> caches = new List<CacheRoleInfoNet>();
                List<CacheRoleInfoNet> cList = cacheMap[req.nRoleType];
                foreach (CacheRoleInfoNet c in cList) {
                    // dataIndex is the role's position inside this chunk's id list. The response
                    // arrays are read at that position, so they must come back in request order.
                    int dataIndex = req.arrRoleID.IndexOf(c.roleKey.roleId);
                    if (dataIndex != -1) {
                        c.dataIndex = dataIndex;
                        caches.Add(c);
                    }
                }

                StartCoroutine(SendGetRoleInfoNet(req, caches));
            }
        }
        NeedLoadRoleNetCache.Clear();
    }

    /// <summary>
    /// Marks every waiting cache as Loaded even when the request fails, so the loops waiting on it
    /// in GetRolePublicInfo always finish. On failure resp stays null and the caller returns no
    /// data. Removing the key from GetRoleNetCache lets a later call start a new request.
    /// </summary>
    IEnumerator SendGetRoleInfoNet(PDBGetRoleInfoReq req, List<CacheRoleInfoNet> caches) {
        WaitForResp<PDBGetRoleInfoReq, PDBGetRoleInfoResp> net = new WaitForResp<PDBGetRoleInfoReq, PDBGetRoleInfoResp>(req);
        yield return StartCoroutine(net);
        foreach (var cache in caches) {
            if (!net.error.HasValue) {
                cache.resp = net.resp;
            }
            cache.loadState = CacheRoleInfoNet.LoadState.Loaded;
            if (GetRoleNetCache.ContainsKey(cache.roleKey)) {
                GetRoleNetCache.Remove(cache.roleKey);
            }
        }
    }

}
