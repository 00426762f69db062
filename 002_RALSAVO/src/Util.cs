using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// Paths of the game's files, saved settings and small helpers used all over the client.
/// DataPath (the persistent folder) holds what is copied, downloaded or written at run time: the
/// tables under "Table/", versions, packages, chat records. AppContentPath is the content shipped
/// with the app (StreamingAssets). The *FTP forms are the same folders as URLs for WWW.
/// </summary>
public static class Util
{
    public static string DataPath
    {
        get { return Application.persistentDataPath + "/"; }
    }

    public static string DataPathFTP
    {
        get { return "file://" + DataPath; }
    }

    public static string AppContentPath()
    {
        return Application.streamingAssetsPath + "/";
    }

    public static string AppContentPathFTP
    {
        get { return "file://" + AppContentPath(); }
    }

    // The custom asset bundles ("customassets/...") are copied to the persistent folder with the
    // other files of the version list.
    public static string CustomAssetDataPath
    {
        get { return DataPath; }
    }

    public static string TempPath
    {
        get { return Application.temporaryCachePath; }
    }

    /// <summary>
    /// The platform folder of the asset bundles, which is also the name of their manifest bundle.
    /// </summary>
    public static string PlatformName
    {
        get
        {
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    return "Android";
                case RuntimePlatform.IPhonePlayer:
                case RuntimePlatform.OSXEditor:
                case RuntimePlatform.OSXPlayer:
                    return "IOS";
                case RuntimePlatform.WindowsWebPlayer:
                    return "WebPlayer";
                default:
                    return "Windows32";
            }
        }
    }

    /// <summary>
    /// Where the files of the dispersed package (PackageType.OnePackage) are fetched one by one:
    /// the platform folder on the CDN that the publisher's service gave. Empty while no CDN is
    /// known.
    /// </summary>
    public static string DispersedCDN
    {
        get
        {
            if (string.IsNullOrEmpty(Const.CDN))
                return string.Empty;
            return Const.CDN + "/" + PlatformName + "/";
        }
    }

    public static bool NetAvailable
    {
        get { return Application.internetReachability != NetworkReachability.NotReachable; }
    }

    /// <summary>
    /// The file of a Lua script named like "game/dialog/s0007".
    /// </summary>
    public static string LuaPath(string name)
    {
        return DataPath + "lua/" + name + ".lua";
    }

    /// <summary>
    /// Adds the value when the key is new; a key already there keeps its value, unless that is null
    /// (EffectManager's loading placeholder, which the live instance replaces). True when the key was new.
    /// </summary>
    public static bool TryAddValue<TKey, TValue>(Dictionary<TKey, TValue> dict, TKey key, TValue value)
    {
        bool added = !dict.ContainsKey(key);
        if (added || dict[key] == null) dict[key] = value;
        return added;
    }

    /// <summary>
    /// An int from min up to, not including, max.
    /// </summary>
    public static int Random(int min, int max)
    {
        return UnityEngine.Random.Range(min, max);
    }

    /// <summary>
    /// The length of the text in bytes as it is sent to the server (UTF-8), which is what the
    /// name and text limits count.
    /// </summary>
    public static int GetStringByteCount(string str)
    {
        if (string.IsNullOrEmpty(str))
            return 0;
        return Encoding.UTF8.GetByteCount(str);
    }

    /// <summary>
    /// Letters (any script) and digits; no symbols, spaces or emoji halves.
    /// </summary>
    public static bool IsNormalCharacter(char c)
    {
        return char.IsLetterOrDigit(c);
    }

    public static string GetString(string key)
    {
        return PlayerPrefs.GetString(key);
    }

    public static void SetString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
    }

    public static int GetInt(string key)
    {
        return PlayerPrefs.GetInt(key);
    }

    public static void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    public static string md5(string source)
    {
        byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(source));
        StringBuilder sb = new StringBuilder();
        foreach (byte b in hash)
        {
            sb.Append(b.ToString("x2"));
        }
        return sb.ToString();
    }

    public static void ClearChild(Transform parent)
    {
        for (int i = parent.childCount - 1; i >= 0; --i)
        {
            GameObject.Destroy(parent.GetChild(i).gameObject);
        }
    }

    public static void ClearMemory()
    {
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    public static void LogDebug(string message)
    {
        Debug.Log(message);
    }

    public static void QuitGame()
    {
        Application.Quit();
    }
}
