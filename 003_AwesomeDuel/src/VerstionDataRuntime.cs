/*
 * Holds the runtime record of the installed game version: the package layout type, version
 * numbers, a map of version files keyed by file path, and the list of downloaded package ids.
 * HasPackage and GetPackageIDStr read package ids according to packageType and
 * externalPackageCount. Save writes all state to a binary file in a fixed order, and Read must
 * consume it in exactly that order. The last four fields are read only while bytes remain, so
 * shorter files still load with defaults, and a read failure yields an emptied instance instead of
 * an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LitJson;
using alvatro;

/// <summary>
/// VersionDataRuntime
/// 用来保存当前版本的所有信息
/// </summary>
[Serializable]
public class VerstionDataRuntime
{
    public PackageType packageType;      //当前游戏使用的包类型(one,multi,...)
    public VersionFrom versionForm;//当前游戏版本的来源
    public VersionInfo versionInfo = new VersionInfo();     // 当前游戏版本
    public bool release;                // 当前游戏运行模式(release,debug)
    public string packageName = string.Empty;//当前包名
    public int externalPackageCount = 2;    //外部包数量
    private Dictionary<string, VersionFileData> allFiles = new Dictionary<string, VersionFileData>();  //当前游戏所有文件
    private List<int> localPackageList = new List<int>();       //当前游戏已经下载包列表

    //get count of external packages 
    public int ExtPackageCount
    {
        get
        {
            // Whole has no external packages and OnePackage has exactly one; Multi and Least use
            // the configurable count (default 2); None or any other value gives 0.
            switch (packageType)
            {
                case PackageType.Whole: return 0;
                case PackageType.OnePackage: return 1;
                case PackageType.MultiPackage:
                case PackageType.LeastPackage:
                    return externalPackageCount;
            }
            return 0;
        }
    }

    //get all files of this verson
    public VersionFileData[] GetAllFiles()
    {
        // The returned array is new, but its entries are the same objects stored in the map, so
        // edits to them show up here.
        List<VersionFileData> fileList = new List<VersionFileData>();
        fileList.AddRange(allFiles.Values);
        return fileList.ToArray();
    }
    //clear all version infomation
    public void ClearAll()
    {
        // Only this state is reset; release, versionForm and externalPackageCount keep their
        // current values.
        versionInfo = new VersionInfo();
        packageName = string.Empty;
        allFiles.Clear();
        localPackageList.Clear();
        packageType = PackageType.None;
    }
    //get all downloaded packages
    public int[] GetAllLocalPackages()
    {
        return localPackageList.ToArray();
    }
    public void AddDataInLocal(VersionFileData vfd)
    {
        // Entries are keyed by their file path, the same string GetDataVersionFile looks up.
        Util.TryAddValue(allFiles, vfd.file, vfd);
    }
    public void AddPackageIdInLocal(int packageId)
    {
        // The Contains check keeps each id at most once in the list.
        if (!localPackageList.Contains(packageId))
            localPackageList.Add(packageId);
    }
    public void ClearPackageIdInLocal()
    {
        localPackageList.Clear();
    }
    public VersionFileData GetDataVersionFile(string file)
    {
        // Unknown files give null rather than throwing, so callers must check the result.
        if (allFiles.ContainsKey(file))
        {
            return allFiles[file];
        }
        return null;
    }
    public string GetPackageIDStr(int packageId)
    {
        switch (packageType)
        {
            case PackageType.Whole:
                return string.Empty;
            case PackageType.OnePackage:
                // Every id of 1 or above collapses to 1, e.g. 3 gives "1"; 0 stays "0" and
                // negative ids are unchanged.
                if (packageId >= 1) packageId = 1;
                return packageId.ToString();
            case PackageType.MultiPackage:
            case PackageType.LeastPackage:
                // Ids past the external count have no suffix: with a count of 2, id 3 gives an
                // empty string.
                if (packageId > externalPackageCount) return string.Empty;
                return packageId.ToString();
        }
        return string.Empty;
    }
    public bool HasPackage(int packageId)
    {
        // Negative ids are always treated as present.
        if (packageId <= -1)
            return true;

        switch (packageType)
        {
            case PackageType.Whole: return true;
            case PackageType.OnePackage:
                if (packageId >= 1) packageId = 1;
                return localPackageList.Contains(packageId);
            case PackageType.MultiPackage:
                if (packageId > externalPackageCount)
                {
                    // An id beyond the external count asks for every package: with a count of 2,
                    // id 5 checks ids 0, 1 and 2, each of which falls to the list lookup below.
                    for (int i = 0; i <= externalPackageCount; ++i)
                    { if (!HasPackage(i)) return false; }
                    return true;
                }
                return localPackageList.Contains(packageId);
            case PackageType.LeastPackage:
                // Any positive id is reported present here; only id 0 is looked up in the local
                // list.
                if (packageId > 0) return true;
                return localPackageList.Contains(packageId);//自动包直接查询（其他两种可以使用）
        }
        return false;
    }

    //save VersionDataRuntime to disk
    public void Save(string path)
    {
        string dir = Path.GetDirectoryName(path);
        if (!Directory.Exists(dir))
            Directory.CreateDirectory(dir);
        // The old file is deleted first because FileMode.CreateNew throws if the file already
        // exists.
        if (File.Exists(path))
            File.Delete(path);
        // Errors while writing are only logged, so the caller gets no signal that the save failed.
        try
        {
            FileStream fs = new FileStream(path, FileMode.CreateNew, FileAccess.Write, FileShare.Write);
            using (fs)
            {
                BinaryWriter bw = new BinaryWriter(fs);
                // This write order is the file format that Read mirrors; new fields belong after
                // externalPackageCount, since Read treats the tail as optional.
                bw.Write((int)packageType);

                bw.Write(versionInfo.majorVersion);
                bw.Write(versionInfo.minorVersion);
                bw.Write(versionInfo.buildVersion);
                bw.Write(versionInfo.internalVersion);
                bw.Write(allFiles.Count);
                foreach (var kvp in allFiles)
                {
                    WriteVersionFileData(bw, kvp.Value);
                }

                bw.Write(localPackageList.Count);
                foreach (int tmp in localPackageList)
                    bw.Write(tmp);

                bw.Write(packageName);
                bw.Write(release);
                bw.Write((int)versionForm);
                bw.Write(externalPackageCount);
                bw.Close();
            }
        }
        catch (Exception e)
        {
            //版本重大问题
            DebugerLog.Log(e.Message);
        }
    }

    //read VersionDataRuntime from disk
    public static VerstionDataRuntime Read(string path)
    {
        // A missing file gives a fresh default instance, not null.
        if (!File.Exists(path))
            return new VerstionDataRuntime();
        FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
        VerstionDataRuntime _v = null;
        using (fs)
        {
            BinaryReader br = new BinaryReader(fs);
            try
            {
                _v = new VerstionDataRuntime();
                _v.packageType = (PackageType)br.ReadInt32();

                _v.versionInfo.majorVersion = br.ReadInt32();
                _v.versionInfo.minorVersion = br.ReadInt32();
                _v.versionInfo.buildVersion = br.ReadInt32();
                _v.versionInfo.internalVersion = br.ReadInt32();
                {
                    int cnt = br.ReadInt32();
                    _v.allFiles.Clear();
                    for (int i = 0; i < cnt; ++i)
                    {
                        VersionFileData vfd = new VersionFileData();
                        _v.ReadVersionFileData(br, vfd);
                        // Going through AddDataInLocal keys each record by its file path, as at
                        // save time.
                        _v.AddDataInLocal(vfd);
                    }
                }
                {
                    int cnt = br.ReadInt32();

                    for (int i = 0; i < cnt; ++i)
                    {
                        _v.localPackageList.Add(br.ReadInt32());
                    }
                }
                //data issues, current version is broken...
                if (br.PeekChar() != -1)
                    _v.packageName = br.ReadString();
                // Each of these trailing fields is read only if bytes remain, so a file that ends
                // early keeps the defaults (release false, externalPackageCount 2).
                if (br.PeekChar() != -1)
                    _v.release = br.ReadBoolean();
                if (br.PeekChar() != -1)
                    _v.versionForm = (VersionFrom)br.ReadInt32();
                if (br.PeekChar() != -1)
                    _v.externalPackageCount = br.ReadInt32();
            }
            catch (Exception)
            {
                // Any parse error resets the state, so the caller still gets a non-null but empty
                // version.
                _v.ClearAll();
            }
            br.Close();
        }
        return _v;
    }


    private void WriteVersionFileData(BinaryWriter bw, VersionFileData vfd)
    {
        // Per-file record layout: path string, crc as uint, priority int, compress bool, then the
        // location type as an int; it must match ReadVersionFileData field for field.
        bw.Write(vfd.file);
        bw.Write(vfd.crc);
        bw.Write(vfd.priority);
        bw.Write(vfd.compress);
        bw.Write((int)vfd.fileLocalType);
    }

    private void ReadVersionFileData(BinaryReader br, VersionFileData vfd)
    {
        // Reads the fields in the same order WriteVersionFileData wrote them.
        vfd.file = br.ReadString();
        vfd.crc = br.ReadUInt32();
        vfd.priority = br.ReadInt32();
        vfd.compress = br.ReadBoolean();
        vfd.fileLocalType = (FileLocationType)br.ReadInt32();
    }
}
