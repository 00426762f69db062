/*
 * Connects the game to a native Android SDK layer and to a remote account service over HTTP.
 * Outbound calls go through an AndroidAgent component that Awake adds. Native results come back as
 * JSON strings to Callback, which sends each one by its callbackType to a handler that updates
 * RoleManager, ZoneManager, PhotoManager or COSManager. Zone lists, news and the CDN address are
 * fetched by HttpGet coroutines against a host that is resolved once from the native side, and
 * each of these requests is re-issued up to TRY_COUNT more times on failure. Requests that wait on
 * a native reply sit in a static table keyed by message index until CallUnityFunc completes them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;
using LitJson;
using ProtoBuf;

public class SDKManager : SingletonMonoBehaviour<SDKManager> {
    /// <summary>
    /// Retry ceiling shared by GetZoneInfo, GetNewsInfo and GetCDNInfo. tryCount starts at 0 and a
    /// retry happens only while tryCount &lt; 5, so at most six requests go out: the first one plus
    /// five retries. Each retry is issued at once from the failure callback, with no delay between
    /// attempts.
    /// </summary>
    public static readonly int TRY_COUNT = 5;
    /// <summary>
    /// Cached native version code, with -1 meaning not read yet. Awake fills it, and the
    /// VersionCode getter fills it again whenever the stored value is not positive.
    /// </summary>
    private static int sVersionCode = -1;
    /// <summary>
    /// Requests waiting for a native reply, keyed by their MessageIndex. The static
    /// SendMessageToSDK adds an entry before it sends. CallUnityFunc removes the entry once a reply
    /// carrying the same messageIndex arrives. The table is static, so every instance shares it.
    /// </summary>
    private static Dictionary<int, WaitForSDKMessage> messages = new Dictionary<int, WaitForSDKMessage>();
    /// <summary>
    /// Lazily filled caches for GetHost, getPublisher and getPlatformId. An empty string means not
    /// fetched yet. Once a non-empty value is stored, it is reused for the rest of the process
    /// instead of asking the native side again.
    /// </summary>
    private static string urlName = string.Empty;
    private static string publisher = string.Empty;
    private static string platformId = string.Empty;

    /// <summary>
    /// Raised from CallUnityFunc when the native side calls "enablePay" with code 0 and a bEnable
    /// parameter. The bool is passed straight through.
    /// </summary>
    public Action<bool> EnablePay;
    public Action<JsonData> PlatformSelectServer;
    /// <summary>
    /// Raised from CallUnityFunc when the native side calls "platformBindVisitor" with code 0.
    /// </summary>
    public Action PlatformBindVisitor;

    /// <summary>
    /// Set back to SDK_NOT by Login and Logout before the native call is made.
    /// </summary>
    public SDK_STATE LoginState { get; set; }
    /// <summary>
    /// Set to SDK_NOT at the start of every GetZoneInfo attempt, retries included. It becomes
    /// SDK_OK after a full parse and SDK_FAIL once retries run out. ZoneStateChanged fires only on
    /// those last two, never on an intermediate retry.
    /// </summary>
    public SDK_STATE ZoneState { get; set; }
    /// <summary>
    /// Follows the same pattern as ZoneState, but for GetNewsInfo, and signals through
    /// NewsStateChanged.
    /// </summary>
    public SDK_STATE NewsState { get; set; }

    /// <summary>
    /// Written only when a news response contains the matching key, so an earlier value survives a
    /// response that leaves the key out. Both stay null until the first such response.
    /// </summary>
    public string Version { get; private set; }
    public string CDN { get; private set; }

    /// <summary>
    /// Lazily read native version code, sent as the vc query parameter. For example, if Awake read
    /// 0 from the native side, the next read of this property calls the native side again. Only a
    /// positive value stops further lookups.
    /// </summary>
    public static int VersionCode
    {
        get
        {
            if (sVersionCode > 0)
            {
                return sVersionCode;
            }

            sVersionCode = GetVersionCode();

            return sVersionCode;
        }
    }

    /// <summary>
    /// One news entry parsed by GetNews. A field whose JSON key is missing keeps its default: text
    /// null, font size 0, spacing 0, and color (0,0,0,0), which is fully transparent.
    /// </summary>
    public class News
    {
        public string text;
        public int iFontSize;
        public Color color;
        public UIWidget.Pivot align;
        public int iSpaceY;
    }
    private string newsUrl;
    /// <summary>
    /// Cleared and refilled on every successful news response. NewsList returns this same list
    /// instance, so anyone holding it sees the refill.
    /// </summary>
    private List<News> newsList = new List<News>();
    public string NewsUrl
    {
        get
        {
            return newsUrl;
        }
    }
    public List<News> NewsList
    {
        get
        {
            return newsList;
        }
    }
    /// <summary>
    /// Native bridge component created in Awake. Every instance method that talks to the SDK goes
    /// through it, so it must exist before any of them is called.
    /// </summary>
    private AndroidAgent agent;

	/// <summary>
	/// Starts all three states at SDK_NOT and attaches the AndroidAgent to this GameObject. It then
	/// reads the version code eagerly, so VersionCode usually already holds a value by the time a
	/// request URL is built.
	/// </summary>
	protected override void Awake () 
	{
        LoginState = SDK_STATE.SDK_NOT;
        ZoneState = SDK_STATE.SDK_NOT;
        NewsState = SDK_STATE.SDK_NOT;

        agent = gameObject.AddComponent<AndroidAgent>();

        sVersionCode = GetVersionCode();
	}

    /// <summary>
    /// Starts an SDK login, unless a user agreement applies and has not been accepted yet. In that
    /// case the agreement panel opens and nothing else happens, so Login has to be called again
    /// after acceptance.
    /// </summary>
    public void Login()
    {
        if (HaveUserRule() && !GameSetting.GetUserRule())
        {
            Singleton<SystemProxy>.instance.ShowUserRulePanel();
            return;
        }

        SingletonMonoBehaviour<SDKManager>.instance.LoginState = SDK_STATE.SDK_NOT;

        // The coroutine runs on CoroutineProvider rather than on this object. agent.Login
        // therefore runs one frame after this call, once DelayLogin has yielded.
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(DelayLogin());
    }

    /// <summary>
    /// Waits one frame through yield return null, then asks the native side to log in. The result
    /// arrives later through Callback as a "login" callback.
    /// </summary>
    IEnumerator DelayLogin()
    {
        yield return null;

        agent.Login();
    }

    /// <summary>
    /// 获取SDK的登陆状态
    /// </summary>
    /// <returns>返回true, 表示已经登陆; 返回false, 表示没有登录</returns>
    /// <param name="doLoginWhenNotLogined">是否在未登录成功时，主动触发登录 (true: 未登录时，触发登录; false: 未登录时，仅返回状态。)</param>
    public bool isSDKLogined(bool doLoginWhenNotLogined)
    {
        return agent.IsLogined(doLoginWhenNotLogined);
    }

    public void Logout()
    {
        // The state is reset before the native logout. The native confirmation later reaches
        // OnLogoutResult, which notifies RoleManager only on code 0.
        SingletonMonoBehaviour<SDKManager>.instance.LoginState = SDK_STATE.SDK_NOT;

        agent.Logout();
    }

    public void SetResolution(int w, int h)
    {
        agent.SetResolution(w, h);
    }

    public void SwitchAccount()
    {
        agent.SwitchAccount();
    }

    public void SetServerId(string serverId)
    {
        // Tags the analytics agent with the server first, then passes the same id to the native
        // layer.
        TalkingDataAngent.SetGameServer(serverId);

        agent.SetServerId(serverId);
    }

    /// <summary>
    /// Sends the current role's profile to the native layer as JSON. The analytics and push
    /// identity calls at the top always run. After them, a missing zone, player data, public info
    /// or private info ends the method before anything reaches agent.SubmitExtendData.
    /// </summary>
    public void SubmitExtendData(bool isNewRole = false)
    {
        BuglyAgent.SetUserId(SingletonMonoBehaviour<RoleManager>.instance.mAccount);
        TalkingDataAngent.SetAccount(SingletonMonoBehaviour<RoleManager>.instance.mAccount);
        XGPushAgent.bindAccount(SingletonMonoBehaviour<RoleManager>.instance.mAccount);

        JsonData json = new JsonData();
        Zone zone = Singleton<ZoneManager>.instance.GetZone((uint)SingletonMonoBehaviour<RoleManager>.instance.mZoneId);
        // The zone is looked up by RoleManager.mZoneId. If no zone matches, the method returns
        // here and no JSON is sent.
        if (zone != null)
        {
            // Every value in this payload is written as a string, ids and levels included. pay
            // writes the zone id as a number instead.
            json[SDKConstants.Json_Zone_ID] = zone.id.ToString();
            json[SDKConstants.Json_Zone_Name] = zone.showName;
        }
        else
        {
            return;
        }

        if (SingletonMonoBehaviour<RoleManager>.instance.myPlayerData == null)
        {
            return;
        }

        PlayerPublicInfo publicInfo = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo;
        if (publicInfo != null)
        {
            json[SDKConstants.Json_Role_ID] = publicInfo.RoleID.ToString();
            json[SDKConstants.Json_Role_Name] = publicInfo.Nick;
            json[SDKConstants.Json_Role_Level] = publicInfo.Level.ToString();
            json[SDKConstants.Json_Role_VIPLevel] = publicInfo.VipLevel.ToString();

            TalkingDataAngent.SetGender(publicInfo.Gender);
        }
        else
        {
            return;
        }

        // The new-role flag is encoded as "1" or "0" rather than as a JSON bool.
        json[SDKConstants.Json_Role_IsNew] = isNewRole ? "1" : "0";

        PlayerPrivateInfo privateInfo = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo;
        if (privateInfo != null)
        {
            // The balance comes from the nested privateInfo.nMoney and is sent as a string.
            json[SDKConstants.Json_Role_Balance] = privateInfo.privateInfo.nMoney.ToString();
        }
        else
        {
            return;
        }

        // A player without a guild sends an empty guild name; the key is still written.
        string guildName = string.Empty;
        if (Singleton<GuildProxy>.instance.myGuildInfo != null)
        {
            guildName = Singleton<GuildProxy>.instance.myGuildInfo.guildName;
        }
        json[SDKConstants.Json_Guild_Name] = guildName;

        json["accountid"] = SingletonMonoBehaviour<RoleManager>.instance.mAccount;

        // ToJson is called twice on the same tree, once for the log and once for the agent, so
        // both get identical text.
        alvatro.DebugerLog.Log(json.ToJson());

        agent.SubmitExtendData(json.ToJson());
    }

    public void LevelChanged(int newLevel)
    {
        TalkingDataAngent.SetLevel(newLevel);

        agent.LevelChanged(newLevel);
    }

    public void PlayerRoleNameChagned(bool isCreate, string roleName)
    {
        TalkingDataAngent.SetAccountName(roleName);

        agent.PlayerRoleNameChagned(isCreate, roleName);
    }

    /// <summary>
    /// Builds the payment request JSON and hands it to the native payment flow. A missing zone,
    /// public info or private info ends the method without a native call. The payment outcome comes
    /// back through Callback as "pay".
    /// </summary>
    public void pay(int amount, int type, string productId, string productName, string source)
    {
        JsonData data = new JsonData();
        data["pfid"] = SingletonMonoBehaviour<RoleManager>.instance.mPlatFormId;//当前登陆的平台ID, SDK回调返回 (uri中带有的参数)
        data["pfuid"] = SingletonMonoBehaviour<RoleManager>.instance.mOpenId;//SDK分配的openId
        data["source"] = source;

        Zone zone = Singleton<ZoneManager>.instance.GetZone((uint)SingletonMonoBehaviour<RoleManager>.instance.mZoneId);
        if (zone != null)
        {
            // Unlike SubmitExtendData, the zone id here is stored as a JSON number, not a string.
            data[SDKConstants.Json_Zone_ID] = zone.id;
            data[SDKConstants.Json_Zone_Name] = zone.showName;
        }
        else
        {
            return;
        }

        // Example: amount 6 becomes 600. The multiplication is in int, so amount must stay below
        // 21,474,837 for the product to fit.
        data[SDKConstants.JSON_Pay_Amount] = amount * 100;//充值永远以分为单位
        data["paytype"] = type.ToString();//1为宝石、2为时装、3为月卡 大数值为用户角色ID
        data[SDKConstants.JSON_Product_ID] = productId;
        data[SDKConstants.JSON_Product_Name] = productName;
        
        // The role fields use the same keys and string formatting as SubmitExtendData, so the
        // native side sees one shape for both.
        PlayerPublicInfo publicInfo = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo;
        if (publicInfo != null)
        {
            data[SDKConstants.Json_Role_ID] = publicInfo.RoleID.ToString();
            data[SDKConstants.Json_Role_Name] = publicInfo.Nick;
            data[SDKConstants.Json_Role_Level] = publicInfo.Level.ToString();
            data[SDKConstants.Json_Role_VIPLevel] = publicInfo.VipLevel.ToString();
        }
        else
        {
            return;
        }

        string guildName = string.Empty;
        if (Singleton<GuildProxy>.instance.myGuildInfo != null)
        {
            guildName = Singleton<GuildProxy>.instance.myGuildInfo.guildName;
        }
        data[SDKConstants.Json_Guild_Name] = guildName;

        // The balance is read after the guild name here, the reverse of SubmitExtendData; the key
        // set is the same.
        PlayerPrivateInfo privateInfo = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo;
        if (privateInfo != null)
        {
            data[SDKConstants.Json_Role_Balance] = privateInfo.privateInfo.nMoney.ToString();
        }
        else
        {
            return;
        }

        data["accountid"] = SingletonMonoBehaviour<RoleManager>.instance.mAccount;

        alvatro.DebugerLog.Log(data.ToJson());

        agent.Pay(data.ToJson());
    }

    #region Share
    /// <summary>
    /// Packs all six share arguments into one JSON object and passes it to the native share call.
    /// Every key is written even when its argument is null or empty.
    /// </summary>
    public void share(string title, string content, string desc, string linkUrl, string localPath, string platform)
    {
        JsonData data = new JsonData();
        data["title"] = title;
        data["content"] = content;
        data["desc"] = desc;
        data["linkUrl"] = linkUrl;
        data["localPath"] = localPath;
        data["platform"] = platform;
        string json = data.ToJson();
        agent.Share(json);
    }

    public string getSharePlatforms()
    {
        // Generic native call by method name that returns the SDK's share platform list as a
        // string.
        return agent.CallSdkApi<string>("getSharePlatforms");
    }

    /// <summary>
    /// Requests the share config from host + "/share/" + publisher + "?pfid=" + platform id. The
    /// caller's handler receives the raw response body unparsed, and error receives the WWW error
    /// text.
    /// </summary>
    public void getShareConfig(Action<string> handler, Action<string> error)
    {
        StringBuilder buffer = new StringBuilder();
        buffer.Append(GetHost()).Append("/share/").Append(SingletonMonoBehaviour<RoleManager>.instance.mPublisher).Append("?")
            .Append("pfid=").Append(SingletonMonoBehaviour<RoleManager>.instance.mPlatFormId);

        alvatro.DebugerLog.Log(buffer.ToString());
        StartCoroutine(HttpGet(buffer.ToString(), handler, error));
    }

    #endregion
    /// <summary>
    /// Returns false only for the default publisher combined with one of the four listed platform
    /// ids. Any other platform id under the default publisher returns true, and so does any other
    /// publisher.
    /// </summary>
    public bool HasSDK()
    {
        if (SingletonMonoBehaviour<RoleManager>.instance.mPublisher == RoleManager.DEFAULT_PUBLISHER)
        {
            return !(
                SingletonMonoBehaviour<RoleManager>.instance.mPlatFormId == "0" || 
                SingletonMonoBehaviour<RoleManager>.instance.mPlatFormId == "997" || 
                SingletonMonoBehaviour<RoleManager>.instance.mPlatFormId == "998" || 
                SingletonMonoBehaviour<RoleManager>.instance.mPlatFormId == "999"
            );
        }

        return true;
    }

    /// <summary>
    /// Returns the service base URL. It asks the native side once, and if that comes back empty it
    /// falls back to the built-in host. The result is cached in urlName.
    /// </summary>
    private static string GetHost()
    {
        if (!string.IsNullOrEmpty(urlName))
        {
            return urlName;
        }

        urlName = AndroidAgent.GetSDKURL();
        if (string.IsNullOrEmpty(urlName))
        {
            urlName = "https://openapi.game-service.example";
        }

        return urlName;
    }

    /// <summary>
    /// Same lazy pattern as GetHost: the native publisher is used, or RoleManager.DEFAULT_PUBLISHER
    /// when the native value is empty.
    /// </summary>
    public static string getPublisher()
    {
        if (!string.IsNullOrEmpty(publisher))
        {
            return publisher;
        }

        publisher = AndroidAgent.GetPublisher();
        if (string.IsNullOrEmpty(publisher))
        {
            publisher = RoleManager.DEFAULT_PUBLISHER;
        }

        return publisher;
    }

    /// <summary>
    /// Same lazy pattern: the native platform id is used, or RoleManager.DEDAULT_PLATFORM_ID when
    /// the native value is empty.
    /// </summary>
    public static string getPlatformId()
    {
        if (!string.IsNullOrEmpty(platformId))
        {
            return platformId;
        }

        platformId = AndroidAgent.GetPlatformId();
        if (string.IsNullOrEmpty(platformId))
        {
            platformId = RoleManager.DEDAULT_PLATFORM_ID;
        }

        return platformId;
    }

    /// <summary>
    /// Calls a static Java helper through JNI. The using block disposes the AndroidJavaClass handle
    /// once the int is read.
    /// </summary>
    private static int GetVersionCode()
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.altarix.ralsavo.utils.PackageUtil"))
        {
            return cls.CallStatic<int>("getVersionCode");
        }
    }

    /// <summary>
    /// These static queries each ask the native side directly on every call and cache nothing, so a
    /// result can change if the native side changes.
    /// </summary>
    public static bool HasLoginPanel()
    {
        return AndroidAgent.HasLoginPanel();
    }

    public static bool HasZonePanel()
    {
        return AndroidAgent.HasZonePanel();
    }

    public static bool HasPayPanel()
    {
        return AndroidAgent.HasPayPanel();
    }

    public static bool HasGM()
    {
        return AndroidAgent.HasGM();
    }

    public static bool HaveUserRule()
    {
        return AndroidAgent.HasUserRule();
    }

    /// <summary>
    /// Generic native call by method name. The string must match the native method name exactly.
    /// </summary>
    public bool IsVisitor()
    {
        return agent.CallSdkApi<bool>("IsVisitor");
    }

    public static string GetTalkingDataChannelID()
    {
        return AndroidAgent.GetTalkingDataChannelID();
    }

    /// <summary>
    /// The show and hide pairs below are plain name-based native calls with no return value. Each
    /// name string must match the native side exactly.
    /// </summary>
    public void ShowSelectPlatformServer()
    {
        agent.CallSdkApi("ShowSelectPlatformServer");
    }

    public void HideSelectPlatformServer()
    {
        agent.CallSdkApi("HideSelectPlatformServer");
    }

    public void ShowPlatformPayPanel()
    {
        agent.CallSdkApi("ShowPlatformPayPanel");
    }

    public void HidePlatformPayPanel()
    {
        agent.CallSdkApi("HidePlatformPayPanel");
    }

    public void ShowPlatformGMPanel()
    {
        agent.CallSdkApi("ShowPlatformGMPanel");
    }

    public void HidePlatformGMPanel()
    {
        agent.CallSdkApi("HidePlatformGMPanel");
    }

    public void ShowBindAccount()
    {
        agent.CallSdkApi("ShowBindAccount");
    }

    public void HideBindAccount()
    {
        agent.CallSdkApi("HideBindAccount");
    }

    /// <summary>
    /// Exchanges the SDK login credentials for a game session on the given zone. On ret "0" with
    /// all required keys present, it overwrites the RoleManager identity fields and calls
    /// RoleManager.Login. Parse errors, server refusals with a description, and network errors each
    /// show their own localized message. Unlike GetZoneInfo, there is no retry.
    /// </summary>
    public void EnterZone(string name)
    {
        StringBuilder buffer = new StringBuilder();
        // URL shape: host/auth/publisher?uid=…&token=…&zoneid=<name>&pfid=…&openid=…. Only openid
        // is percent-escaped here.
        buffer.Append(GetHost()).Append("/auth/").Append(SingletonMonoBehaviour<RoleManager>.instance.mPublisher).Append("?")
            .Append("uid=").Append(SingletonMonoBehaviour<RoleManager>.instance.mGalvanexID)
            .Append("&token=").Append(SingletonMonoBehaviour<RoleManager>.instance.mAccessToken)
            .Append("&zoneid=").Append(name)
            .Append("&pfid=").Append(SingletonMonoBehaviour<RoleManager>.instance.mPlatFormId)
            .Append("&openid=").Append(Uri.EscapeDataString(SingletonMonoBehaviour<RoleManager>.instance.mOpenId));

        // Only the part before '?' is logged, so the query parameters, the token among them, never
        // reach the log.
        Util.LogDebug(buffer.ToString().Split('?')[0]);

        StartCoroutine(
            HttpGet(
                buffer.ToString(), (string text) => {
                    try
                    {
                        JsonData json = LitJson.JsonMapper.ToObject(text);

                        // ret is compared as text, so a numeric 0 and a string "0" both match. A
                        // missing ret leaves an empty string, which falls into the failure branch.
                        string ret = string.Empty;
                        if (json.Keys.Contains("ret"))
                        {
                            ret = json["ret"].ToString();
                        }

                        if (ret == "0")
                        {
                            // All five keys must be present. If any is missing under ret "0", no
                            // field changes and no message is shown.
                            if (json.Keys.Contains("accountid") &&
                                json.Keys.Contains("openid") &&
                                json.Keys.Contains("channelid") &&
                                json.Keys.Contains("skey") &&
                                json.Keys.Contains("zoneid"))
                            {
                                SingletonMonoBehaviour<RoleManager>.instance.mOpenId = json["openid"].ToString();
                                SingletonMonoBehaviour<RoleManager>.instance.mAccount = json["accountid"].ToString();
                                SingletonMonoBehaviour<RoleManager>.instance.mSessionKey = json["skey"].ToString();
                                // int.Parse throws on a non-numeric zoneid, which sends control to
                                // the catch below and shows the parse-failed message.
                                SingletonMonoBehaviour<RoleManager>.instance.mZoneId = int.Parse(json["zoneid"].ToString());
                                SingletonMonoBehaviour<RoleManager>.instance.mChannelId = json["channelid"].ToString();
                                // The explicit LitJson cast requires "time" to be a JSON integer.
                                // Any other type throws and ends up in the same catch.
                                SingletonMonoBehaviour<RoleManager>.instance.mLoginTick = (int)json["time"];//登录成功的服务器时间

                                Util.LogDebug("accountid:" + SingletonMonoBehaviour<RoleManager>.instance.mAccount + 
                                              " zoneId:" + SingletonMonoBehaviour<RoleManager>.instance.mZoneId);

                                // RoleManager.Login receives the values just stored, so the
                                // session key and zone id come from this response and not from
                                // earlier state.
                                SingletonMonoBehaviour<RoleManager>.instance.Login(
                                    SingletonMonoBehaviour<RoleManager>.instance.mAccount, 
                                    SingletonMonoBehaviour<RoleManager>.instance.mSessionKey, 
                                    SingletonMonoBehaviour<RoleManager>.instance.mZoneId
                                );
                            }
                        }
                        else if (json.Keys.Contains("retdesc"))
                        {
                            string retdesc = json["retdesc"].ToString();
                            Util.LogDebug("retdesc:" + retdesc);

                            string strLoginReturnFailed = Singleton<StringTableReader>.instance.GetItem("loginReturnFailed");
                            Singleton<MessageBoxManager>.instance.ShowMessage(strLoginReturnFailed);
                        }
                    }
                    catch (Exception ex)
                    {
                        Util.LogDebug(ex.ToString());

                        string strLoginJsonParseFailed = Singleton<StringTableReader>.instance.GetItem("loginJsonParseFailed");
                        Singleton<MessageBoxManager>.instance.ShowMessage(strLoginJsonParseFailed);
                    }
                }, (string error)=>{
                    Util.LogDebug(error);

                    string strLoginError = Singleton<StringTableReader>.instance.GetItem("loginError");
                    Singleton<MessageBoxManager>.instance.ShowMessage(strLoginError);
                }
            )
        );
    }

	/// <summary>
	/// Downloads the zone list, the recently used zones, the advertised zones and the player's
	/// roles, and pushes them into ZoneManager. The attempt counts as failed when ret is not 0,
	/// when parsing throws, or when the request errors; each failure calls GetZoneInfo again with
	/// tryCount + 1 until TRY_COUNT is reached. Example: every attempt failing gives requests with
	/// tryCount 0 through 5, then SDK_FAIL and one ZoneStateChanged call.
	/// </summary>
	public void GetZoneInfo(int tryCount = 0)
    {
        alvatro.DebugerLog.Log("GetZoneInfo: tryCount=" + tryCount);

        ZoneState = SDK_STATE.SDK_NOT;

        StringBuilder buffer = new StringBuilder();
        // URL shape: host/zoneinfo/publisher?pfid=…&openid=<escaped>&token=…&uid=…&vc=<version
        // code>. Only the path is logged.
        buffer.Append(GetHost()).Append("/zoneinfo/").Append(SingletonMonoBehaviour<RoleManager>.instance.mPublisher).Append("?")
            .Append("pfid=").Append(SingletonMonoBehaviour<RoleManager>.instance.mPlatFormId)
            .Append("&openid=").Append(WWW.EscapeURL(SingletonMonoBehaviour<RoleManager>.instance.mOpenId))
            .Append("&token=").Append(SingletonMonoBehaviour<RoleManager>.instance.mAccessToken)
            .Append("&uid=").Append(SingletonMonoBehaviour<RoleManager>.instance.mGalvanexID)
            .Append("&vc=").Append(VersionCode);
        alvatro.DebugerLog.Log(buffer.ToString().Split('?')[0]);

        StartCoroutine(
            HttpGet(
                buffer.ToString(), (string text)=>{
                    alvatro.DebugerLog.Log(text);

                    try
                    {
                        JsonData json = LitJson.JsonMapper.ToObject(text);

                        // ret defaults to -1 and is replaced only when the JSON value is an
                        // integer. A ret sent as the string "0" therefore still counts as a
                        // failure and triggers a retry.
                        int ret = -1;
                        if (json.Keys.Contains("ret"))
                        {
                            JsonData retData = json["ret"];
                            if(retData.IsInt)
                            {
                                ret = System.Convert.ToInt32(retData.ToString());
                            }
                        }
                        if(ret != 0)
                        {
                            // The retry starts a new request in a new coroutine, and this callback
                            // returns at once. The retry's own callbacks decide the final state.
                            if(tryCount < TRY_COUNT)
                            {
                                GetZoneInfo(tryCount+1);
                            }
                            else
                            {
                                // After the last attempt, the server's retdesc is shown as is, not
                                // through the string table as EnterZone does. Then the failure is
                                // broadcast.
                                if(json.Keys.Contains("retdesc"))
                                {
                                    string retdesc = json["retdesc"].ToString();
                                    alvatro.DebugerLog.Log("retdesc:" + retdesc);

                                    Singleton<MessageBoxManager>.instance.ShowMessage(retdesc);
                                }
                                ZoneState = SDK_STATE.SDK_FAIL;

                                if (SingletonMonoBehaviour<RoleManager>.instance.ZoneStateChanged != null)
                                {
                                    SingletonMonoBehaviour<RoleManager>.instance.ZoneStateChanged();
                                }
                            }
                            return;
                        }

                        // The account id from this response replaces mAccount only when the native
                        // side reports a login panel. openid and channelid are copied whenever
                        // present.
                        if (HasLoginPanel() && json.Keys.Contains("accountid"))
                        {
                            JsonData jsonAccountId = json["accountid"];
                            SingletonMonoBehaviour<RoleManager>.instance.mAccount = jsonAccountId.ToString();
                        }

                        if (json.Keys.Contains("openid"))
                        {
                            JsonData jsonOpenId = json["openid"];
                            SingletonMonoBehaviour<RoleManager>.instance.mOpenId = jsonOpenId.ToString();
                        }
                        if (json.Keys.Contains("channelid"))
                        {
                            JsonData jsonChannelId = json["channelid"];
                            SingletonMonoBehaviour<RoleManager>.instance.mChannelId = jsonChannelId.ToString();
                        }

                        // The count is reset before parsing, so a missing or non-integer zonecnt
                        // leaves it at 0.
                        Singleton<ZoneManager>.instance.ZoneTotalCount = 0;
                        if (json.Keys.Contains("zonecnt"))
                        {
                            JsonData jsonZoneCnt = json["zonecnt"];
                            if (jsonZoneCnt.IsInt)
                            {
                                Singleton<ZoneManager>.instance.ZoneTotalCount = System.Convert.ToInt32(jsonZoneCnt.ToString());
                                alvatro.DebugerLog.Log("Zone Count: " + Singleton<ZoneManager>.instance.ZoneTotalCount.ToString());
                            }
                        }

                        // Separator for the "host:port" strings that GetZone splits.
                        char[] separator = { ':' };

                        // Each ZoneManager list is cleared right before its section is read. If
                        // parsing throws partway through, a list can be left half-filled until the
                        // retry clears it again.
                        Singleton<ZoneManager>.instance.ClearLastZone();
                        if (json.Keys.Contains("lastlogzone"))
                        {
                            JsonData jsonLastLogZone = json["lastlogzone"];
                            if (jsonLastLogZone.IsArray)
                            {
                                int len = jsonLastLogZone.Count;
                                alvatro.DebugerLog.Log("Last Zone Begin: count=" + len);
                                for (int i = 0; i < len; ++i)
                                {
                                    // GetZone returns null for an entry that is not an array, and
                                    // that null is pushed unchanged.
                                    Singleton<ZoneManager>.instance.PushLastZone(GetZone(jsonLastLogZone[i], separator));
                                }
                                alvatro.DebugerLog.Log("Last Zone End");
                            }
                        }

                        Singleton<ZoneManager>.instance.ClearAdZone();
                        if (json.Keys.Contains("adzone"))
                        {
                            JsonData jsonAdZone = json["adzone"];
                            if (jsonAdZone != null && jsonAdZone.IsArray)
                            {
                                int len = jsonAdZone.Count;
                                alvatro.DebugerLog.Log("Ad Zone Begin: count=" + len);
                                for (int i = 0; i < len; ++i)
                                {
                                    Singleton<ZoneManager>.instance.PushAdZone(GetZone(jsonAdZone[i], separator));
                                }
                                alvatro.DebugerLog.Log("Ad Zone End");
                            }
                        }

                        Singleton<ZoneManager>.instance.ClearZoneList();
                        if (json.Keys.Contains("zone"))
                        {
                            JsonData jsonZone = json["zone"];
                            if (jsonZone != null && jsonZone.IsArray)
                            {
                                int len = jsonZone.Count;
                                alvatro.DebugerLog.Log("Zone Begin: count=" + len);
                                for (int i = 0; i < len; ++i)
                                {
                                    Singleton<ZoneManager>.instance.AddZone(GetZone(jsonZone[i], separator));
                                }
                                alvatro.DebugerLog.Log("Zone End");
                            }
                        }

                        Singleton<ZoneManager>.instance.ClearZoneRole();
                        if (json.Keys.Contains("roleinfo"))
                        {
                            JsonData jsonZoneRole = json["roleinfo"];
                            if (jsonZoneRole != null && jsonZoneRole.IsArray)
                            {
                                int len = jsonZoneRole.Count;
                                alvatro.DebugerLog.Log("Zone Role Begin: count=" + len);
                                for (int i = 0; i < len; ++i)
                                {
                                    // GetZoneRole returns null only for a null entry; any other
                                    // entry becomes a ZoneRole with default values for keys it
                                    // lacks.
                                    Singleton<ZoneManager>.instance.PushZoneRole(GetZoneRole(jsonZoneRole[i]));
                                }
                                alvatro.DebugerLog.Log("Zone Role End");
                            }
                        }

                        // The platform-selected zone is looked up again by name in the fresh list,
                        // so it points at this response's Zone object rather than at one from an
                        // older list.
                        if (Singleton<ZoneManager>.instance.PlatformZone != null)
                        {
                            Singleton<ZoneManager>.instance.PlatformZone = Singleton<ZoneManager>.instance.GetZone(Singleton<ZoneManager>.instance.PlatformZone.name);
                        }

                        // SDK_OK is set only after every section has parsed without throwing, so
                        // listeners see complete data.
                        ZoneState = SDK_STATE.SDK_OK;

                        if (SingletonMonoBehaviour<RoleManager>.instance.ZoneStateChanged != null)
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.ZoneStateChanged();
                        }
                    }
                    catch (Exception e)
                    {
                        // A thrown exception takes the same retry-or-fail path as a non-zero ret,
                        // but it never shows retdesc.
                        alvatro.DebugerLog.Log(e.ToString());
                        if (tryCount < TRY_COUNT)
                        {
                            GetZoneInfo(tryCount + 1);
                        }
                        else
                        {
                            ZoneState = SDK_STATE.SDK_FAIL;

                            if (SingletonMonoBehaviour<RoleManager>.instance.ZoneStateChanged != null)
                            {
                                SingletonMonoBehaviour<RoleManager>.instance.ZoneStateChanged();
                            }
                        }
                    }
                }, (string error) => {
                    // Network errors follow the same retry-or-fail path, using the WWW error text
                    // only for logging.
                    alvatro.DebugerLog.Log(error);
                    if(tryCount < TRY_COUNT)
                    {
                        GetZoneInfo(tryCount + 1);
                    }
                    else
                    {
                        ZoneState = SDK_STATE.SDK_FAIL;

                        if (SingletonMonoBehaviour<RoleManager>.instance.ZoneStateChanged != null)
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.ZoneStateChanged();
                        }
                    }
                }
            )
        );

    }

    /// <summary>
    /// Reads one zone from a positional array. Example: [12, "Alpha", 1, ["a:7001","b:7002"],
    /// "s12"] gives id 12, showName "Alpha", state 1, two IPPort entries and name "s12". A value of
    /// the wrong type at a position leaves that field at its default.
    /// </summary>
    public Zone GetZone(JsonData data, char[] separator)
    {
        if (data == null || !data.IsArray)
        {
            return null;
        }

        Zone zone = new Zone();

        JsonData jsonId = data[0];
        if (jsonId != null && jsonId.IsInt)
        {
            // The id goes through its text into Convert.ToUInt32, so a negative id throws
            // OverflowException. That reaches the catch in GetZoneInfo.
            zone.id = System.Convert.ToUInt32(jsonId.ToString());
        }
        JsonData jsonShowName = data[1];
        if (jsonShowName != null)
        {
            zone.showName = jsonShowName.ToString();
        }

        JsonData jsonState = data[2];
        if (jsonState != null && jsonState.IsInt)
        {
            zone.state = System.Convert.ToInt32(jsonState.ToString());
        }

        JsonData jsonIpPort = data[3];
        if (jsonIpPort != null && jsonIpPort.IsArray)
        {
            int count = jsonIpPort.Count;
            for (int j = 0; j < count; ++j)
            {
                JsonData jsonIpPortItem = jsonIpPort[j];
                if (jsonIpPortItem != null)
                {
                    string ipPortItem = jsonIpPortItem.ToString();
                    // Splitting on ':' turns "a:7001" into ip "a" and port 7001. An entry with no
                    // colon is skipped, and any parts after the second are ignored. A non-numeric
                    // port throws FormatException.
                    string[] arrStr = ipPortItem.Split(separator);
                    if (arrStr.Length >= 2)
                    {
                        IPPort ipPort = new IPPort();

                        ipPort.ip = arrStr[0];
                        ipPort.port = System.Convert.ToInt32(arrStr[1]);

                        zone.ipPortList.Add(ipPort);
                    }
                }
            }
        }

        // When index 4 is not a string, the name falls back to the id text. For example, id 12
        // gives the name "12", which is the key later used by ZoneManager.GetZone(name).
        JsonData jsonName = data[4];
        if (jsonName != null && jsonName.IsString)
        {
            zone.name = jsonName.ToString();
        }
        else
        {
            zone.name = zone.id.ToString();
        }

        return zone;
    }

    /// <summary>
    /// Builds a ZoneRole from an object with optional keys. A missing key, or a numeric key whose
    /// value is not a JSON integer, leaves that field at its default.
    /// </summary>
    public ZoneRole GetZoneRole(JsonData data)
    {
        if (data == null)
        {
            return null;
        }

        ZoneRole zoneRole = new ZoneRole();
        if (data.Keys.Contains("nick"))
        {
            JsonData jsonNick = data["nick"];
            if (jsonNick != null)
            {
                zoneRole.nick = jsonNick.ToString();
            }
        }
        if (data.Keys.Contains("zoneid"))
        {
            JsonData jsonZoneId = data["zoneid"];
            if (jsonZoneId != null && jsonZoneId.IsInt)
            {
                // The IsInt check makes the text an integer literal before int.Parse reads it. The
                // same holds for the level, vip, sex and head fields below.
                zoneRole.zoneId = int.Parse(jsonZoneId.ToString());
            }
        }
        if (data.Keys.Contains("level"))
        {
            JsonData jsonLevel = data["level"];
            if (jsonLevel != null && jsonLevel.IsInt)
            {
                zoneRole.level = int.Parse(jsonLevel.ToString());
            }
        }
        if (data.Keys.Contains("viplevel"))
        {
            JsonData jsonVipLevel = data["viplevel"];
            if (jsonVipLevel != null && jsonVipLevel.IsInt)
            {
                zoneRole.vipLevel = int.Parse(jsonVipLevel.ToString());
            }
        }
        if (data.Keys.Contains("sex"))
        {
            JsonData jsonSex = data["sex"];
            if (jsonSex != null && jsonSex.IsInt)
            {
                zoneRole.sex = int.Parse(jsonSex.ToString());
            }
        }
        if (data.Keys.Contains("head"))
        {
            JsonData jsonHeadIcon = data["head"];
            if (jsonHeadIcon != null && jsonHeadIcon.IsInt)
            {
                zoneRole.headIcon = int.Parse(jsonHeadIcon.ToString());
            }
        }

        return zoneRole;
    }

    #region News
    /// <summary>
    /// Fetches the version string, the CDN address, the news entries and the news page address, and
    /// stores them on this instance. It does no ret check: any body that parses counts as success.
    /// Only a parse exception or a network error leads to a retry, up to TRY_COUNT.
    /// </summary>
    public void GetNewsInfo(int tryCount = 0)
    {
        alvatro.DebugerLog.Log("GetNewsInfo: tryCount=" + tryCount);

        NewsState = SDK_STATE.SDK_NOT;

        StringBuilder buffer = new StringBuilder();
        // URL shape: host/news/publisher?pfid=…&vc=<version code>. The whole URL is logged, since
        // it carries no token.
        buffer.Append(GetHost()).Append("/news/").Append(SingletonMonoBehaviour<RoleManager>.instance.mPublisher).Append("?")
            .Append("pfid=").Append(SingletonMonoBehaviour<RoleManager>.instance.mPlatFormId)
            .Append("&vc=").Append(VersionCode);

        alvatro.DebugerLog.Log(buffer.ToString());

        StartCoroutine(
            HttpGet(
                buffer.ToString(), (string text)=>{
                    alvatro.DebugerLog.Log(text);
                    try
                    {
                        JsonData json = LitJson.JsonMapper.ToObject(text);
                        if (json.Keys.Contains("version"))
                        {
                            JsonData jsonVersion = json["version"];
                            if (jsonVersion != null)
                            {
                                Version = jsonVersion.ToString();
                                alvatro.DebugerLog.Log("Version: " + Version);
                            }
                        }
                        if (json.Keys.Contains("cdn"))
                        {
                            JsonData jsonCDN = json["cdn"];
                            if (jsonCDN != null)
                            {
                                CDN = jsonCDN.ToString();
                                alvatro.DebugerLog.Log("CDN: " + CDN);
                            }
                        }

                        // The list is rebuilt from scratch on each success. GetNews returns null
                        // only for a null entry, and such entries are skipped rather than added.
                        newsList.Clear();
                        if (json.Keys.Contains("news"))
                        {
                            JsonData jsonNews = json["news"];
                            if (jsonNews != null && jsonNews.IsArray)
                            {
                                int len = jsonNews.Count;
                                alvatro.DebugerLog.Log("News Begin: count=" + len);
                                for (int i = 0; i < len; ++i)
                                {
                                    News news = GetNews(jsonNews[i]);
                                    if(news != null)
                                    {
                                        newsList.Add(news);
                                    }
                                }
                                alvatro.DebugerLog.Log("News End");
                            }
                        }

                        // newsUrl is reset first, so a response without newsAddr leaves it null
                        // instead of keeping the previous address.
                        newsUrl = null;
                        if (json.Keys.Contains("newsAddr"))
                        {
                            JsonData jsonNewsAddr = json["newsAddr"];
                            if (jsonNewsAddr != null)
                            {
                                newsUrl = jsonNewsAddr.ToString();
                                alvatro.DebugerLog.Log("newsAddr: " + newsUrl);
                            }
                        }
                        
                        NewsState = SDK_STATE.SDK_OK;

                        if (SingletonMonoBehaviour<RoleManager>.instance.NewsStateChanged != null)
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.NewsStateChanged();
                        }
                    }
                    catch (Exception e)
                    {
                        alvatro.DebugerLog.Log(e.ToString());

                        // Parse failures retry just like network errors. After the last attempt,
                        // the state becomes SDK_FAIL and NewsStateChanged fires once.
                        if (tryCount < TRY_COUNT)
                        {
                            GetNewsInfo(tryCount + 1);
                        }
                        else
                        {
                            NewsState = SDK_STATE.SDK_FAIL;

                            if (SingletonMonoBehaviour<RoleManager>.instance.NewsStateChanged != null)
                            {
                                SingletonMonoBehaviour<RoleManager>.instance.NewsStateChanged();
                            }
                        }
                    }
                }, (string error) => {
                    alvatro.DebugerLog.Log(error);

                    if (tryCount < TRY_COUNT)
                    {
                        GetNewsInfo(tryCount + 1);
                    }
                    else
                    {
                        NewsState = SDK_STATE.SDK_FAIL;

                        if (SingletonMonoBehaviour<RoleManager>.instance.NewsStateChanged != null)
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.NewsStateChanged();
                        }
                    }
                }
            )
        );
    }

    /// <summary>
    /// Turns one news JSON object into a News entry. Each key is optional and is read only when
    /// present with a usable type.
    /// </summary>
    public News GetNews(JsonData json)
    {
        if (json == null)
        {
            return null;
        }

        News news = new News();
        if(json.Keys.Contains("text"))
        {
            JsonData jsondata = json["text"];
            if(jsondata != null)
            {
                news.text = jsondata.ToString();
            }
        }
        if (json.Keys.Contains("fontsize"))
        {
            JsonData jsondata = json["fontsize"];
            if (jsondata != null && jsondata.IsInt)
            {
                news.iFontSize = int.Parse(jsondata.ToString());
            }
        }
        if (json.Keys.Contains("color"))
        {
            JsonData jsondata = json["color"];
            if (jsondata != null)
            {
                string szColor = jsondata.ToString();
                // The color is "r,g,b" on a 0–255 scale. For example, "255,128,0" gives r 1, g
                // about 0.502, b 0, with alpha forced to 1.
                string[] szRGB = szColor.Split(',');
                // The value needs exactly three parts. Anything else leaves the color at
                // (0,0,0,0). A non-numeric part throws FormatException, which GetNewsInfo catches
                // and turns into a retry.
                if(szRGB != null && szRGB.Length == 3)
                {
                    news.color.r = System.Convert.ToSingle(szRGB[0]) / 255.0f;
                    news.color.g = System.Convert.ToSingle(szRGB[1]) / 255.0f;
                    news.color.b = System.Convert.ToSingle(szRGB[2]) / 255.0f;
                    news.color.a = 1.0f;
                }
            }
        }
        if (json.Keys.Contains("align"))
        {
            JsonData jsondata = json["align"];
            if (jsondata != null)
            {
                string szAlign = jsondata.ToString();
                // Only "left", "center" and "right" are recognised, and they map to TopLeft,
                // Center and TopRight.
                if(szAlign == "left")
                {
                    news.align = UIWidget.Pivot.TopLeft;
                }
                else if(szAlign == "center")
                {
                    news.align = UIWidget.Pivot.Center;
                }
                else if(szAlign == "right")
                {
                    news.align = UIWidget.Pivot.TopRight;
                }
                else
                {
                    // Any other align text logs an error and leaves align at its default enum
                    // value.
                    Debug.LogError("align error");
                }
            }
        }
        if (json.Keys.Contains("space"))
        {
            JsonData jsondata = json["space"];
            if (jsondata != null && jsondata.IsInt)
            {
                news.iSpaceY = int.Parse(jsondata.ToString());
            }
        }

        return news;
    }
    #endregion
    #region QCloud

    /// <summary>
    /// Silently does nothing when the native side reports no support. No callback is produced in
    /// that case.
    /// </summary>
    public void setAccount(string accountid, int accounttime, string sessionkey, string roleid)
    {
        if (!IsSupportQCloud())
        {
            return;
        }

        agent.setAccount(accountid, accounttime, sessionkey, roleid);
    }

    /// <summary>
    /// takePhoto and pickPhoto skip the support check that the other photo methods make, and pass
    /// straight to the native side.
    /// </summary>
    public void takePhoto(int width, int height, string extraData = "")
    {
        agent.takePhoto(width, height, extraData);
    }

    public void pickPhoto(int width, int height, string extraData = "")
    {
        agent.pickPhoto(width, height, extraData);
    }

    /// <summary>
    /// When unsupported, this reports code -2 to PhotoManager at once. That is the same code
    /// OnUploadPhotoResult uses for unexpected native codes, so callers get a completion either
    /// way. Delete, query and download below follow the same pattern.
    /// </summary>
    public void uploadPhoto(string filePath, string extraData = "")
    {
        if (!IsSupportQCloud())
        {
            PhotoManager.OnUpload(-2, extraData, null, null);
            return;
        }

        agent.uploadPhoto(filePath, extraData);
    }

    public void deletePhoto(string fileId, string extraData = "")
    {
        if (!IsSupportQCloud())
        {
            PhotoManager.OnDelete(-2, extraData, null);
            return;
        }

        agent.deletePhoto(fileId, extraData);
    }

    public void queryPhoto(string fileId, string extraData = "")
    {
        if (!IsSupportQCloud())
        {
            PhotoManager.OnQuery(-2, extraData, null, null);
            return;
        }

        agent.queryPhoto(fileId, extraData);
    }

    public void downloadPhoto(string fileId, string imgUrl, string extraData = "")
    {
        if (!IsSupportQCloud())
        {
            PhotoManager.OnDownload(-2, extraData, null, null);
            return;
        }

        agent.downloadPhoto(fileId, imgUrl, extraData);
    }

    /// <summary>
    /// Uploads through the generic file path with fileType 1.
    /// </summary>
    public void uploadVideo(string filePath, string extraData = "")
    {
        uploadFile(1, filePath, extraData);
    }

    /// <summary>
    /// Generic file transfer. When unsupported, it reports -2 to COSManager at once. The native
    /// outcome comes back through the "uploadfile" callback.
    /// </summary>
    public void uploadFile(int fileType, string filePath, string extraData = "")
    {
        if (!IsSupportQCloud())
        {
            COSManager.OnUpload(-2, extraData, null, null);
            return;
        }

        agent.uploadFile(fileType, filePath, extraData);
    }

    public void deleteFile(string fileId, string extraData = "")
    {
        if (!IsSupportQCloud())
        {
            COSManager.OnDelete(-2, extraData, null);
            return;
        }

        agent.deleteFile(fileId, extraData);
    }

    public void queryFile(string fileId, string extraData = "")
    {
        if (!IsSupportQCloud())
        {
            COSManager.OnQuery(-2, extraData, null, null);
            return;
        }

        agent.queryFile(fileId, extraData);
    }

    public void downloadFile(string fileId, string fileUrl, string extraData = "")
    {
        if (!IsSupportQCloud())
        {
            COSManager.OnDownload(-2, extraData, null, null);
            return;
        }

        agent.downloadFile(fileId, fileUrl, extraData);
    }

    #endregion
    #region Utility
    /// <summary>
    /// The utility calls here are plain pass-throughs to the native agent, adding no checks of
    /// their own.
    /// </summary>
    public void callPhone(string number)
    {
        agent.CallPhone(number);
    }

    public void callQQ(string qq)
    {
        agent.CallQQ(qq);
    }

    public string getIMEI()
    {
        return agent.GetIMEI();
    }

    public static void showFatalErrorMSG()
    {
        AndroidAgent.ShowFatalErrorMsg();
    }

    public void copyToClipboard(string content)
    {
        agent.CopyToClipboard(content);
    }

    public string pasteFromClipboard()
    {
        return agent.PasteFromClipboard();
    }

    /// <summary>
    /// Static, so it can run without an SDKManager instance. It reports progress through
    /// refData.data: -1 while an attempt is pending, 0 once a cdn value has been stored in
    /// Const.CDN, and -2 after the last retry fails. The caller is expected to poll that value.
    /// </summary>
    public static void GetCDNInfo(int tryCount, RefData<int> refData)
    {
        refData.data = -1;
        alvatro.DebugerLog.Log("GetCDNInfo: tryCount=" + tryCount);

        StringBuilder buffer = new StringBuilder();
        // Publisher and platform id come from the native-backed caches, not from RoleManager, so
        // this request does not depend on fields that login fills.
        buffer.Append(GetHost()).Append("/cdn/").Append(getPublisher()).Append("?")
            .Append("pfid=").Append(getPlatformId())
            .Append("&vc=").Append(VersionCode);

        alvatro.DebugerLog.Log(buffer.ToString());
        // A static method cannot start its own coroutine, so it borrows CoroutineProvider's.
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(
            HttpGet(
                buffer.ToString(), (string text) => {
                    alvatro.DebugerLog.Log(text);
                    try
                    {
                        JsonData json = LitJson.JsonMapper.ToObject(text);
                        if (json.Keys.Contains("cdn"))
                        {
                            JsonData jsonCDN = json["cdn"];
                            if (jsonCDN != null)
                            {
                                // Stores into the global Const.CDN, which is separate from the
                                // instance CDN property that GetNewsInfo fills.
                                Const.CDN = jsonCDN.ToString();
                                alvatro.DebugerLog.Log("CDN: " + Const.CDN);
                                refData.data = 0;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        alvatro.DebugerLog.Log(e.ToString());

                        // The retry passes the same refData, and the retry resets it to -1 before
                        // sending, so a poller keeps seeing pending until the final outcome.
                        if (tryCount < TRY_COUNT)
                        {
                            GetCDNInfo(tryCount + 1, refData);
                        }
                        else
                        {
                            refData.data = -2;
                        }
                    }
                }, (string error) =>
                {
                    alvatro.DebugerLog.Log(error);

                    if (tryCount < TRY_COUNT)
                    {
                        GetCDNInfo(tryCount + 1, refData);
                    }
                    else
                    {
                        refData.data = -2;
                    }
                }
            )
        );
    }

    /// <summary>
    /// Asks a Java helper through JNI whether audio recording is permitted. The class handle is
    /// released when the call returns.
    /// </summary>
    public static bool isHasAudioRecordPermission()
    {

        using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.altarix.ralsavo.utils.PermissionUtil"))
        {
            return pluginClass.CallStatic<bool>("isHasAudioRecordPermission");
        }
    }

    /// <summary>
    /// A negative value from the native side is turned into long.MaxValue, so callers comparing
    /// against it treat an unknown amount of space as unlimited. getTotalSpace below applies the
    /// same rule.
    /// </summary>
    public static long getUsableSpace(string path)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.altarix.ralsavo.utils.Common"))
        {
            long freeSpace = cls.CallStatic<long>("getUsableSpace", path);
            if (freeSpace < 0)
            {
                return long.MaxValue;
            }
            return freeSpace;
        }
    }

    public static long getTotalSpace(string path)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.altarix.ralsavo.utils.Common"))
        {
            long totalSpace = cls.CallStatic<long>("getTotalSpace", path);
            if (totalSpace < 0)
            {
                return long.MaxValue;
            }
            return totalSpace;
        }
    }

    #endregion
    #region C#与Android交互
    /// <summary>
    /// Sends a raw message id and body to the native side through the generic "sendMessageToSDK"
    /// call. No reply is tracked.
    /// </summary>
    public void SendMessageToSDK(int msgId, string msgBody)
	{
        agent.CallSdkApi("sendMessageToSDK", msgId, msgBody);
    }

    /// <summary>
    /// Registers the message in the pending table first and sends it afterwards. The reply's
    /// messageIndex can then find it in CallUnityFunc even if the reply arrives right away. The
    /// body is ReqData serialised to JSON.
    /// </summary>
    internal static void SendMessageToSDK(WaitForSDKMessage message)
    {
        Util.TryAddValue(messages, message.MessageIndex, message);
        SingletonMonoBehaviour<SDKManager>.instance.SendMessageToSDK(message.MessageIndex, message.ReqData.ToJson());
    }

	/// <summary>
	/// Entry point for native results. The string must be a JSON object with callbackType (string),
	/// code (int) and data. The explicit LitJson casts throw when those types differ. Each known
	/// callbackType is routed to its handler with the code and the data object, and unknown types
	/// are ignored.
	/// </summary>
	public void Callback(string jsonstr)
	{
        alvatro.DebugerLog.Log(jsonstr);

		JsonData jsonData = JsonMapper.ToObject(jsonstr);
		string callbackType = (string)jsonData["callbackType"];
		int error = (int)jsonData["code"];
		JsonData callBackData = jsonData["data"];
		switch(callbackType)
		{
		case "login":
			OnLoginResult(error, callBackData);
			break;
        case "logout":
            OnLogoutResult(error, callBackData);
			break;
		case "switch_account":
			OnSwitchAccount(error, callBackData);
			break;
		case "pay":
            OnPayResult(error, callBackData);
			break;
        case "quit":
            OnQuitResult(error, callBackData);
			break;
		case "cropphoto":
			OnCropPhotoResult(error, callBackData);
			break;
		case "uploadphoto":
			OnUploadPhotoResult(error, callBackData);
			break;
		case "deletephoto":
			OnDeletePhotoResult(error, callBackData);
			break;
		case "queryphoto":
			OnQueryPhotoResult(error, callBackData);
			break;
		case "downloadphoto":
			OnDownloadPhotoResult(error, callBackData);
			break;
        case "uploadfile":
            OnUploadFileResult(error, callBackData);
            break;
        case "deletefile":
            OnDeleteFileResult(error, callBackData);
            break;
        case "queryfile":
            OnQueryFileResult(error, callBackData);
            break;
        case "downloadfile":
            OnDownloadFileResult(error, callBackData);
            break;
        case "unityfunc":
            OnCallUnityFunc(error, callBackData);
            break;
		default:
			break;
		}
	}
	/// <summary>
	/// Code 0 stores the credentials and continues the login. Codes -1 and -2 both report failure
	/// to RoleManager, and any other code is only logged.
	/// </summary>
	public void OnLoginResult(int code, JsonData jsonData)
	{
        alvatro.DebugerLog.Log("OnLoginResult :error:" + code);
		switch(code)
		{
		case 0:
			Login(jsonData);
			break;
		case -1:
            SingletonMonoBehaviour<RoleManager>.instance.SDKLoginFailed();
			break;
		case -2:
            SingletonMonoBehaviour<RoleManager>.instance.SDKLoginFailed();
			break;
		}
	}
	/// <summary>
	/// Only code 0 is forwarded to RoleManager. Other codes are only logged.
	/// </summary>
	public void OnLogoutResult(int code, JsonData jsonData)
	{
        alvatro.DebugerLog.Log("OnLogoutResult :error:" + code);
		switch(code)
		{
		case 0:
            SingletonMonoBehaviour<RoleManager>.instance.SDKLogout();
			break;
		}
	}
	/// <summary>
	/// Only code 0 is forwarded to RoleManager as an account switch.
	/// </summary>
	public void OnSwitchAccount(int code, JsonData jsonData)
	{
        alvatro.DebugerLog.Log("OnSwitchAccount :error:" + code);
		switch(code)
		{
		case 0:
            SingletonMonoBehaviour<RoleManager>.instance.SDKSwitchAccount();
			break;
		}
	}
	/// <summary>
	/// Copies whichever credential keys are present into RoleManager. An absent key keeps its
	/// previous value, and each present value must be a JSON string for the cast. SDKLogin is
	/// called afterwards, so it sees the updated fields. EnterZone later sends the token, platform
	/// id, open id and mGalvanexID to the service.
	/// </summary>
	public void Login(JsonData jsonData)
	{
		if(jsonData.Keys.Contains(SDKConstants.Json_Login_Token))
		{
            SingletonMonoBehaviour<RoleManager>.instance.mAccessToken = (string)jsonData[SDKConstants.Json_Login_Token];
		}
		if(jsonData.Keys.Contains(SDKConstants.Json_Login_Publisher))
		{
            SingletonMonoBehaviour<RoleManager>.instance.mPublisher = (string)jsonData[SDKConstants.Json_Login_Publisher];
            alvatro.DebugerLog.Log(SingletonMonoBehaviour<RoleManager>.instance.mPublisher);
        }
		if(jsonData.Keys.Contains(SDKConstants.Json_Login_PlatformID))
		{
            SingletonMonoBehaviour<RoleManager>.instance.mPlatFormId = (string)jsonData[SDKConstants.Json_Login_PlatformID];
            alvatro.DebugerLog.Log(SingletonMonoBehaviour<RoleManager>.instance.mPlatFormId);
        }
		if(jsonData.Keys.Contains(SDKConstants.Json_Login_OpenID))
		{
            SingletonMonoBehaviour<RoleManager>.instance.mOpenId = (string)jsonData[SDKConstants.Json_Login_OpenID];
            alvatro.DebugerLog.Log(SingletonMonoBehaviour<RoleManager>.instance.mOpenId);
        }
		if(jsonData.Keys.Contains(SDKConstants.Json_Galvanex_UID))
		{
            SingletonMonoBehaviour<RoleManager>.instance.mGalvanexID = (string)jsonData[SDKConstants.Json_Galvanex_UID];
            alvatro.DebugerLog.Log(SingletonMonoBehaviour<RoleManager>.instance.mGalvanexID);
        }

        SingletonMonoBehaviour<RoleManager>.instance.SDKLogin();
    }
	/// <summary>
	/// Logs the code together with the order id when the reply carries one; no other state changes
	/// here.
	/// </summary>
	public void OnPayResult(int code, JsonData jsonData)
	{
		string orderId = null;
		if(jsonData.Keys.Contains(SDKConstants.Json_Pay_OrderID))
		{
			orderId = (string)jsonData[SDKConstants.Json_Pay_OrderID];
            alvatro.DebugerLog.Log("OnPayResult :error:" + code + " orderId:" + orderId);
        }
	}
	/// <summary>
	/// Code 3 ends the game. Code 5 and any other code only log.
	/// </summary>
	public void OnQuitResult(int code, JsonData jsonData)
	{
        alvatro.DebugerLog.Log("OnQuitResult :error:" + code);
		switch(code)
		{
		case 3:
			quitGame();
			break;
		case 5:
			break;
		}
	}

	public void quitGame()
	{
        alvatro.DebugerLog.Log("quitGame.......................");
        Util.QuitGame();
    }

	/// <summary>
	/// Routes the crop result to PhotoManager. Code 0 passes the "name" value as the photo id, -1
	/// is passed through unchanged, and any other code is reported as -2. extraData is read from
	/// the reply and passed on with every outcome.
	/// </summary>
	public void OnCropPhotoResult(int code, JsonData jsonData)
	{
        Debug.Log("OnCropPhotoResult :error:" + code);
        string extraData = string.Empty;
        if (jsonData.Keys.Contains("extraData"))
		{
            extraData = (string)jsonData["extraData"];
        }

        switch (code)
        {
            case 0:
                string photoFid = string.Empty;
                if (jsonData.Keys.Contains("name"))
                {
                    photoFid = (string)jsonData["name"];
                }

                PhotoManager.OnCrop(code, extraData, photoFid);
                break;
            case -1:
                PhotoManager.OnCrop(code, extraData, null);
                break;
            default:
                PhotoManager.OnCrop(-2, extraData, null);
                break;
        }
	}
	
	/// <summary>
	/// Code 0 passes fileId and fileUrl, each defaulting to empty when absent. Code -3 passes
	/// through with nulls, and every other code becomes -2.
	/// </summary>
	public void OnUploadPhotoResult(int code, JsonData jsonData)
	{
        Debug.Log("OnUploadPhotoResult :error:" + code);
        string extraData = string.Empty;
        if (jsonData.Keys.Contains("extraData"))
        {
            extraData = (string)jsonData["extraData"];
        }

        switch (code)
        {
            case 0:
                string fileId = string.Empty;
                if (jsonData.Keys.Contains("fileId"))
                {
                    fileId = (string)jsonData["fileId"];
                }

                string fileUrl = string.Empty;
                if (jsonData.Keys.Contains("fileUrl"))
                {
                    fileUrl = (string)jsonData["fileUrl"];
                }

                Debug.Log("OnUploadPhotoResult : fileId=" + fileId + ", fileUrl=" + fileUrl + ", extraData=" + extraData);
                PhotoManager.OnUpload(code, extraData, fileId, fileUrl);
                break;
            case -3:
                PhotoManager.OnUpload(code, extraData, null, null);
                break;
            default:
                PhotoManager.OnUpload(-2, extraData, null, null);
                break;
        }
	}

	/// <summary>
	/// Only code 0 is a success, carrying the fileId. Every other code is reported to PhotoManager
	/// as -2 with a null id.
	/// </summary>
	public void OnDeletePhotoResult(int code, JsonData jsonData)
	{
        Debug.Log("OnDeletePhotoResult :error:" + code);
        string extraData = string.Empty;
        if (jsonData.Keys.Contains("extraData"))
        {
            extraData = (string)jsonData["extraData"];
        }

        switch (code)
        {
            case 0:
                string fileId = string.Empty;
                if (jsonData.Keys.Contains("fileId"))
                {
                    fileId = (string)jsonData["fileId"];
                }

                Debug.Log("OnDeletePhotoResult :" + fileId);
                PhotoManager.OnDelete(code, extraData, fileId);
                break;
            default:
                PhotoManager.OnDelete(-2, extraData, null);
                break;
        }
	}
	
	/// <summary>
	/// Code 0 passes fileId and content, each defaulting to empty when absent. Every other code
	/// becomes -2 with nulls.
	/// </summary>
	public void OnQueryPhotoResult(int code, JsonData jsonData)
	{
        Debug.Log("OnQueryPhotoResult :error:" + code);
        string extraData = string.Empty;
        if (jsonData.Keys.Contains("extraData"))
        {
            extraData = (string)jsonData["extraData"];
        }

        switch (code)
        {
            case 0:
                string fileId = string.Empty;
                if (jsonData.Keys.Contains("fileId"))
                {
                    fileId = (string)jsonData["fileId"];
                }

                string content = string.Empty;
                if (jsonData.Keys.Contains("content"))
                {
                    content = (string)jsonData["content"];
                }

                Debug.Log("OnQueryPhotoResult :" + fileId);
                PhotoManager.OnQuery(code, extraData, fileId, content);
                break;
            default:
                PhotoManager.OnQuery(-2, extraData, null, null);
                break;
        }
	}

	/// <summary>
	/// Code 0 passes fileId and the local filePath, each defaulting to empty when absent. Every
	/// other code becomes -2 with nulls.
	/// </summary>
	public void OnDownloadPhotoResult(int code, JsonData jsonData)
	{
        Debug.Log("OnDownloadPhotoResult :error:" + code);
        string extraData = string.Empty;
        if (jsonData.Keys.Contains("extraData"))
        {
            extraData = (string)jsonData["extraData"];
        }

        switch (code)
        {
            case 0:
                string fileId = string.Empty;
                if (jsonData.Keys.Contains("fileId"))
                {
                    fileId = (string)jsonData["fileId"];
                }

                string filePath = string.Empty;
                if (jsonData.Keys.Contains("filePath"))
                {
                    filePath = (string)jsonData["filePath"];
                }

                Debug.Log("OnDownloadPhotoResult:" + filePath);
                PhotoManager.OnDownload(code, extraData, fileId, filePath);
                break;
            default:
                PhotoManager.OnDownload(-2, extraData, null, null);
                break;
        }
	}

    /// <summary>
    /// Same rules as OnUploadPhotoResult, but the result goes to COSManager. The three file
    /// handlers below likewise mirror their photo counterparts.
    /// </summary>
    public void OnUploadFileResult(int code, JsonData jsonData)
    {
        Debug.Log("OnUploadFileResult :error:" + code);
        string extraData = string.Empty;
        if (jsonData.Keys.Contains("extraData"))
        {
            extraData = (string)jsonData["extraData"];
        }

        switch (code)
        {
            case 0:
                string fileId = string.Empty;
                if (jsonData.Keys.Contains("fileId"))
                {
                    fileId = (string)jsonData["fileId"];
                }

                string fileUrl = string.Empty;
                if (jsonData.Keys.Contains("fileUrl"))
                {
                    fileUrl = (string)jsonData["fileUrl"];
                }

                Debug.Log("OnUploadFileResult : fileId=" + fileId + ", fileUrl=" + fileUrl + ", extraData=" + extraData);
                COSManager.OnUpload(code, extraData, fileId, fileUrl);
                break;
            case -3:
                COSManager.OnUpload(code, extraData, null, null);
                break;
            default:
                COSManager.OnUpload(-2, extraData, null, null);
                break;
        }
    }

    public void OnDeleteFileResult(int code, JsonData jsonData)
    {
        Debug.Log("OnDeleteFileResult :error:" + code);
        string extraData = string.Empty;
        if (jsonData.Keys.Contains("extraData"))
        {
            extraData = (string)jsonData["extraData"];
        }

        switch (code)
        {
            case 0:
                string fileId = string.Empty;
                if (jsonData.Keys.Contains("fileId"))
                {
                    fileId = (string)jsonData["fileId"];
                }

                Debug.Log("OnDeleteFileResult :" + fileId);
                COSManager.OnDelete(code, extraData, fileId);
                break;
            default:
                COSManager.OnDelete(-2, extraData, null);
                break;
        }
    }

    public void OnQueryFileResult(int code, JsonData jsonData)
    {
        Debug.Log("OnQueryFileResult :error:" + code);
        string extraData = string.Empty;
        if (jsonData.Keys.Contains("extraData"))
        {
            extraData = (string)jsonData["extraData"];
        }

        switch (code)
        {
            case 0:
                string fileId = string.Empty;
                if (jsonData.Keys.Contains("fileId"))
                {
                    fileId = (string)jsonData["fileId"];
                }

                string content = string.Empty;
                if (jsonData.Keys.Contains("content"))
                {
                    content = (string)jsonData["content"];
                }

                Debug.Log("OnQueryFileResult :" + fileId);
                COSManager.OnQuery(code, extraData, fileId, content);
                break;
            default:
                COSManager.OnQuery(-2, extraData, null, null);
                break;
        }
    }

    public void OnDownloadFileResult(int code, JsonData jsonData)
    {
        Debug.Log("OnDownloadFileResult :error:" + code);
        string extraData = string.Empty;
        if (jsonData.Keys.Contains("extraData"))
        {
            extraData = (string)jsonData["extraData"];
        }

        switch (code)
        {
            case 0:
                string fileId = string.Empty;
                if (jsonData.Keys.Contains("fileId"))
                {
                    fileId = (string)jsonData["fileId"];
                }

                string filePath = string.Empty;
                if (jsonData.Keys.Contains("filePath"))
                {
                    filePath = (string)jsonData["filePath"];
                }

                Debug.Log("OnDownloadFileResult:" + filePath);
                COSManager.OnDownload(code, extraData, fileId, filePath);
                break;
            default:
                COSManager.OnDownload(-2, extraData, null, null);
                break;
        }
    }

    /// <summary>
    /// Does nothing unless the reply names a function. Without funcName, a pending message with a
    /// matching index is not completed either. funcParams stays null when absent.
    /// </summary>
    private void OnCallUnityFunc(int code, JsonData jsonData)
    {
        Debug.Log("OnCallUnityFunc :error:" + code);
        if(jsonData.Keys.Contains("funcName"))
        {
            string funcName = (string)jsonData["funcName"];
            JsonData funcParams = null;
            if (jsonData.Keys.Contains("funcParams"))
            {
                funcParams = jsonData["funcParams"];
            }

            CallUnityFunc(code, funcName, funcParams);
        }
    }

    /// <summary>
    /// Completes a pending request first, then handles the named function, so one reply can do
    /// both.
    /// </summary>
    internal void CallUnityFunc(int code, string funcName, JsonData funcParams)
    {
        // The index is read through its text form and int.TryParse, so both numeric and string
        // indexes work. The entry is removed after Complete, so a repeated reply with the same
        // index finds nothing.
        if(funcParams != null && funcParams.Keys.Contains("messageIndex"))
        {
            int index = 0;
            if (int.TryParse(funcParams["messageIndex"].ToString(), out index))
            {
                if (messages.ContainsKey(index))
                {
                    messages[index].Complete(code, funcParams);
                    messages.Remove(index);
                }
            }
        }

        switch (funcName)
        {
            case "enablePay":
                if (code == 0)
                {
                    if (funcParams == null)
                    {
                        return;
                    }

                    if (funcParams.Keys.Contains("bEnable"))
                    {
                        // bEnable must be a JSON bool for the cast to succeed.
                        bool enable = (bool)funcParams["bEnable"];

                        if (EnablePay != null)
                        {
                            EnablePay(enable);
                        }
                    }
                }
                break;
            case "platformBindVisitor":
                if (code == 0)
                {
                    if (PlatformBindVisitor != null)
                    {
                        PlatformBindVisitor();
                    }
                }
                break;
            case "platformSelectServer":
                if (code == 0)
                {
                    if (funcParams == null)
                    {
                        return;
                    }

                    // Builds a zone from the server id, name and status. The server id becomes the
                    // name used for lookups.
                    Zone zone = new Zone();
                    if (funcParams.Keys.Contains("serverid"))
                    {
                        zone.name = funcParams["serverid"].ToString();
                    }

                    if (funcParams.Keys.Contains("name"))
                    {
                        zone.showName = funcParams["name"].ToString();
                    }

                    if (funcParams.Keys.Contains("status"))
                    {
                        string status = funcParams["status"].ToString();
                        // A status of "0" maps to state 0 and any other status to 3. A missing
                        // status leaves state at its default.
                        if (status == "0")
                        {
                            zone.state = 0;
                        }
                        else
                        {
                            zone.state = 3;
                        }
                    }

                    // A zone already known to ZoneManager by that name is preferred as
                    // PlatformZone over the one just built.
                    Zone tmpZone = Singleton<ZoneManager>.instance.GetZone(zone.name);
                    if (tmpZone != null)
                    {
                        Singleton<ZoneManager>.instance.PlatformZone = tmpZone;
                    }
                    else
                    {
                        Singleton<ZoneManager>.instance.PlatformZone = zone;
                    }

                    if(SingletonMonoBehaviour<RoleManager>.instance.ZoneRefreshed != null)
                    {
                        // ZoneRefreshed receives the newly built zone, even when PlatformZone was
                        // set to the existing tmpZone.
                        SingletonMonoBehaviour<RoleManager>.instance.ZoneRefreshed(zone);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Runs one GET request and calls at most one handler: ErrorHandler with the error text when
    /// WWW reports a non-empty error, otherwise TextHandler with the body. A null handler just
    /// skips that outcome.
    /// </summary>
    private static IEnumerator HttpGet(string url, Action<string> TextHandler, Action<string> ErrorHandler)
    {
        WWW getData = new WWW(url);
        yield return getData;
        if (!string.IsNullOrEmpty(getData.error))
        {
            if (ErrorHandler != null)
            {
                ErrorHandler(getData.error);
            }
        }
        else
        {
            if (TextHandler != null)
            {
                TextHandler(getData.text);
            }
        }
        getData = null;
    }

	/// <summary>
	/// Posts the form and, in debug builds only, logs the error or the body. Nothing is reported
	/// back to a caller.
	/// </summary>
	private IEnumerator HttpPost(string url, WWWForm form)
    {
        WWW getData = new WWW(url, form);
        yield return getData;
        if (Debug.isDebugBuild)
        {
            if (getData.error != null)
            {
                Debug.Log(getData.error);
            }
            else
            {
                Debug.Log(getData.text);
            }
        }
        getData = null;
    }

    #endregion

    #region Support

    /// <summary>
    /// The support flags ask the native side on every call; nothing is cached. The QCloud flag
    /// gates the photo and file methods above.
    /// </summary>
    public static bool IsSupportBugly()
    {
        return AndroidAgent.IsSupportBugly();
    }

    public static bool IsSupportTalkingData()
    {
        return AndroidAgent.IsSupportTalkingData();
    }

    public static bool IsSupportQCloud()
    {
        return AndroidAgent.IsSupportQCloud();
    }

    public static bool IsSupportShareSDK()
    {
        return AndroidAgent.IsSupportShareSDK();
    }

    public static bool IsSupportXGPush()
    {
        return AndroidAgent.IsSupportXGPush();
    }

    #endregion
}
