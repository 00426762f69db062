// Stand-in for the publisher's platform SDK (the native library behind the game's AndroidAgent:
// sign-in, pay, share, photos, push, analytics, device services). Plain: sign-in answers at once
// with the guest account of the settings, pay answers cancelled unless a test sets PayCode, share
// and photo-taking answer cancelled, analytics and notifications are only logged; the clipboard
// and the copying of the app's packed assets work. A signed-in account is a visitor until the
// bind page, which answers at once, binds it.
//
// Settings (environment variables):
//   SDK_GUEST_ACCOUNT  guest account of the sign-in answer (default "guest")
//   SDK_PUBLISHER      publisher (default "altarix")
//   SDK_PLATFORM_ID    platform id (default "0")
//   SDK_URL            the publisher service (zone list, news, auth) (default http://127.0.0.1:<PUBLISHER_PORT>)
//   PUBLISHER_PORT     port of the publisher service on 127.0.0.1 (default 8090)
//   SDK_USER_RULE      1 or true: the SDK has a user agreement to accept before sign-in (default off)
//
// Calls go in by name, as to the native SDK (Call / Call<T>); answers go out as the native SDK's
// JSON callbacks {"callbackType", "code", "data"} to the listener the bridge sets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public static class PlatformSdk
{
    /// <summary>
    /// Code of the answer to a pay call: -1 (cancelled) unless a test sets another.
    /// </summary>
    public static int PayCode = -1;

    /// <summary>
    /// Pay calls answered so far (each gets an order id).
    /// </summary>
    public static int PayCalls { get { return s_order; } }

    /// <summary>
    /// The order (the game's JSON) of the last pay call.
    /// </summary>
    public static string LastPay { get; private set; }

    private static Action<string> s_listener;
    private static bool s_logined;
    private static string s_account;
    private static readonly HashSet<string> s_bound = new HashSet<string>();
    private static string s_clipboard = string.Empty;
    private static int s_order;

    public static string Setting(string name, string fallback)
    {
        string value = Environment.GetEnvironmentVariable(name);
        return string.IsNullOrEmpty(value) ? fallback : value;
    }

    public static string GuestAccount { get { return Setting("SDK_GUEST_ACCOUNT", "guest"); } }
    public static string Publisher { get { return Setting("SDK_PUBLISHER", "altarix"); } }
    public static string PlatformId { get { return Setting("SDK_PLATFORM_ID", "0"); } }
    public static string Url { get { return Setting("SDK_URL", "http://127.0.0.1:" + Setting("PUBLISHER_PORT", "8090")); } }

    /// <summary>
    /// Where the SDK's answers go (the bridge hands them to the game's SDK manager).
    /// </summary>
    public static void SetListener(Action<string> listener)
    {
        s_listener = listener;
    }

    public static void Call(string method, params object[] args)
    {
        Call<object>(method, args);
    }

    public static T Call<T>(string method, params object[] args)
    {
        object result = null;
        switch (method)
        {
            case "login":
            case "switchAccount":
                s_logined = true;
                s_account = GuestAccount;
                Answer(method == "login" ? "login" : "switch_account", 0,
                    "\"token\":" + Quote(GuestAccount) + ",\"publisher\":" + Quote(Publisher) +
                    ",\"platformId\":" + Quote(PlatformId) + ",\"openId\":" + Quote(GuestAccount) +
                    ",\"uid\":" + Quote(GuestAccount));
                break;
            case "isLogined":
                result = s_logined;
                break;
            case "logout":
                s_logined = false;
                Answer("logout", 0, string.Empty);
                break;
            case "pay":
                LastPay = Arg(args, 0);
                Answer("pay", PayCode, "\"orderId\":" + Quote("order" + (++s_order)));
                break;
            case "takePhoto":
            case "pickPhoto":
                Answer("cropphoto", -1, "\"extraData\":" + Quote(Arg(args, 2)));
                break;
            case "sendMessageToSDK":
                // Functions by message (share, friends lists...): none is available here.
                Answer("unityfunc", -1, "\"funcName\":\"\",\"funcParams\":{\"messageIndex\":" + Quote(Arg(args, 0)) + "}");
                break;
            case "copyAssetsToSD":
                result = CopyAsset(Arg(args, 0), Arg(args, 1));
                break;
            case "getSDKURL":
                result = Url;
                break;
            case "getPublisher":
                result = Publisher;
                break;
            case "getPlatformId":
                result = PlatformId;
                break;
            case "getSharePlatforms":
            case "getIMEI":
            case "getTalkingDataChannelID":
                result = string.Empty;
                break;
            case "IsVisitor":
                // A signed-in account not bound to a platform account.
                result = s_logined && !s_bound.Contains(s_account);
                break;
            case "ShowBindAccount":
                // The bind page: the account is bound at once, as sign-in answers at once.
                s_bound.Add(s_account);
                Answer("unityfunc", 0, "\"funcName\":\"platformBindVisitor\"");
                break;
            case "hasLoginPanel":
            case "hasZonePanel":
            case "hasPayPanel":
            case "hasGM":
            case "isSupportBugly":
            case "isSupportTalkingData":
            case "isSupportQCloud":
            case "isSupportShareSDK":
            case "isSupportXGPush":
                // No panels of its own and none of these services.
                result = false;
                break;
            case "hasUserRule":
                // A user agreement to accept before sign-in, where the setting asks for one.
                result = Setting("SDK_USER_RULE", "0") == "1" || Setting("SDK_USER_RULE", "0") == "true";
                break;
            case "copyToClipboard":
                s_clipboard = Arg(args, 0);
                break;
            case "pasteFromClipboard":
                result = s_clipboard;
                break;
            default:
                // Panels of the SDK, role data, analytics, notifications: nothing to show here.
                Debug.Log("PlatformSdk." + method);
                break;
        }
        if (result == null)
        {
            return default(T);
        }
        return (T)result;
    }

    /// <summary>
    /// Copies one of the app's packed files (under StreamingAssets) to the device's storage.
    /// </summary>
    private static bool CopyAsset(string asset, string target)
    {
        string source = Path.Combine(Application.streamingAssetsPath, asset);
        if (!File.Exists(source))
        {
            return false;
        }
        string dir = Path.GetDirectoryName(target);
        if (!string.IsNullOrEmpty(dir))
        {
            Directory.CreateDirectory(dir);
        }
        File.Copy(source, target, true);
        return true;
    }

    private static string Arg(object[] args, int index)
    {
        return args != null && index < args.Length && args[index] != null ? args[index].ToString() : string.Empty;
    }

    private static string Quote(string value)
    {
        StringBuilder sb = new StringBuilder("\"");
        foreach (char c in value)
        {
            if (c == '"' || c == '\\')
                sb.Append('\\');
            sb.Append(c);
        }
        return sb.Append('"').ToString();
    }

    private static void Answer(string callbackType, int code, string data)
    {
        if (s_listener != null)
        {
            s_listener("{\"callbackType\":\"" + callbackType + "\",\"code\":" + code + ",\"data\":{" + data + "}}");
        }
    }
}
