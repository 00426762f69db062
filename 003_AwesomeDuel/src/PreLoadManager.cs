/*
 * Keeps the game's asset files in step with version manifests: it tracks where each file lives
 * (app content, persistent storage or the CDN), copies bundled files out of the app on first run
 * or upgrade, downloads changed loose files and whole zipped packages, and records every change in
 * a local runtime version file. CheckVersion is the startup coroutine, and most other methods read
 * the versionRunTime record it loads, so it has to run first. The remote loose-file manifest is
 * fetched lazily into webVersionData, and per-package manifests are fetched into
 * packageVersionDatas; both drive CRC comparison and package lookup. Downloads and unzips run as
 * coroutines, and one cancellable loader at a time sits in currendLoader. Progress goes to
 * LoadingManager, and completion goes out through the OnAssetLoadComleted and
 * PackageLoadCompleteAction listener lists.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;
using alvatro;

/// <summary>
/// Every StartCoroutine here runs on this component, so deactivating or destroying it halts any
/// copy, download or unzip part-way.
/// </summary>
public class PreLoadManager : SingletonMonoBehaviour<PreLoadManager>
{
    //预下载的资源
    public List<Action<WWW, long, string>> OnStartWWWAction = new List<Action<WWW, long, string>>();
    /// <summary>
    /// Listeners for the end of a loose-file update check. They are invoked with -1 when nothing
    /// was downloaded or the player declined, and with 0 after StartLoadDispersedAssets has
    /// attempted every file.
    /// </summary>
    public List<Action<int>> OnAssetLoadComleted = new List<Action<int>>();
    /// <summary>
    /// Invoked once for each package id recorded as installed after a package zip is unpacked,
    /// including every id in that package manifest's packageIds list.
    /// </summary>
    public List<Action<int>> PackageLoadCompleteAction = new List<Action<int>>();
    /// <summary>
    /// Per-package manifests fetched by UpdatePackageAssets, keyed by package id. Once an entry
    /// exists, later calls skip the manifest download and go straight to the confirm dialog or the
    /// zip.
    /// </summary>
    private Dictionary<int, VersionData> packageVersionDatas = new Dictionary<int, VersionData>();
    /// <summary>
    /// Becomes true only at the end of CheckVersion, after the asset manifest has loaded.
    /// </summary>
    public bool BeReady { get { return mBeReady; } }

    //本地的版本
    private const string localVersionBin = "runtimeverion/version.bin";
    private bool mBeReady = false;
    /// <summary>
    /// Local record of installed files, their locations, installed package ids and the version. It
    /// is read in CheckVersion and saved to localVersionBin under Util.DataPath after changes.
    /// </summary>
    private VerstionDataRuntime versionRunTime;
    /// <summary>
    /// Remote loose-file manifest, fetched on demand from the CDN. Until then it is null, so
    /// GetFileCRC returns 0 and GetFilePackageId returns -1.
    /// </summary>
    private VersionData webVersionData = null;

    /// <summary>
    /// The one download or unzip that CloseCurrentLoader can cancel. Each long operation closes the
    /// previous one before taking this slot.
    /// </summary>
    private IProgressInterface currendLoader;
    
    /// <summary>
    /// Relative paths that LoadPreLoadBin resolves against both the app content path and
    /// Util.DataPath.
    /// </summary>
    static string[] preLoadPaths = {"Table/strings.bin","Table/loadtips.bin"};
    public VersionInfo version { get { return versionRunTime.versionInfo; } }
    /// <summary>
    /// Release builds show the human-readable form; other builds append "(debug)" to the raw
    /// version string.
    /// </summary>
    public string versionString { get { return versionRunTime.release ? versionRunTime.versionInfo.ToHumanString() : versionRunTime.versionInfo.ToString() + "(debug)"; } }

    /// <summary>
    /// Looks the path up in lower case in the remote manifest. It returns 0 both when the manifest
    /// is not loaded and when the manifest has no such file.
    /// </summary>
    public uint GetFileCRC(string path)
    {
        path = path.ToLower();
        if (webVersionData != null)
        {
            VersionFileData fileData = webVersionData.GetVersionFileData(path);
            if (fileData != null)
            {
                return fileData.crc;
            }
        }
        return 0;
    }

    public void CloseCurrentLoader()
    {
        if(currendLoader!=null)
        {
            currendLoader.Close();
            currendLoader = null;
        }
    }

    /// <summary>
    /// Installed as PathSetting.GetFTPPathFunction by CheckVersion. It prefixes the path with the
    /// base that matches where the local record says the file lives. A path with no record, or an
    /// unhandled location type, yields a string starting with "NotFound" rather than null or an
    /// exception.
    /// </summary>
    public string GetFtpPath(string path)
    {
        VersionFileData fileData = versionRunTime.GetDataVersionFile(path);
        if (fileData != null)
        {
            switch (fileData.fileLocalType)
            {
                case FileLocationType.Persistent:
                    return Util.DataPathFTP + path;
                case FileLocationType.StreamingAssets:
                    return Util.AppContentPathFTP + path;
                case FileLocationType.Remote:
                    return Util.DispersedCDN + path;
                default:
                    return "NotFound " + fileData.fileLocalType + " " + path;
            }
        }
        return "NotFound " + path;
    }
    /// <summary>
    /// Normalises the path to the .ab suffix, so "scenes/a" becomes "scenes/a.ab". A file counts as
    /// present only when it is in persistent storage or shipped in StreamingAssets; Remote and
    /// unrecorded files are reported missing.
    /// </summary>
    public bool LocalHasFile(string path)
    {
        if(!path.EndsWith(".ab")) path += ".ab";
        VersionFileData fileData = versionRunTime.GetDataVersionFile(path);
        if (fileData != null)
        {
            if (fileData.fileLocalType == FileLocationType.Persistent || fileData.fileLocalType == FileLocationType.StreamingAssets) return true;
        }
        return false;
    }

    /// <summary>
    /// Builds the bundle name the way the audio loader names the file, adding the customassets/
    /// prefix. With startLoad it starts fetching the package that holds a missing file, but the
    /// return value reflects the state before that load. An unknown music id reports false and
    /// loads nothing.
    /// </summary>
    public bool CheckMusicFileInLocal(int musicId, bool startLoad = false)
    {
        SongInfo songInfo = Singleton<MusicInfoManager>.instance.GetSongInfoByMusicId(musicId);
        if (songInfo == null) return false;
        string path = AudioManager.GetMusicFilePath(songInfo.fileName);
        path = PathSetting.ConvertToAssetBundleName(path);
        path = "customassets/" + path;
        bool hasFile = SingletonMonoBehaviour<PreLoadManager>.instance.LocalHasFile(path);
        if (startLoad && !hasFile)
        {
            LoadFilePackage(path);
        }
        return hasFile;
    }

    /// <summary>
    /// The item kind decides which bundle is checked. Beauty and cloth items use their avatar file,
    /// and chips are redirected to the item they map to, recursively and with the same startLoad.
    /// Action cards use their effect's bundle, and every other kind needs no file and reports true.
    /// </summary>
    public bool CheckItemFileInLocal(uint itemid, bool startLoad = false)
    {
        ItemData itemData = Singleton<ItemReader>.instance.GetItem(itemid);
        if (itemData == null) return false;
        string path = null;

        if (itemData.isBeauty || itemData.isCloth)
        {
            path = AvatarTool.GetItemFileName(itemData);
        }
        else if (itemData.isChip)
        {
            uint clothid = Singleton<ItemReader>.instance.GetChipToItem(itemid);
            return CheckItemFileInLocal(clothid, startLoad);
        }
        else if (itemData.isActionCard)
        {
            int effId = Singleton<ActionCardReader>.instance.GetItemEffectId((int)itemData.Id);
            // An action card whose effect id is invalid leaves path null, which falls through to
            // the warning below.
            if (effId != EffectManager.InvalidId)
            {
                path = SingletonMonoBehaviour<EffectManager>.instance.GetEffectDataPath(effId);
            }
        }
        else return true;

        if (path == null)
        {
            DebugerLog.LogWarning("CheckItemFileInLocal path is Null itemId:" + itemid);
            return false;
        }
        path = PathSetting.ConvertToAssetBundleName(path);
        bool hasFile = LocalHasFile(path);
        if (startLoad && !hasFile)
        {
            LoadFilePackage(path);
        }
        return hasFile;
    }

    /// <summary>
    /// Scene id 0 always counts as present and never triggers a load.
    /// </summary>
    public bool CheckSceneFileInLocal(int sceneId, bool startLoad = false)
    {
        if (sceneId == 0) return true;
        string path = SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetAssetBundlePath(sceneId);
        path = PathSetting.ConvertToAssetBundleName(path);
        bool hasFile = LocalHasFile(path);
        if (startLoad && !hasFile)
        {
            LoadFilePackage(path);
        }
        return hasFile;
    }

    /// <summary>
    /// The package id is the priority field of the remote manifest entry, or -1 when the manifest
    /// is not loaded or lists no such file. Unlike GetFileCRC, this method does not lower-case the
    /// path.
    /// </summary>
    public int GetFilePackageId(string path)
    {
        if(!path.EndsWith(".ab")) path += ".ab";
        if (webVersionData == null) return -1;
        VersionFileData fileData = webVersionData.GetVersionFileData(path);
        if (fileData != null)
        {
            return fileData.priority;
        }
        return -1;
    }

    /// <summary>
    /// When the remote manifest is missing, it is fetched first and this method runs again from
    /// that coroutine. If the fetch fails, no package is loaded.
    /// </summary>
    public void LoadFilePackage(string path)
    {
        if (webVersionData == null)
        {
            StartCoroutine(WaitGetFilePackageAsset(path));
        }
        else
        {
            int id = GetFilePackageId(path);
            LoadPackage(id);
        }
    }

    /// <summary>
    /// The manifest bundle's first asset must be a GameObject carrying VersionData, which becomes
    /// webVersionData. Unload(false) frees the bundle but keeps loaded objects alive, so the
    /// component stays usable. An empty CDN address skips the fetch silently, and a network error
    /// is shown together with its URL.
    /// </summary>
    IEnumerator WaitGetFilePackageAsset(string path)
    {
        if (Util.DispersedCDN == string.Empty) yield break;
        string listUrl = Util.DispersedCDN + "version/" + versionRunTime.packageName + "/version.ab";
        WWW www = new WWW(listUrl);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            if (www.assetBundle != null)
            {
                string assetName = www.assetBundle.GetAllAssetNames()[0];
                GameObject gameobject = (GameObject)www.assetBundle.LoadAsset(assetName, typeof(GameObject));
                if (gameobject != null)
                {
                    webVersionData = gameobject.GetComponent<VersionData>();
                    LoadFilePackage(path);
                } 
                www.assetBundle.Unload(false);
            }
        }
        else
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(listUrl + ":" + www.error);
        }
    }

    public void LoadPackage(MultiExternalPackage package)
    {
        LoadPackage((int)package);
    }

    /// <summary>
    /// An installed package is ignored. Otherwise the package manifest is fetched and the player is
    /// asked to confirm before the zip downloads.
    /// </summary>
    public void LoadPackage(int packageId)
    {
        if (HasPackage(packageId)) return;
        StartCoroutine(UpdatePackageAssets(packageId, true));
    }

    public bool CheckFileInLocal(string path)
    {
        if (LocalHasFile(path))
        {
            return true;
        }
        return false;
    }

    string message { set { ChangeMessage(value); } }

    /// <summary>
    /// Returns whether the package is installed. When it is not, this starts the
    /// confirm-and-download flow and returns false, so callers can check again once
    /// PackageLoadCompleteAction fires.
    /// </summary>
    public bool CheckAndLoadPackage(MultiExternalPackage package)
    {
        if (!SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(package))
        {
            SingletonMonoBehaviour<PreLoadManager>.instance.LoadPackage(package);
            return false;
        }
        return true;
    }

    public bool HasPackage(MultiExternalPackage package)
    {
        return HasPackage((int)package);
    }

    public bool HasPackage(int packgeId)
    {
        // Before CheckVersion has read the local record, every package counts as missing.
        if (versionRunTime == null) return false;
        return versionRunTime.HasPackage(packgeId);
    }

    /// <summary>
    /// Compares the remote loose-file manifest with the local record and downloads changed files
    /// once the player agrees. force makes the check run even when the versions match;
    /// UpdatePackageAssets uses it after unpacking to pick up files that changed since the package
    /// was built.
    /// </summary>
    IEnumerator OnUpdateMustLoadedDispersedAssets(bool force = false)
    {
        if (Util.DispersedCDN == string.Empty) yield break;
        if (webVersionData == null)
        {
            string listUrl = Util.DispersedCDN + "version/" + versionRunTime.packageName + "/version.ab";
            WWW www = new WWW(listUrl);
            yield return www;
            if (string.IsNullOrEmpty(www.error))
            {
                string assetName = www.assetBundle.GetAllAssetNames()[0];
                GameObject gameobject = (GameObject)www.assetBundle.LoadAsset(assetName, typeof(GameObject));
                webVersionData = gameobject.GetComponent<VersionData>();
                www.assetBundle.Unload(false);
            }
        }
        if (webVersionData != null)
        {
            // An install whose record still comes from StreamingAssets is always checked, whatever
            // the version numbers say.
            if (versionRunTime.versionForm == VersionFrom.StreamingAssets
                || webVersionData.versionInfo > versionRunTime.versionInfo
                || force)//如果版本号相同,看内容是否无更新
            {
                List<VersionFileData> MustDownLoadFiles = new List<VersionFileData>();
                long totalSize = 0;
                long totalUncompressSize = 0;
                // A file qualifies when the local record lacks it or holds a different CRC. A
                // Whole install takes every such file; otherwise only files whose package is
                // already installed are taken, and missing packages are left for their own
                // download.
                foreach (VersionFileData vdf in webVersionData.allVersionFiles)
                {
                    bool mustUpdate = false;
                    if (CheckFileCanUpdate(vdf))
                    {
                        if (versionRunTime.packageType == PackageType.Whole)
                        {
                            mustUpdate = true;
                        }
                        else
                        {
                            if (versionRunTime.HasPackage(vdf.priority))
                            {
                                mustUpdate = true;
                            }
                        }
                    }
                    if (mustUpdate)
                    {
                        MustDownLoadFiles.Add(vdf);
                        totalSize += vdf.size;
                        totalUncompressSize += vdf.unCompressSize;
                    }
                }

                if (MustDownLoadFiles.Count > 0)
                {
                    // Free space is checked against the unpacked total, while the prompt shows the
                    // smaller download total.
                    if (!CheckDiskIsNotFull(totalUncompressSize))
                    {
                        Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("DiskIsFull"));
                        yield break;
                    }

                    MessageBoxManager.Style style = MessageBoxManager.Style.OKAndCancle;
                    Singleton<MessageBoxManager>.instance.ShowUpdatePackageMessageBox(Singleton<StringTableReader>.instance.GetItem("NewVersionDetected"), Singleton<StringTableReader>.instance.GetItem("NewVersionTips", FileUtils.GetFileMegabytesHumanString(totalSize)), (result) =>
                    {
                        if (result == MessageBoxManager.Result.OK)
                        {
                            StartCoroutine(StartLoadDispersedAssets(MustDownLoadFiles, totalSize));
                        }
                        else
                        {
                            // Declining still notifies listeners with -1, and in a non-debug
                            // release build the game then quits.
                            WeakAction.Execute(OnAssetLoadComleted, -1);
                            if (!Debug.isDebugBuild && versionRunTime.release)
                            {
                                Util.QuitGame();
                            }
                        }

                    }, style);
                }
                else
                {
                    //批量替换后修改版本号
                    versionRunTime.versionInfo = webVersionData.versionInfo;
                    // With nothing to fetch, the record adopts the remote version, release flag
                    // and Remote origin directly, so the next check compares against the new
                    // version.
                    versionRunTime.release = webVersionData.release;
                    versionRunTime.versionForm = VersionFrom.Remote;
                    SaveRunTimeVersion();

                    WeakAction.Execute(OnAssetLoadComleted, -1);
                }
            }
        }
    }

    /// <summary>
    /// Wraps the download in the loading overlay. Listeners get 0 after every file has been
    /// attempted, whether or not all of them succeeded.
    /// </summary>
    IEnumerator StartLoadDispersedAssets(List<VersionFileData> list, long totalSize)
    {
        SingletonBehaviour<UIManager>.instance.ShowLoading(LoadingType.Default);
        yield return StartCoroutine(UpdateDispersedAssets(list, totalSize));   
        SingletonBehaviour<UIManager>.instance.CloseLoading();
        WeakAction.Execute(OnAssetLoadComleted, 0);
    }

    //远程都要下载的资源
    IEnumerator DownloadVersionFileFile(VersionFileData vfd, LoadProgressImpl progress, RefData<WaitForDownload> refdata, int tryCount = 0)
    {
        // Progress for this file starts from the byte count reached before it, so the shared
        // counter keeps rising across files. For example, 3 MB done plus 0.5 MB of this file shows
        // 3.5 MB.
        long currentLoaded = progress.CurrentCount;
        string outPath = Util.DataPath + vfd.file;
        WaitForDownload wfd = new WaitForDownload(Util.DispersedCDN + vfd.file, outPath);
        StartCoroutine(wfd);
        // The caller reads this after the coroutine ends, and each retry overwrites it, so the
        // caller sees the error of the last attempt.
        refdata.data = wfd;
        // Registering the download lets LoadProgressImpl.Close cancel it.
        progress.totalLoader.Add(wfd);
        while (!wfd.IsDone)
        {
            progress.mCurrentCount = currentLoaded + wfd.BytesDownloaded;
            Singleton<LoadingManager>.instance.SetProgress(progress.CurrentProgress);
            Singleton<LoadingManager>.instance.SetProgressMessage(Singleton<StringTableReader>.instance.GetItem("LoadingFileMessage", FileUtils.GetFileMegabytesHumanString(progress.mCurrentCount), FileUtils.GetFileMegabytesHumanString(progress.TotalCount)));
            yield return null;
        }
        if (string.IsNullOrEmpty(wfd.error))
        {
            if (vfd.compress)
            {
                // A compressed entry is unpacked onto the same path it was downloaded to.
                ZipCompress.UnCompressFileZip(outPath, outPath, true);
            }
            // Marking the file Persistent before recording it makes LocalHasFile and GetFtpPath
            // resolve it from Util.DataPath from now on. Saving after each file keeps finished
            // files recorded if the batch is interrupted.
            vfd.fileLocalType = FileLocationType.Persistent;
            UpdateLocalFile(vfd, true);
            // The counter is set from the manifest size rather than from the bytes seen, so after
            // the last file it matches the batch total.
            progress.mCurrentCount = currentLoaded + vfd.size;
        }
        else
        {
            // Attempts with tryCount 0, 1, 2 and 3 run without asking, and the player is prompted
            // only after the fourth failure. Any result other than OK restarts the cycle at
            // tryCount 0; OK gives up on this file and leaves the error for the caller.
            if (tryCount>2)
            {
                bool comfirm = false;
                MessageBoxManager.Result comfirResult = MessageBoxManager.Result.Cancle;
                string message = Singleton<StringTableReader>.instance.GetItem("LoadFaileMessage", vfd.file);
                if (Debug.isDebugBuild )
                {
                    message = wfd.error + message;
                }
                Singleton<MessageBoxManager>.instance.ShowConfirmBox(message, (result) =>
                {
                    if (result == MessageBoxManager.Result.OK)
                    {
                        comfirResult = result;
                    }
                    comfirm = true;
                }, true);

                // The confirm box reports its result through a callback, so the coroutine polls
                // the flag each frame.
                while (!comfirm)
                {
                    yield return null;
                }
                if (comfirResult != MessageBoxManager.Result.OK)
                {
                    yield return StartCoroutine(DownloadVersionFileFile(vfd, progress,refdata,0));
                }
            }
            else
            {
                tryCount++;
                yield return StartCoroutine(DownloadVersionFileFile(vfd, progress, refdata, tryCount));
            }
        }
        // Runs after every attempt, including each nested retry, so the bar ends on the final
        // counter.
        Singleton<LoadingManager>.instance.SetProgress(progress.CurrentProgress);
        Singleton<LoadingManager>.instance.SetProgressMessage(Singleton<StringTableReader>.instance.GetItem("LoadingFileMessage", FileUtils.GetFileMegabytesHumanString(progress.mCurrentCount), FileUtils.GetFileMegabytesHumanString(progress.TotalCount)));
    }

    /// <summary>
    /// Downloads the listed files one after another into Util.DataPath under a single
    /// LoadProgressImpl. Closing the current loader cancels the active download and stops the loop
    /// before the next file.
    /// </summary>
    IEnumerator UpdateDispersedAssets(List<VersionFileData> list, long totalSize)
    {
        CloseCurrentLoader();
        LoadProgressImpl progress = new LoadProgressImpl();
        currendLoader = progress;
        progress.mCurrentCount = 0;
        progress.mTotalCount = totalSize;
        // The resource cache is cleared before any file is replaced.
        Singleton<ResourceManager>.instance.ClearCache();
        bool success = true;
        foreach (var vfd in list)
        {
            if (progress.MClosed)
            {
                success = false;
                break;
            }
            RefData<WaitForDownload> refData = new RefData<WaitForDownload>();
            yield return StartCoroutine(DownloadVersionFileFile(vfd, progress, refData));
            // A missing download object or any error marks the whole batch as failed.
            if (refData.data == null || !string.IsNullOrEmpty(refData.data.error))
            {
                success = false;
            }
        }
        // The version advances only when every file succeeded, so a partial batch is offered again
        // on the next check. The record is saved either way, because each finished file is already
        // registered.
        if (webVersionData != null&&success)
        {
            versionRunTime.versionInfo = webVersionData.versionInfo;
        }
        currendLoader = null;
        SaveRunTimeVersion();//update after replace files
    }

    /// <summary>
    /// Once the record is updated, files that other systems load are reloaded: the customassets
    /// manifest, the platform manifest named after Util.PlatformName, and any table under Table/.
    /// Callers pass save false when they save once after a whole batch.
    /// </summary>
    void UpdateLocalFile(VersionFileData vfd,bool save = false)
    {
        // Without a loaded record, nothing is registered or reloaded.
        if (versionRunTime == null)
        {
            return;
        }
        versionRunTime.AddDataInLocal(vfd);//必须先在本地修改数据
        if (vfd.file == "customassets/customassets")
        {
            Singleton<ResourceManager>.instance.LoadCunstomAssetMainfest();
        }

        if (vfd.file == Util.PlatformName)
        {
            StartCoroutine(Singleton<ResourceManager>.instance.LoadAssetMainfest());
        }
        // IndexOf of 0 means the path starts with Table/, so only paths that begin with it trigger
        // a table reload.
        if (vfd.file.IndexOf("Table/") == 0)
        {
            Singleton<ReaderManger>.instance.BinFileChanged(vfd.file);
        }
        //update after replace files
        if (save)
        {
            SaveRunTimeVersion();
        }
    }

    /// <summary>
    /// Acts only when the package manifest is cached. The message gives the package size; if a
    /// partial download file for this package and version exists, it gives both the full size and
    /// the bytes already on disk.
    /// </summary>
    void ShowLoadPackageComfirm(int packageId)
    {
        if (packageVersionDatas.ContainsKey(packageId))
        {
            VersionData vd = packageVersionDatas[packageId];
            string packageFileName = string.Format("package{0}_{1}.ab", packageId, versionRunTime.versionInfo.ToString());
            string localPackagePath = WaitForDownload.GetTempFilePath(Util.DataPath + packageFileName);

            string message = Singleton<StringTableReader>.instance.GetItem("LoadPackageMessage", FileUtils.GetFileMegabytesHumanString(vd.TotalSize));//80MB

            FileInfo fileinfo = new FileInfo(localPackagePath);
            if (fileinfo.Exists)
            {
                message = Singleton<StringTableReader>.instance.GetItem("LoadPackageMessage1", FileUtils.GetFileMegabytesHumanString(vd.TotalSize), FileUtils.GetFileMegabytesHumanString(fileinfo.Length));//未下载完,已下载 80MB 7MB
            }

            MessageBoxManager.Style style = MessageBoxManager.Style.OKAndCancle;
            if (packageId == 0)//mission
            {
                style = MessageBoxManager.Style.OnlyOK; //防止安装包出未下的数据,没下完不让进
            }

            // On both OK and cancel, a fixed click code for Character, Shop or World is reported
            // through RoleManager; other packages report nothing. Only OK starts the download.
            Singleton<MessageBoxManager>.instance.ShowUpdatePackageMessageBox(message, (result) =>
            {
                if (result == MessageBoxManager.Result.OK)
                {
                    if (packageId == (int)MultiExternalPackage.Character)//play
                    {
                        SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600001);
                    }
                    else if (packageId == (int)MultiExternalPackage.Shop)//shop
                    {
                        SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600101);
                    }
                    else if (packageId == (int)MultiExternalPackage.World)//world
                    {
                        SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600201);
                    }
                    StartCoroutine(StartUpdatePackageAssets(packageId));
                }
                else
                {
                    if (packageId == (int)MultiExternalPackage.Character)//character
                    {
                        SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600002);
                    }
                    else if (packageId == (int)MultiExternalPackage.Shop)//shop
                    {
                        SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600102);
                    }
                    else if (packageId == (int)MultiExternalPackage.World)//World
                    {
                        SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600202);
                    }
                }
            }, style);
        }
    }

    /// <summary>
    /// Guards StartUpdatePackageAssets so only one package load runs at a time. CheckVersion also
    /// polls it while it waits for package 0.
    /// </summary>
    private bool loadpacking = false;
    public bool Loadpacking { get { return loadpacking; } }
    IEnumerator StartUpdatePackageAssets(int packageId)
    {
        // A request made while another is running is dropped, not queued.
        if (loadpacking) yield break;
        loadpacking = true;
        // The Mission package uses the game loading panel, which this method removes when done.
        // Other packages open a panel that receives the package id, and this method does not close
        // it.
        if (packageId == (int)MultiExternalPackage.Mission)//mission主包开始加载的界面
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GameLoadingPanel);
        else
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.LoadPackageLoadingPanel, new UIData<int>(packageId));
        yield return StartCoroutine(UpdatePackageAssets(packageId));
        if (packageId == (int)MultiExternalPackage.Mission)
            SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.GameLoadingPanel, false);
        loadpacking = false;
    }
    /// <summary>
    /// Maps the unzip error to one text for the disk-full marker, one for the IO marker, and a
    /// third for anything else.
    /// </summary>
    string GetUnZipErrorMessage(WaitForUnZipCompress wfuz)
    {
        string message;
        if (wfuz.error == WaitForUnZipCompress.DiskFullExceptionMessage)
        {
            message = "内存空间不足";
        }
        else if (wfuz.error == WaitForUnZipCompress.IOExceptionMessage)
        {
            message = "写入失败";
        }
        else
        {
            message = "未知错误";
        }
        return message;
    }
    /// <summary>
    /// Yields "{CDN}/{type folder}/{platform}/", the root under which each package name has its own
    /// folder.
    /// </summary>
    public static string GetPackageCDN(PackageType type,bool realease)
    {
        string packageTypeName = VersionData.GetPackageTypeFolderName(type, realease);
        return string.Format("{0}/{1}/{2}/", Const.CDN, packageTypeName, Util.PlatformName);
    }

    /// <summary>
    /// Runs in two passes. The first call for a package fetches its manifest, caches it, and then
    /// either shows the confirm dialog (when comfirm is set) or calls itself again. The second pass
    /// finds the manifest cached, downloads the package zip, verifies its MD5, unpacks it into
    /// Util.DataPath and records the result.
    /// </summary>
    IEnumerator UpdatePackageAssets(int packageId,bool comfirm = false)
    {
        string packageIdStr = versionRunTime.GetPackageIDStr(packageId);
        string packageCDN = GetPackageCDN(versionRunTime.packageType,versionRunTime.release);
        string PackageBaseFile = packageCDN + versionRunTime.packageName + "/";
        // -1 is what GetFilePackageId returns when nothing was found; it is reported, and nothing
        // is fetched.
        if (packageId == -1)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage("error 找不到包文件:" + packageId);
            yield break;
        }

        if (packageVersionDatas.ContainsKey(packageId))
        {
            if (comfirm)
            {
                ShowLoadPackageComfirm(packageId);
                yield break;
            }

            CloseCurrentLoader();
            VersionData vd = packageVersionDatas[packageId];

            // The zip name joins the package id string with the current version, so after a
            // version change an older zip is never picked up.
            string packageFileName = string.Format("package{0}_{1}.ab", packageIdStr, GetCurrentVersion().ToString());
            string PackageUrl = PackageBaseFile + packageFileName;
            
            string localPackagePath = Util.DataPath + packageFileName;
            // A zip already on disk is reused without downloading, and it still goes through the
            // MD5 check below.
            if (!File.Exists(localPackagePath))
            {
                // Space is checked against the package's unpacked size, with the same margin that
                // CheckDiskIsNotFull applies.
                if (!CheckDiskIsNotFull(vd.TotalUnCompressSizeSize))
                {
                    if (packageId == (int)MultiExternalPackage.Character)//play
                    {
                        SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600005);
                    }
                    else if (packageId == (int)MultiExternalPackage.Shop)//shop
                    {
                        SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600105);
                    }
                    else if (packageId == (int)MultiExternalPackage.World)//world
                    {
                        SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600205);
                    }
                    Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("DiskIsFull"));
                    yield break;
                }

                WaitForDownload wfd = new WaitForDownload(PackageUrl, localPackagePath);
                StartCoroutine(wfd);
                // Held as the current loader so CloseCurrentLoader can cancel it; a cancel ends
                // with UserCloseError.
                currendLoader = wfd;
                while (!wfd.IsDone)
                {
                    // A status message from the downloader takes precedence over the byte counts.
                    if (wfd.message != null)
                    {
                        Singleton<LoadingManager>.instance.SetProgressMessage(Singleton<StringTableReader>.instance.GetItem(wfd.message));
                    }
                    else
                    {
                        Singleton<LoadingManager>.instance.SetProgressMessage(Singleton<StringTableReader>.instance.GetItem("LoadingFileMessage", FileUtils.GetFileMegabytesHumanString(wfd.CurrentCount), FileUtils.GetFileMegabytesHumanString(wfd.TotalCount)));
                    }
                    Singleton<LoadingManager>.instance.SetProgress(wfd.CurrentProgress);
                    yield return null;
                }
                if (!string.IsNullOrEmpty(wfd.error))
                {
                    // Each failure kind reports its own click code for each package. A player
                    // cancel ends quietly, while every other failure is logged and shown in a
                    // message box.
                    if (wfd.error == WaitForDownload.UserCloseError)
                    {
                        if (packageId == (int)MultiExternalPackage.Character)//play
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600003);
                        }
                        else if (packageId == (int)MultiExternalPackage.Shop)//shop
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600103);
                        }
                        else if (packageId == (int)MultiExternalPackage.World)//world
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600203);
                        }
                    }
                    else if (wfd.message == WaitForDownload.NetError)
                    {
                        if (packageId == (int)MultiExternalPackage.Character)//play
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600007);
                        }
                        else if (packageId == (int)MultiExternalPackage.Shop)//shop
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600107);
                        }
                        else if (packageId == (int)MultiExternalPackage.World)//world
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600207);
                        }
                    }
                    else if (wfd.message == WaitForDownload.DiskError)
                    {
                        if (packageId == (int)MultiExternalPackage.Character)//play
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600006);
                        }
                        else if (packageId == (int)MultiExternalPackage.Shop)//shop
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600106);
                        }
                        else if (packageId == (int)MultiExternalPackage.World)//world
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600206);
                        }
                    }
                    else
                    {
                        if (packageId == (int)MultiExternalPackage.Character)//play
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600008);
                        }
                        else if (packageId == (int)MultiExternalPackage.Shop)//shop
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600108);
                        }
                        else if (packageId == (int)MultiExternalPackage.World)//world
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600208);
                        }
                    }

                    if (wfd.error != WaitForDownload.UserCloseError)
                    {
                        Debug.LogError(wfd.error);
                        Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("LoadFaileMessage1", Singleton<StringTableReader>.instance.GetItem(wfd.UserError)));
                    }
                    yield break;
                }
            }
            if(!FileUtils.isExists(localPackagePath))
            {
                Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("DiskError"));
                yield break;
            }
            // BitConverter.ToString gives upper-case hex pairs joined by hyphens, such as
            // "0A-1B-...", so the manifest's md5 must use that form for the comparison to match.
            MD5CryptoServiceProvider md5Generator = new MD5CryptoServiceProvider();
            string fileMd5 = string.Empty;
            using (FileStream file = new FileStream(localPackagePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                byte[] hash = md5Generator.ComputeHash(file);
                fileMd5 = BitConverter.ToString(hash);
            }
            //强制检测包的md5
            if (fileMd5 != vd.md5)
            {
                // A zip that fails the check is deleted so the next attempt downloads it again
                // instead of reusing it.
                FileUtils.deleteFile(localPackagePath);
                if (packageId == (int)MultiExternalPackage.Character)//play
                {
                    SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600009);
                }
                else if (packageId == (int)MultiExternalPackage.Shop)//shop
                {
                    SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600109);
                }
                else if (packageId == (int)MultiExternalPackage.World)//world
                {
                    SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600209);
                }
                Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("MD5CheckFaile"));
                yield break;
            }

            // As in UpdateDispersedAssets, the resource cache is cleared before files are unpacked
            // over existing ones.
            Singleton<ResourceManager>.instance.ClearCache();
            WaitForUnZipCompress wfzc = new WaitForUnZipCompress(localPackagePath, Util.DataPath);
            // For each archive entry, the package manifest says whether that file is itself
            // compressed; entries it does not list are treated as uncompressed.
            wfzc.childCompress = (childFileName) =>
            {
                VersionFileData childfile = vd.GetVersionFileData(childFileName);
                if (childfile != null)
                {
                    return childfile.compress;
                }
                return false;
            };
            wfzc.singleFile = false;
            Singleton<LoadingManager>.instance.SetProgressMessage(Singleton<StringTableReader>.instance.GetItem("UnCompressMessage"));
            Singleton<LoadingManager>.instance.SetProgress(0);
            wfzc.Start();
            // The finished download's slot is released, and the unzip becomes the cancellable
            // loader.
            CloseCurrentLoader();
            currendLoader = wfzc;
            while (!wfzc.IsDone)
            {
                Singleton<LoadingManager>.instance.SetProgress(wfzc.CurrentProgress);
                yield return null;
            }
            Singleton<LoadingManager>.instance.SetProgress(1);
            currendLoader = null;
            if (string.IsNullOrEmpty(wfzc.error))
            {
                // Every file in the package is registered as Persistent without a save per file; a
                // single save follows once the package ids are recorded.
                foreach (VersionFileData vfd in vd.allVersionFiles)
                {
                    vfd.fileLocalType = FileLocationType.Persistent;
                    UpdateLocalFile(vfd, false);
                }
                FileUtils.deleteFile(localPackagePath);

                // A manifest may cover several package ids, and each of them is marked installed;
                // without such a list, only the requested id is marked.
                if (vd.packageIds != null && vd.packageIds.Length > 0)
                {
                    foreach (int pId in vd.packageIds)
                    {
                        versionRunTime.AddPackageIdInLocal(pId);
                    }
                }
                else
                {
                    versionRunTime.AddPackageIdInLocal(packageId);
                }
                SaveRunTimeVersion();
                Singleton<LoadingManager>.instance.SetProgressMessage(Singleton<StringTableReader>.instance.GetItem("UnCompressCheckFile"));
                // A forced loose-file check then fetches any file whose CRC no longer matches what
                // the package contained, for the packages now installed.
                yield return StartCoroutine(OnUpdateMustLoadedDispersedAssets(true));
                Singleton<LoadingManager>.instance.SetProgressMessage(Singleton<StringTableReader>.instance.GetItem("DownLoadPackageCompleted"));
                if (vd.packageIds != null&& vd.packageIds.Length>0)
                {
                    foreach(int pId in vd.packageIds)
                    {
                        WeakAction.Execute(PackageLoadCompleteAction, pId);
                    }
                }
                else
                {
                    WeakAction.Execute(PackageLoadCompleteAction, packageId);
                }
            }
            else
            {
                if (wfzc.error == WaitForUnZipCompress.UserCloseMessage)
                {
                    if (packageId == (int)MultiExternalPackage.Character)//play
                    {
                        SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600003);
                    }
                    else if (packageId == (int)MultiExternalPackage.Shop)//shop
                    {
                        SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600103);
                    }
                    else if (packageId == (int)MultiExternalPackage.World)//world
                    {
                        SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600203);
                    }
                }
                else
                {
                    if (wfzc.error == WaitForUnZipCompress.DiskFullExceptionMessage)
                    {
                        if (packageId == (int)MultiExternalPackage.Character)//play
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600010);
                        }
                        else if (packageId == (int)MultiExternalPackage.Shop)//shop
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600110);
                        }
                        else if (packageId == (int)MultiExternalPackage.World)//world
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600210);
                        }
                    }
                    else if (wfzc.error == WaitForUnZipCompress.IOExceptionMessage)
                    {
                        if (packageId == (int)MultiExternalPackage.Character)//play
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600011);
                        }
                        else if (packageId == (int)MultiExternalPackage.Shop)//shop
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600111);
                        }
                        else if (packageId == (int)MultiExternalPackage.World)//world
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600211);
                        }
                    }
                    else
                    {
                        if (packageId == (int)MultiExternalPackage.Character)//play
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600012);
                        }
                        else if (packageId == (int)MultiExternalPackage.Shop)//shop
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600112);
                        }
                        else if (packageId == (int)MultiExternalPackage.World)//world
                        {
                            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((RALSAVO.Buttun)600212);
                        }
                    }
                    Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("UnCompressFaileMessage", GetUnZipErrorMessage(wfzc)));
                }
                //文件很可能写损坏了,删除
                FileUtils.deleteFile(localPackagePath);
                yield break;
            }
        }
        else
        {
            // The manifest name follows the same id and version pattern as the zip, under
            // version/.
            string versionName = string.Format("version/version{0}_{1}.ab", packageIdStr, GetCurrentVersion().ToString());
            WWW www = new WWW(PackageBaseFile + versionName);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                string message = PackageBaseFile + versionName + ":" + www.error;
                OnUpdateFailed(message);
                Singleton<MessageBoxManager>.instance.ShowMessage(message);
                yield break;
            }
            string assetName = www.assetBundle.GetAllAssetNames()[0];
            GameObject gameobject = (GameObject)www.assetBundle.LoadAsset(assetName, typeof(GameObject));
            VersionData vd = gameobject.GetComponent<VersionData>();
            www.assetBundle.Unload(false);
            packageVersionDatas.TryAddValue(packageId, vd);
                
            if (comfirm)
            {
                ShowLoadPackageComfirm(packageId);
                yield break;
            }
            else
            {
                // Without comfirm, the second pass runs at once and finds the manifest just
                // cached.
                yield return StartCoroutine(UpdatePackageAssets(packageId));
            }
        }
    }

    /// <summary>
    /// Package and manifest file names are built from this, so they follow the remote version once
    /// its manifest is loaded and the local version before that.
    /// </summary>
    public VersionInfo GetCurrentVersion()
    {
        if (webVersionData != null)
        {
            return webVersionData.versionInfo;
        }
        else
        {
            return versionRunTime.versionInfo;
        }
    }
    void SaveRunTimeVersion()
    {
        versionRunTime.Save(Util.DataPath + localVersionBin);
    }

    /// <summary>
    /// A file needs copying or downloading when the local record lacks it or holds a different CRC;
    /// a null entry never does.
    /// </summary>
    bool CheckFileCanUpdate(VersionFileData vfd)
    {
        if (vfd == null) return false;
        VersionFileData lastFileData = versionRunTime.GetDataVersionFile(vfd.file);
        if (lastFileData == null) return true;
        if (lastFileData.crc != vfd.crc) return true;
        return false;
    }

    //版本更新代码
    public void CheckDispersedAssetsUpdate(VersionInfo version)
    {
        // Starts the loose-file check when the record still comes from StreamingAssets, when the
        // given server version is newer, or when the server sent VersionInfo.ZERO. Listeners are
        // notified with -1 straight away in every case.
        if (versionRunTime.versionForm == VersionFrom.StreamingAssets || version > versionRunTime.versionInfo || version == VersionInfo.ZERO)
        {
            StartCoroutine(CheckUpdateDispersedAssets());
        }
        WeakAction.Execute(OnAssetLoadComleted, -1);
    }

    /// <summary>
    /// The overlay covers fetching and comparing the manifest. A download the player accepts runs
    /// afterwards under its own overlay from StartLoadDispersedAssets.
    /// </summary>
    IEnumerator CheckUpdateDispersedAssets()
    {
        SingletonBehaviour<UIManager>.instance.ShowLoading(LoadingType.MissionLoad);
        yield return StartCoroutine(OnUpdateMustLoadedDispersedAssets());
        SingletonBehaviour<UIManager>.instance.CloseLoading(LoadingType.MissionLoad);
    }

    public IEnumerator CheckVersion()
    {
        // Installed before anything else so that path lookups elsewhere resolve through the local
        // record.
        PathSetting.GetFTPPathFunction = GetFtpPath;
        List<VersionFileData> NeedCopyFiles = new List<VersionFileData>();
        if (versionRunTime == null)
        {
            // The record is read once and reused on later calls.
            versionRunTime = VerstionDataRuntime.Read(Util.DataPath + localVersionBin);
        }

        // The manifest bundled inside app content is the baseline shipped with this install.
        WWW www = new WWW(Util.AppContentPathFTP + "version/version.ab");
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            string assetName = www.assetBundle.GetAllAssetNames()[0];
            GameObject gameobject = (GameObject)www.assetBundle.LoadAsset(assetName, typeof(GameObject));
            VersionData vd = gameobject.GetComponent<VersionData>();
            //is release equal
            if (!versionRunTime.release && vd.release)
            {
                // Moving from a debug record to a release build clears the whole local record, so
                // nothing installed by a debug build stays recorded.
                versionRunTime.ClearAll();
            }

            // Bundled content is applied only when it is newer than the record or the packaging
            // type has changed.
            if (vd.versionInfo > versionRunTime.versionInfo || vd.packageType != versionRunTime.packageType)
            {
                //打包方式改变
                if (vd.packageType != versionRunTime.packageType)
                {
                    // Installed package ids from the old packaging scheme are dropped.
                    versionRunTime.ClearPackageIdInLocal();
                }

                // Collects failures among the files copied immediately below.
                List<VersionFileData> errorFiles = new List<VersionFileData>();
                //替换表格
                foreach (VersionFileData vfd in vd.allVersionFiles)
                {
                    //强制判断是否要拷贝,如果本地不存在的话强制拷贝
                    if (CheckFileCanUpdate(vfd))
                    {
                        // Files with priority -1 or lower are copied right away, one at a time.
                        // Files located in StreamingAssets are only registered, because they are
                        // read in place. All others are queued for the batched copy further down.
                        if (vfd.priority <= -1)//优先下载资源
                        {
                            yield return StartCoroutine(CopyFile(vfd, errorFiles));
                        }
                        else if (vfd.fileLocalType == FileLocationType.StreamingAssets)
                        {
                            UpdateLocalFile(vfd);
                            continue;
                        }
                        else
                        {
                            NeedCopyFiles.Add(vfd);
                            continue;
                        }
                    }
                }
                // Any failure among the immediate copies is fatal: the SDK shows its error and
                // this coroutine then waits forever, so BeReady never becomes true.
                if (errorFiles.Count > 0)
                {
                    Debug.LogError("CheckVersion : FATAL ERROR!!!!");
                    SDKManager.showFatalErrorMSG();
                    while (true)
                    {
                        yield return null;
                    }
                }

                // The record adopts the bundled packaging settings and marks package id -1 as
                // installed, matching the priority -1 files just copied.
                versionRunTime.packageType = vd.packageType;
                versionRunTime.packageName = vd.packageBaseName;
                versionRunTime.release = vd.release;
                versionRunTime.externalPackageCount = vd.externalPackageCount;
                versionRunTime.AddPackageIdInLocal(-1);
                Singleton<ResourceManager>.instance.LoadCunstomAssetMainfest();
            }
            else
            {
                Singleton<ResourceManager>.instance.LoadCunstomAssetMainfest();
            }
            // Unload(false) keeps vd usable for the version values read further down.
            www.assetBundle.Unload(false);

            // A LeastPackage install that lacks package 0 fetches it from the CDN instead of
            // copying the queued bundled files.
            if (versionRunTime.packageType == PackageType.LeastPackage && !versionRunTime.HasPackage(0))
            {
                // The loop treats -1 in refData as still pending and -2 as failure; any other
                // value lets startup continue.
                RefData<int> refData = new RefData<int>();
                SDKManager.GetCDNInfo(0, refData);
                while (refData.data == -1)
                {
                    yield return null;
                }
                if (refData.data == -2)
                {
                    SDKManager.showFatalErrorMSG();
                    while (true)
                    {
                        yield return null;
                    }
                }
                // Setting the version first makes GetCurrentVersion name the package files after
                // the bundled version while no remote manifest is loaded.
                versionRunTime.versionInfo = vd.versionInfo;
                versionRunTime.versionForm = VersionFrom.Local;
                // comfirm true shows the package dialog. Startup then waits until package 0 is
                // recorded and no package load is running, however long the player takes.
                yield return StartCoroutine(UpdatePackageAssets(0, true));
                while (!versionRunTime.HasPackage(0) || loadpacking)
                {
                    yield return null;
                }
            }
            else
            {
                SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GameLoadingPanel);
                //check free space
                Singleton<LoadingManager>.instance.StartFirstLoadingMessage();
                // Free space is checked against the total unpacked size of all queued files. If it
                // is short, the game quits once the player closes the message.
                if (!CheckDiskIsNotFull(NeedCopyFiles))
                {
                    Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("DiskIsFull"), (result) =>
                    {
                        Util.QuitGame();
                    });
                    yield break;
                }
                yield return StartCoroutine(CopyFiles(NeedCopyFiles));

                // After the copy, the bundled version and package 0 are recorded and saved.
                versionRunTime.versionInfo = vd.versionInfo;
                versionRunTime.versionForm = VersionFrom.Local;
                versionRunTime.AddPackageIdInLocal(0);
                SaveRunTimeVersion();
            }
        }

        // This point is also reached when the bundled manifest could not be read, in which case
        // the local record is left as it was.
        yield return StartCoroutine(Singleton<ResourceManager>.instance.LoadAssetMainfest());
        mBeReady = true;
    }
    /// <summary>
    /// Requires free space strictly above the needed size plus a 50000 margin, in the units
    /// getUsableSpace returns. For example, needing 1,000,000 requires more than 1,050,000 free.
    /// </summary>
    bool CheckDiskIsNotFull(long size)
    {
        long copyNeedFreeSize = SDKManager.getUsableSpace(PathSetting.PersistentDataPath);
        if (copyNeedFreeSize > size + 50000)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Sums the unpacked sizes; an empty list needs only the margin.
    /// </summary>
    bool CheckDiskIsNotFull(List<VersionFileData> files)
    {
        long copyNeedFreeSize = 0;
        foreach (var file in files)
        {
            copyNeedFreeSize += file.unCompressSize;
        }
        return CheckDiskIsNotFull(copyNeedFreeSize);
    }
    /// <summary>
    /// Copies at most 10 files at once and starts at most one new copy per frame. Each file's
    /// CopyCompleted flag is polled to free its slot and advance the progress bar as current of
    /// len.
    /// </summary>
    IEnumerator CopyFiles(List<VersionFileData> list)
    {
        // Works on a copy of the list so the caller's list stays intact.
        List<VersionFileData> temp = new List<VersionFileData>();
        temp.AddRange(list);
        int len = list.Count;
        int current = 0;
        List<VersionFileData> copyingFiles = new List<VersionFileData>();
        List<VersionFileData> errorFiles = new List<VersionFileData>();
        while (true)
        {
            yield return null;
            if (copyingFiles.Count < 10 && temp.Count > 0)
            {
                var vfd = temp[0];
                temp.Remove(vfd);
                copyingFiles.Add(vfd);
                StartCoroutine(CopyFile(vfd, errorFiles));
            }
            for (int i = copyingFiles.Count - 1; i >= 0; i--)
            {
                var item = copyingFiles[i];
                if (item.CopyCompleted)
                {
                    copyingFiles.Remove(item);
                    current++;
                    Singleton<LoadingManager>.instance.SetProgress(current, len);
                }
            }
            // The loop continues until the queue is empty and nothing is still copying.
            if (temp.Count > 0 || copyingFiles.Count > 0) continue;
            if (errorFiles.Count > 0)
            {
                Debug.Log("开始纠错");
                string BeginModifyCopyfilesError = Singleton<StringTableReader>.instance.GetItem("BeginModifyCopyfilesError");
                if (!string.IsNullOrEmpty(BeginModifyCopyfilesError))
                {
                    Singleton<LoadingManager>.instance.SetProgressMessage(BeginModifyCopyfilesError);
                }
                //纠错
                List<VersionFileData> errorTempFiles = new List<VersionFileData>();
                // In the second pass, each failed file is retried once under the same limit of 10;
                // failures from this pass go into errorTempFiles.
                while (true)
                {
                    yield return null;
                    if (copyingFiles.Count < 10 && errorFiles.Count > 0)
                    {
                        var vfd = errorFiles[0];
                        errorFiles.Remove(vfd);
                        copyingFiles.Add(vfd);
                        // The flag is reset so that the slot is freed only when the retry
                        // finishes.
                        vfd.CopyCompleted = false;
                        StartCoroutine(CopyFile(vfd, errorTempFiles));
                    }
                    for (int i = copyingFiles.Count - 1; i >= 0; i--)
                    {
                        var item = copyingFiles[i];
                        if (item.CopyCompleted)
                        {
                            copyingFiles.Remove(item);
                        }
                    }
                    if (errorFiles.Count <= 0 && copyingFiles.Count <= 0)
                    {
                        Debug.Log("纠错结束");
                        // Files that fail twice stop startup: the confirm box quits the game, and
                        // the coroutine waits until that happens.
                        if (errorTempFiles.Count > 0)
                        {
                            string copyfilesError = Singleton<StringTableReader>.instance.GetItem("copyfilesError");
                            Singleton<MessageBoxManager>.instance.ShowConfirmBox(copyfilesError, (result) =>
                            {
                                Util.QuitGame();
                            },true);
                            while (true)
                            {
                                yield return null;
                            }
                        }
                        break;
                    }
                }
                string EndModifyCopyfilesError = Singleton<StringTableReader>.instance.GetItem("EndModifyCopyfilesError");
                if (!string.IsNullOrEmpty(EndModifyCopyfilesError))
                {
                    Singleton<LoadingManager>.instance.SetProgressMessage(EndModifyCopyfilesError);
                }
            }
            else
            {
                string EndCopyfiles = Singleton<StringTableReader>.instance.GetItem("EndCopyfiles");
                if (!string.IsNullOrEmpty(EndCopyfiles))
                {
                    Singleton<LoadingManager>.instance.SetProgressMessage(EndCopyfiles);
                }
            }
            break;
        }


    }

    /// <summary>
    /// Copies one bundled file from the Android assets folder to the same relative path under
    /// Util.DataPath, creating the directory first. Each copy is tried twice. A compressed file is
    /// copied to a side file with "temp" appended, then unpacked to the final path, with one retry
    /// of the unzip.
    /// </summary>
    IEnumerator CopyFile(VersionFileData vfd,List<VersionFileData> errors = null)
    {
        string resPath = Util.AppContentPath();
        string dataPath = Util.DataPath;
        string infile = resPath + vfd.file;
        string outfile = dataPath + vfd.file;
        string dir = Path.GetDirectoryName(outfile);
        bool success = true;
        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }
        if (vfd.compress) //需解压
        {
            string tempfile = outfile + "temp";//decry as zip
            if (!AndroidAgent.copyAssetsToSD("Android/" + vfd.file, tempfile))
            {
                if (!AndroidAgent.copyAssetsToSD("Android/" + vfd.file, tempfile))
                {
                    success = false;
                }
            }
            if (success)
            {
                WaitForUnZipCompress wfuz = new WaitForUnZipCompress(tempfile, outfile);
                wfuz.singleFile = true;
                wfuz.Start();
                yield return StartCoroutine(wfuz);
                if (!string.IsNullOrEmpty(wfuz.error))
                {
                    Debug.LogError(wfuz.error);
                    wfuz = null;
                    //retry
                    wfuz = new WaitForUnZipCompress(tempfile, outfile);
                    wfuz.singleFile = true;
                    wfuz.Start();
                    yield return StartCoroutine(wfuz);
                    if (!string.IsNullOrEmpty(wfuz.error))
                    {
                        Debug.LogError(wfuz.error);
                        // Inside a batch the caller collects the errors, so the per-file message
                        // box is shown only when no error list was passed.
                        if (errors == null)
                        {
                            Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("UnCompressFaileMessage", GetUnZipErrorMessage(wfuz)));
                        }
                        success = false;
                    }
                }
                // The temp file is removed whether or not unpacking worked, and a failed delete is
                // tried once more.
                if (!FileUtils.deleteFile(tempfile))
                {
                    FileUtils.deleteFile(tempfile);
                }
            }
        }
        else
        {
            if (!AndroidAgent.copyAssetsToSD("Android/" + vfd.file, outfile))
            {
                if (!AndroidAgent.copyAssetsToSD("Android/" + vfd.file, outfile))
                {
                    success = false;
                    Debug.LogError("copyAssetsToSD ERROR:" + "Android/" + vfd.file);
                }
            }
        }
        if (success)
        {
            UpdateLocalFile(vfd);
        }
        else
        {
            if (errors != null)
            {
                errors.Add(vfd);
            }
        }
        // Set in every outcome, because CopyFiles polls it to free the slot. Success shows only in
        // the file having been registered and not added to errors.
        vfd.CopyCompleted = true;
    }

    /// <summary>
    /// Logs the failing path or error; LoadPreLoadBin and the package manifest fetch call it.
    /// </summary>
    void OnUpdateFailed(string file)
    {
        message = "更新失败!>" + file;
        DebugerLog.LogError(file);
    }

    void ChangeMessage(string message)
    {
        
    }
    #region 预加载
    /// <summary>
    /// Resets the preload counters that GetCurrent and GetAllCount report.
    /// </summary>
    public void PreInit()
    {
        _current = 0;
        _allCount = 1;
    }

    int _current = 0;  //copy的资源数
    /// <summary>
    /// Starting at 1 keeps a ratio of GetCurrent to GetAllCount from dividing by zero.
    /// </summary>
    int _allCount = 1; //总共的资源数
    ///预加载bin文件
    public IEnumerator LoadPreLoadBin()
    {
        string resPath = Util.AppContentPath();
        string dataPath = Util.DataPath;

        // Each preload file is read through WWW from app content and written to the same relative
        // path under Util.DataPath. The first error stops the loop, and the remaining files are
        // skipped.
        foreach (string file in preLoadPaths)
        {
            string infile = resPath + file;
            string outfile = dataPath + file;
            string dir = Path.GetDirectoryName(outfile);

            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            WWW www = new WWW(infile);

            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                OnUpdateFailed(www.error);
                yield break;
            }
            if (www.isDone)
            {
                File.WriteAllBytes(outfile, www.bytes);
            }
            yield return 0;
        }
    }

    public void Load()
    {
    }

    public int GetCurrent()
    {
        return _current;
    }

    public int GetAllCount()
    {
        return _allCount;
    }
    #endregion

    /// <summary>
    /// Aggregate progress for a batch of downloads. DownloadVersionFileFile writes the counters
    /// directly, and Close cancels every registered download and sets MClosed, which
    /// UpdateDispersedAssets checks before each file.
    /// </summary>
    public class LoadProgressImpl : IProgressInterface
    {
        public List<IProgressInterface> totalLoader = new List<IProgressInterface>();
        public long mTotalCount;
        public long mCurrentCount;
        public bool MClosed;
        public float CurrentProgress {
            get {
                long total = mTotalCount;
                long current = mCurrentCount;
                // A zero total reports 0 instead of dividing by zero; otherwise, for example, 25
                // of 100 gives 0.25.
                if (total == 0)
                {
                    total = 1;
                    current = 0;
                }
                return ((float)current) / total;
            }
        }

        public void Close()
        {
            foreach(var item in totalLoader)
            {
                item.Close();
            }
            MClosed = true;
        }

        public long TotalCount { get { return mTotalCount; } }

        public long CurrentCount { get { return mCurrentCount; } }
    }
}
