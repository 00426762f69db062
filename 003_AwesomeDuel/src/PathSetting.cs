using System;
using UnityEngine;

/// <summary>
/// Where the game's assets lie. Resource paths start with a folder per kind (AvatarPath + name...);
/// a path is loaded from its asset bundle, named by ConvertToAssetBundleName, and the bundle's URL
/// comes from GetFTPPathFunction (set by PreLoadManager from the version list: persistent data,
/// the installed package or the CDN), else from the installed package.
/// </summary>
public static class PathSetting
{
    public static string AvatarPath = "Avatar/";
    public static string AnimationPath = "Animation/";
    public static string DancePath = "Animation/Dance/";
    public static string FaceAnimationPath = "Animation/Face/";
    public static string CameraAnimationPath = "Animation/Camera/";
    public static string EffectPath = "Effect/";
    public static string ScenePath = "Scene/";
    public static string IconPath = "Icon/";

    public static Func<string, string> GetFTPPathFunction;

    public static string PersistentDataPath
    {
        get { return Application.persistentDataPath; }
    }

    /// <summary>
    /// Bundle names are the lower-case asset path with ".ab", e.g. "Avatar/Hair01" is
    /// "avatar/hair01.ab".
    /// </summary>
    public static string ConvertToAssetBundleName(string path)
    {
        string name = path.Replace('\\', '/').ToLower();
        return name.EndsWith(".ab") ? name : name + ".ab";
    }

    public static string ConvertToFtpPath(string bundleName)
    {
        if (GetFTPPathFunction != null) return GetFTPPathFunction(bundleName);
        return Util.AppContentPathFTP + bundleName;
    }
}
