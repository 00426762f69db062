using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The version list that comes in an asset bundle (on the prefab's VersionData component): the
/// version, package type and build kind, the files with their checksums and packages, and for a
/// package download its ids, md5 and the files' total sizes.
/// </summary>
public class VersionData : MonoBehaviour
{
    public VersionInfo versionInfo = new VersionInfo();
    public PackageType packageType;
    public bool release;
    public string packageBaseName;
    public int externalPackageCount;
    public int[] packageIds;
    public string md5;
    public List<VersionFileData> allVersionFiles = new List<VersionFileData>();

    public VersionFileData GetVersionFileData(string file)
    {
        foreach (VersionFileData vfd in allVersionFiles)
        {
            if (vfd.file == file) return vfd;
        }
        return null;
    }

    public long TotalSize
    {
        get
        {
            long total = 0;
            foreach (VersionFileData vfd in allVersionFiles) total += vfd.size;
            return total;
        }
    }

    public long TotalUnCompressSizeSize
    {
        get
        {
            long total = 0;
            foreach (VersionFileData vfd in allVersionFiles) total += vfd.unCompressSize;
            return total;
        }
    }

    /// <summary>
    /// The CDN folder of a package type, e.g. "multipackage", or "multipackage_debug" for a debug
    /// build.
    /// </summary>
    public static string GetPackageTypeFolderName(PackageType type, bool release)
    {
        string name = type.ToString().ToLower();
        return release ? name : name + "_debug";
    }
}
