/*
 * Each wrapper forwards a method name string and its arguments to PlatformSdk.Call, with the
 * generic overload reading the SDK's return value as T. Awake registers OnSdkMessage as the SDK's
 * listener, and OnDestroy removes it. Each JSON answer from the SDK is passed by SendMessage to a
 * Callback method on this same GameObject. Instance wrappers go through CallSdkApi; the static
 * queries call PlatformSdk directly and need no agent instance.
 */
using UnityEngine;

/// <summary>
/// The game's bridge to the platform SDK, on SDKManager's object: each call goes to the SDK by
/// name, and the SDK's answers (JSON) come back to SDKManager.Callback on this object.
/// </summary>
public class AndroidAgent : MonoBehaviour
{
    void Awake()
    {
        // Registered in Awake so that answers to calls made later reach this object.
        PlatformSdk.SetListener(OnSdkMessage);
    }

    void OnDestroy()
    {
        // Clearing the listener stops the SDK from calling into a destroyed object.
        PlatformSdk.SetListener(null);
    }

    private void OnSdkMessage(string json)
    {
        // SendMessage calls Callback on every component of this GameObject that has one; with the
        // default options, Unity logs an error if none does.
        gameObject.SendMessage("Callback", json);
    }

    /// <summary>
    /// Arguments go in order after the name: SetResolution(1280, 720) becomes Call("setResolution",
    /// 1280, 720), with the ints boxed.
    /// </summary>
    public void CallSdkApi(string method, params object[] args)
    {
        PlatformSdk.Call(method, args);
    }

    public T CallSdkApi<T>(string method, params object[] args)
    {
        return PlatformSdk.Call<T>(method, args);
    }

    public void Login() { CallSdkApi("login"); }
    public bool IsLogined(bool doLoginWhenNotLogined)
    {
        // The returned value is the state as queried: when it is false and doLoginWhenNotLogined
        // is set, Login is started, but the method still returns false.
        bool logined = CallSdkApi<bool>("isLogined");
        if (!logined && doLoginWhenNotLogined)
        {
            Login();
        }
        return logined;
    }
    public void Logout() { CallSdkApi("logout"); }
    public void SwitchAccount() { CallSdkApi("switchAccount"); }
    public void SetResolution(int width, int height) { CallSdkApi("setResolution", width, height); }
    public void SetServerId(string serverId) { CallSdkApi("setServerId", serverId); }
    public void SubmitExtendData(string json) { CallSdkApi("submitExtendData", json); }
    public void LevelChanged(int level) { CallSdkApi("levelChanged", level); }
    public void PlayerRoleNameChagned(bool isCreate, string roleName) { CallSdkApi("playerRoleNameChanged", isCreate, roleName); }
    public void Pay(string json) { CallSdkApi("pay", json); }
    public void Share(string json) { CallSdkApi("share", json); }

    /// <summary>
    /// These photo and file calls take extraData as a passed-through string alongside their own
    /// arguments.
    /// </summary>
    public void setAccount(string accountid, int accounttime, string sessionkey, string roleid) { CallSdkApi("setAccount", accountid, accounttime, sessionkey, roleid); }
    public void takePhoto(int width, int height, string extraData) { CallSdkApi("takePhoto", width, height, extraData); }
    public void pickPhoto(int width, int height, string extraData) { CallSdkApi("pickPhoto", width, height, extraData); }
    public void uploadPhoto(string filePath, string extraData) { CallSdkApi("uploadPhoto", filePath, extraData); }
    public void deletePhoto(string fileId, string extraData) { CallSdkApi("deletePhoto", fileId, extraData); }
    public void queryPhoto(string fileId, string extraData) { CallSdkApi("queryPhoto", fileId, extraData); }
    public void downloadPhoto(string fileId, string imgUrl, string extraData) { CallSdkApi("downloadPhoto", fileId, imgUrl, extraData); }
    public void uploadFile(int fileType, string filePath, string extraData) { CallSdkApi("uploadFile", fileType, filePath, extraData); }
    public void deleteFile(string fileId, string extraData) { CallSdkApi("deleteFile", fileId, extraData); }
    public void queryFile(string fileId, string extraData) { CallSdkApi("queryFile", fileId, extraData); }
    public void downloadFile(string fileId, string fileUrl, string extraData) { CallSdkApi("downloadFile", fileId, fileUrl, extraData); }

    public void CallPhone(string number) { CallSdkApi("callPhone", number); }
    public void CallQQ(string qq) { CallSdkApi("callQQ", qq); }
    /// <summary>
    /// These are the only instance wrappers here that return a value, each read as a string.
    /// </summary>
    public string GetIMEI() { return CallSdkApi<string>("getIMEI"); }
    public void CopyToClipboard(string content) { CallSdkApi("copyToClipboard", content); }
    public string PasteFromClipboard() { return CallSdkApi<string>("pasteFromClipboard"); }

    /// <summary>
    /// Copies a file packed in the app (path under its assets) to storage.
    /// </summary>
    public static bool copyAssetsToSD(string assetPath, string targetPath) { return PlatformSdk.Call<bool>("copyAssetsToSD", assetPath, targetPath); }
    /// <summary>
    /// Static queries of what the SDK reports; each is a fresh call, so nothing is cached between
    /// calls.
    /// </summary>
    public static string GetSDKURL() { return PlatformSdk.Call<string>("getSDKURL"); }
    public static string GetPublisher() { return PlatformSdk.Call<string>("getPublisher"); }
    public static string GetPlatformId() { return PlatformSdk.Call<string>("getPlatformId"); }
    public static string GetTalkingDataChannelID() { return PlatformSdk.Call<string>("getTalkingDataChannelID"); }
    public static void ShowFatalErrorMsg() { PlatformSdk.Call("showFatalErrorMsg"); }

    /// <summary>
    /// What the SDK offers: its own panels (log-in, zones, pay, GM, user rules) and services.
    /// </summary>
    public static bool HasLoginPanel() { return PlatformSdk.Call<bool>("hasLoginPanel"); }
    public static bool HasZonePanel() { return PlatformSdk.Call<bool>("hasZonePanel"); }
    public static bool HasPayPanel() { return PlatformSdk.Call<bool>("hasPayPanel"); }
    public static bool HasGM() { return PlatformSdk.Call<bool>("hasGM"); }
    public static bool HasUserRule() { return PlatformSdk.Call<bool>("hasUserRule"); }
    public static bool IsSupportBugly() { return PlatformSdk.Call<bool>("isSupportBugly"); }
    public static bool IsSupportTalkingData() { return PlatformSdk.Call<bool>("isSupportTalkingData"); }
    public static bool IsSupportQCloud() { return PlatformSdk.Call<bool>("isSupportQCloud"); }
    public static bool IsSupportShareSDK() { return PlatformSdk.Call<bool>("isSupportShareSDK"); }
    public static bool IsSupportXGPush() { return PlatformSdk.Call<bool>("isSupportXGPush"); }
}
