/*
 * Runs file transfers through the SDK manager as keyed, callback-driven tasks and keeps a local
 * cache of downloaded files. Each task registers itself in a static pool under a random GUID key
 * when it is built. A create method builds an operation task plus two HandlerTask children, next
 * and error, that hold the caller's callbacks. TaskUtils.execute picks the SDK call by the task's
 * exact type and passes the key along. The SDK later calls the matching COSManager.On* method with
 * a result code and that key, which runs next or error and drops the task from the pool.
 * WaitForCOS lets a coroutine yield until an upload or download ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using alvatro;
using COS;

/// <summary>
/// Carries one request in and its results out: a download overwrites fileUrl with the local cached
/// path, and an upload overwrites both fileId and fileUrl with what the service returns.
/// </summary>
public class COSData
{
    public COS.OPType type;
    /// <summary>
    /// Cast to int when handed to COSManager.uploadFile, so the enum order photo=0, video=1,
    /// audio=2, other=3 is what the SDK receives.
    /// </summary>
    public COSManager.FileType fileType = COSManager.FileType.photo;
    public string fileId;
    public string fileUrl;
}

// 异步COS操作
public class WaitForCOS : IEnumerator
{
    /// <summary>
    /// Starts the operation at construction, so no separate start call is needed. A cache hit in
    /// loadFile calls LoadCompletedHandler before the constructor returns, so the first MoveNext
    /// can already return false. Only the download and upload types start anything here.
    /// </summary>
    public WaitForCOS(COSData data)
    {
        customData = data;
        if (customData == null)
        {
            // A null request is reported through the normal error path, with Error set to "data"
            // and an empty message, so a waiting coroutine resumes at once rather than hanging.
            ErrorHandler("data", string.Empty);
            return;
        }
        if (customData.type == COS.OPType.download)
        {
            // Goes through loadFile, so a file already in the cache comes back without any network
            // call, and a file whose known size is over the limit fails with the "size" tag.
            COSManager.loadFile(customData.fileId, customData.fileUrl, LoadCompletedHandler, ErrorHandler);
        }
        else if (customData.type == COS.OPType.upload)
        {
            // uploadFile treats fileUrl as a file name inside the cache directory, not as a full
            // path or URL.
            COSManager.uploadFile((int)customData.fileType, customData.fileUrl, UploadCompletedHandler, ErrorHandler);
        }
    }

    /// <summary>
    /// COS操作输出错误类型
    /// </summary>
    public string Error
    {
        get
        {
            return mError;
        }
    }

    /// <summary>
    /// Message that goes with Error; it can be empty, for example after a failed query or a null
    /// request.
    /// </summary>
    public string ErrorMsg
    {
        get
        {
            return mErrorMsg;
        }
    }

    /// <summary>
    /// After an upload succeeds, this is the id returned by the service instead of the one passed
    /// in.
    /// </summary>
    public string FileId
    {
        get
        {
            if (customData != null)
            {
                return customData.fileId;
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Before completion this is the URL or file name passed in; after a successful download it is
    /// the local cached path, and after an upload it is the URL returned by the service.
    /// </summary>
    public string FilePath
    {
        get
        {
            if (customData != null)
            {
                return customData.fileUrl;
            }
            return string.Empty;
        }
    }

    public COSData Data
    {
        get
        {
            return customData;
        }
    }

    /// <summary>
    /// Replaces the remote URL with the local path, so callers read the downloaded file through
    /// FilePath.
    /// </summary>
    private void LoadCompletedHandler(string filePath)
    {
        if (customData != null)
        {
            customData.fileUrl = filePath;
        }

        Complete();
    }

    private void DeleteCompletedHandler(string fileId)
    {
        if (customData != null)
        {
            customData.fileId = fileId;
        }

        Complete();
    }

    /// <summary>
    /// Stores both the returned id and URL on the shared COSData object, so the caller's own
    /// reference sees them as well.
    /// </summary>
    private void UploadCompletedHandler(string fileId, string filePath)
    {
        if (customData != null)
        {
            customData.fileId = fileId;
        }
        if (customData != null)
        {
            customData.fileUrl = filePath;
        }

        Complete();
    }

    /// <summary>
    /// Failure also marks the operation complete, so a resumed coroutine must check Error (null on
    /// success) to tell failure from success.
    /// </summary>
    private void ErrorHandler(string errorType, string errorMessage)
    {
        mError = errorType;
        mErrorMsg = errorMessage;

        Complete();
    }
    #region IEnumerator implementation

    /// <summary>
    /// Unity's coroutine runner waits one frame whenever Current is null and MoveNext is true, so a
    /// yield on this object polls once per frame.
    /// </summary>
    public object Current
    {
        get
        {
            return null;
        }
    }

    private void Complete()
    {
        completed = true;
    }
    /// <summary>
    /// Returns true until any completion or error handler has run; after that the coroutine
    /// continues.
    /// </summary>
    public bool MoveNext()
    {
        return !completed;
    }

    /// <summary>
    /// Left empty, so a finished operation cannot be restarted through the enumerator.
    /// </summary>
    public void Reset()
    {
    }

    #endregion

    private string mError;
    private string mErrorMsg;
    private bool completed;
    private COSData customData;
}

/// <summary>
/// Static front end over TaskUtils. It builds tasks with wrapped callbacks, serves downloads from a
/// cache named by the md5 of the file id, and receives the SDK's completion callbacks through the
/// On* methods.
/// </summary>
public class COSManager
{
    /// <summary>
    /// Passed to the upload and delete tasks only; query and download tasks do not use it.
    /// </summary>
    public static string accountId = "0";

    /// <summary>
    /// These tags are the first argument passed to the two-string error callbacks, so callers can
    /// tell which step failed.
    /// </summary>
    public static string TAG_UPLOAD = "upload";
    public static string TAG_DOWNLOAD = "download";
    public static string TAG_MOVEFILE = "movefile";
    public static string TAG_QUERY = "query";
    public static string TAG_SIZE = "size";
    public static string TAG_DELETE = "delete";
    public static string TAG_DETECT = "detect";


    public enum FileType
    {
        photo,
        video,
        audio,
        other,
    }

    /// <summary>
    /// Holds the size reported by a query; it stays 0 when the response JSON has no "size" key.
    /// </summary>
    public class FileInfo
    {
        public int size;
    }

    /// <summary>
    /// Query results keyed by file id. loadFile reads this to decide whether a download is allowed
    /// without querying again.
    /// </summary>
    public static Dictionary<string, FileInfo> FileInfoList = new Dictionary<string, FileInfo>();

    public static string GetDirectory()
    {
        return PathSetting.PersistentDataPath + "/Mics/";
    }

    /// <summary>
    /// Hashing the name gives each file id a fixed-length file name inside the Mics directory,
    /// whatever characters the id contains.
    /// </summary>
    public static string GetPath(string name)
    {
        return GetDirectory() + Util.md5(name);
    }

    /// <summary>
    /// SDK completion callback: extraData is the task key that execute passed to the SDK. Code 0
    /// runs the next HandlerTask with (fileId, fileUrl), which reaches the two-argument okHandler
    /// from createUploadTask. Any other code runs the error task with no arguments.
    /// </summary>
    public static void OnUpload(int code, string extraData, string fileId = null, string fileUrl = null)
    {
        var task = TaskUtils.getTask(extraData);
        if (task != null)
        {
            if (code == 0)
            {
                if (task.next != null)
                {
                    TaskUtils.execute(task.next, fileId, fileUrl, null, null);
                }
                else
                {
                }
            }
            else
            {
                if (task.error != null)
                {
                    TaskUtils.execute(task.error);
                }
                else
                {
                }
            }
            // The operation task is removed after its handler runs, so a second callback with the
            // same key only logs "can't be found".
            TaskUtils.removeTask(extraData);
        }
        else
        {
            Debug.LogError("Task：" + extraData + " can't be found!");
        }
    }

    /// <summary>
    /// On success only fileId is forwarded, which reaches the one-argument okHandler bound by
    /// createDeleteTask.
    /// </summary>
    public static void OnDelete(int code, string extraData, string fileId = null)
    {
        var task = TaskUtils.getTask(extraData);
        if (task != null)
        {
            if (code == 0)
            {
                if (task.next != null)
                {
                    TaskUtils.execute(task.next, fileId);
                }
                else
                {
                }
            }
            else
            {
                if (task.error != null)
                {
                    TaskUtils.execute(task.error);
                }
                else
                {
                }
            }
            TaskUtils.removeTask(extraData);
        }
        else
        {
            Debug.LogError("Task：" + extraData + " can't be found!");
        }
    }
    /// <summary>
    /// Parses the size into FileInfoList before running next. That order matters because loadFile's
    /// query callback reads the size back through getFileInfo. For example, content {"size":500}
    /// stores size 500 under fileId.
    /// </summary>
    public static void OnQuery(int code, string extraData, string fileId = null, string content = null)
    {
        var task = TaskUtils.getTask(extraData);
        if (task != null)
        {
            if (code == 0)
            {
                // A missing id or content skips caching, but next still runs, so the caller
                // proceeds as if no size were known.
                if (fileId != null && content != null)
                {
                    var fileInfo = new FileInfo();
                    var json = LitJson.JsonMapper.ToObject(content);
                    if (json.Keys.Contains("size"))
                    {
                        // The explicit cast expects "size" to hold an integer value in the JSON.
                        fileInfo.size = (int)json["size"];
                    }
                    AddFileInfo(fileId, fileInfo);
                }
                if (task.next != null)
                {
                    TaskUtils.execute(task.next, fileId);
                }
                else
                {
                }
            }
            else
            {
                if (task.error != null)
                {
                    TaskUtils.execute(task.error);
                }
                else
                {
                }
            }
            TaskUtils.removeTask(extraData);
        }
        else
        {
            Debug.LogError("Task：" + extraData + " can't be found!");
        }
    }
    /// <summary>
    /// On success the SDK's filePath is forwarded as the first argument. downloadFile's callback
    /// then moves that file into the cache.
    /// </summary>
    public static void OnDownload(int code, string extraData, string fileId = null, string filePath = null)
    {
        var task = TaskUtils.getTask(extraData);
        if (task != null)
        {
            if (code == 0)
            {
                if (task.next != null)
                {
                    TaskUtils.execute(task.next, filePath, null, null, null);
                }
                else
                {
                }
            }
            else
            {
                if (task.error != null)
                {
                    TaskUtils.execute(task.error);
                }
                else
                {
                }
            }
            COS.TaskUtils.removeTask(extraData);
        }
        else
        {
            Debug.LogError("Task：" + extraData + " can't be found!");
        }
    }
    /// <summary>
    /// The first entry for an id is kept; a later query result for the same id is ignored.
    /// </summary>
    public static void AddFileInfo(string fileId, FileInfo info)
    {
        if (FileInfoList.ContainsKey(fileId)) return;
        FileInfoList.Add(fileId, info);
    }
    /// <summary>
    /// Returns null for unknown ids, which loadFile treats as "size not known yet".
    /// </summary>
    public static FileInfo getFileInfo(string fileId)
    {
        if (FileInfoList.ContainsKey(fileId))
            return FileInfoList[fileId];
        return null;
    }


    /// <summary>
    /// Checks the cache location GetPath(fileId), not any remote state.
    /// </summary>
    public static bool isExist(string fileId)
    {
        string filePath = GetPath(fileId);
        return FileUtils.isExists(filePath);
    }

    /// <summary>
    /// Empties the cache directory on disk only; the size entries in FileInfoList stay in place.
    /// </summary>
    public static bool clearCache()
    {
        var path = GetDirectory();
        return FileUtils.clearFolder(path);
    }
    /// <summary>
    /// Each protected wrapper builds a task through TaskUtils and runs it right away. The
    /// operation's result comes back later through the matching On* method.
    /// </summary>
    protected static void upload(int fileType, string filePath, Action<string, string> okHandler, Action errorHandler)
    {
        COS.BaseTask uploadTask = COS.TaskUtils.createUploadTask(accountId, fileType, filePath, okHandler, errorHandler);
        if (uploadTask != null)
        {
            TaskUtils.execute(uploadTask);
        }
    }
    protected static void delete(string fileId, Action<string> okHandler, Action errorHandler)
    {
        COS.BaseTask deleteTask = COS.TaskUtils.createDeleteTask(accountId, fileId, okHandler, errorHandler);
        if (deleteTask != null)
        {
            TaskUtils.execute(deleteTask);
        }
    }
    protected static void query(string fileId, Action<string> okHandler, Action errorHandler)
    {
        COS.BaseTask queryTask = COS.TaskUtils.createQueryTask(fileId, okHandler, errorHandler);
        if (queryTask != null)
        {
            TaskUtils.execute(queryTask);
        }
    }
    protected static void download(string fileId, string fielUrl, Action<string> okHandler, Action errorHandler)
    {
        COS.BaseTask downloadTask = COS.TaskUtils.createDownloadTask(fileId, fielUrl, okHandler, errorHandler);
        if (downloadTask != null)
        {
            TaskUtils.execute(downloadTask);
        }
    }

    /// <summary>
    /// Adapts the caller's callbacks. Success passes the id through, and failure reports TAG_DELETE
    /// with a user-facing retry message.
    /// </summary>
    public static void deleteFile(string fileId, Action<string> deleteHandler, Action<string, string> errorHandler = null)
    {
        delete(fileId,
            (deleteFileId) =>
            {
                DebugerLog.Log("deleteFile:" + deleteFileId);
                if (deleteHandler != null) deleteHandler(deleteFileId);

            },
            () =>
            {
                DebugerLog.Log("deletePhoto:failed");
                if (errorHandler != null) errorHandler(TAG_DELETE, "删除失败，请重试！");
            }
            );
    }

    /// <summary>
    /// Resolves a file in three ways. A cache hit calls loadHandler at once with the cached path. A
    /// known size above 1000 fails with TAG_SIZE without using the network. Otherwise the file is
    /// queried first (if its size is unknown) and then downloaded. The limit is strict: a size of
    /// 1000 downloads, and 1001 is rejected.
    /// </summary>
    public static void loadFile(string fileId, string fileUrl, Action<string> loadHandler, Action<string, string> errorHandler = null)
    { 
        string path = GetPath(fileId);
        if (FileUtils.isExists(path))
        {
            DebugerLog.Log("loadFile:" + path);
            if (loadHandler != null) loadHandler(path);
        }
        else
        {
            FileInfo info = getFileInfo(fileId);
            if (info != null)
            {
                if (info.size > 1000)
                {
                    if (errorHandler != null) errorHandler(TAG_SIZE, "目标文件过大，无法下载！");
                    DebugerLog.Log("loadFile: size=" + info.size);
                }
                else
                    downloadFile(fileId, fileUrl, loadHandler, errorHandler);
            }
            else
            {
                // With no stored size, a query runs first; OnQuery stores the size before this
                // success callback runs.
                query(fileId,
                    (queryFileId) =>
                    {
                        info = getFileInfo(queryFileId);
                        // If the query response held no size, info is null or its size is 0, and
                        // the download goes ahead.
                        if (info != null && info.size > 1000)
                        {
                            if (errorHandler != null) errorHandler(TAG_SIZE, "目标文件过大，无法下载！");
                            DebugerLog.Log("loadFile: size=" + info.size);
                        }
                        else
                        {
                            DebugerLog.Log("query: OK! fileId =" + queryFileId);
                            // Downloads with the fileId passed to loadFile, not the id echoed by
                            // the query, so the cache path matches the one checked above.
                            downloadFile(fileId, fileUrl, loadHandler, errorHandler);
                        }
                    },
                              () =>
                    {
                        DebugerLog.Log("query: Failed! fileId=" + fileId);
                        // A failed query reports TAG_QUERY with an empty message and does not try
                        // the download.
                        if (errorHandler != null) errorHandler(TAG_QUERY, string.Empty);
                    }
                    );
            }
        }
    }

    /// <summary>
    /// fileName is taken relative to the cache directory and is not hashed, unlike cached
    /// downloads. A missing file fails at once with TAG_UPLOAD, before any task is created.
    /// </summary>
    public static void uploadFile(int fileType, string fileName, Action<string, string> handler, Action<string, string> errorHandler)
    {
        DebugerLog.Log("uploadFile: fileName=" + fileName);
        string filePath = GetDirectory() + fileName;
        if (FileUtils.isExists(filePath))
        {
            upload(fileType, filePath,
                (fileId, fileUrl) =>
                {
                    DebugerLog.Log("uploadFile: OK! fileId=" + fileId + ",fileUrl=" + fileUrl);
                    if (handler != null) handler(fileId, fileUrl);

                    DebugerLog.Log("deleteFile:" + filePath);
                    // The local source file is deleted only after the handler returns, so the
                    // handler can still read it at filePath.
                    FileUtils.deleteFile(filePath);
                },
                () =>
                {
                    DebugerLog.Log("uploadFile: Failed!");
                    if (errorHandler != null) errorHandler(TAG_UPLOAD, "上传失败，请重试！");
                }
                );
        }
        else
        {
            DebugerLog.Log("uploadFile: Failed!");
            if (errorHandler != null) errorHandler(TAG_UPLOAD, "上传失败，请重试！");
        }

    }

    /// <summary>
    /// Downloads, then moves the SDK's file to GetPath(fileId) so the next loadFile for this id is
    /// a cache hit. loadHandler receives the cache path, not the SDK's path.
    /// </summary>
    private static void downloadFile(string fileId, string fileUrl, Action<string> loadHandler, Action<string, string> errorHandler)
    {
        DebugerLog.Log("downloadFile: fileId=" + fileId + ",fileUrl=" + fileUrl);
        download(fileId, fileUrl,
            (filePath) =>
            {
                DebugerLog.Log("Download Success:" + fileId);

                string to = GetPath(fileId);
                DebugerLog.Log("Move File: from=" + filePath + ",to=" + to);
                // If the move fails, the caller gets TAG_MOVEFILE even though the download itself
                // succeeded.
                if (FileUtils.MoveFile(filePath, to))
                {
                    DebugerLog.Log("Move File OK");
                    if (loadHandler != null) loadHandler(to);
                }
                else
                {
                    DebugerLog.Log("Move File ERROR!!");
                    if (errorHandler != null) errorHandler(TAG_MOVEFILE, "缓存文件失败！");
                }
            },
              () =>
            {
                DebugerLog.Log("Download Failed:" + fileId);
                if (errorHandler != null) errorHandler(TAG_DOWNLOAD, "下载失败，请重试！");
            });
    }

}

namespace COS
{
    /// <summary>
    /// Base of every task, including the handler tasks, so every task goes into the pool as soon as
    /// it is constructed.
    /// </summary>
    public class BaseTask
    {
        public string key;
        public BaseTask next = null;
        public BaseTask error = null;

        public BaseTask()
        {
            // The "N" format gives 32 hex digits with no hyphens. The SDK echoes this key back as
            // extraData in the On* callbacks.
            this.key = Guid.NewGuid().ToString("N");
            COS.TaskUtils.addTask(key, this);
        }

    }
    //查询媒体文件信息
    public class QueryTask : BaseTask
    {
        /// <summary>
        /// If this is left null, execute fills it from its first parameter.
        /// </summary>
        public string fileId;
    }
    //下载媒体文件
    public class DownloadTask : BaseTask
    {
        /// <summary>
        /// Null fields are filled by execute from its first and second parameters.
        /// </summary>
        public string fileId;
        public string fileUrl;
    }
    //删除媒体文件
    public class DeleteTask : BaseTask
    {
        public string accountId;
        public string fileId;
    }
    //上传媒体文件
    public class UploadTask : BaseTask
    {
        /// <summary>
        /// fileType is always taken from this field; only a null filePath is filled from execute's
        /// first parameter.
        /// </summary>
        public string accountId;
        public int fileType;
        public string filePath;
    }

    //事件处理器
    public class HandlerTask : BaseTask
    {
        private Action handler0;
        public void bind(Action handler)
        {
            handler0 = handler;
        }

        private Action<string> handler1;
        public void bind(Action<string> handler)
        {
            handler1 = handler;
        }
        private Action<string, string> handler2;
        public void bind(Action<string, string> handler)
        {
            handler2 = handler;
        }
        private Action<string, string, string> handler3;
        public void bind(Action<string, string, string> handler)
        {
            handler3 = handler;
        }
        private Action<string, string, string, string> handler4;
        public void bind(Action<string, string, string, string> handler)
        {
            handler4 = handler;
        }

        /// <summary>
        /// Calls every bound callback in order of arity, each with its leading parameters. For
        /// example, the upload okTask binds a two-string handler, and OnUpload's (fileId, fileUrl,
        /// null, null) reaches it as handler2(fileId, fileUrl).
        /// </summary>
        public void execute(string param1, string param2, string param3, string param4)
        {
            if (handler0 != null)
            {
                handler0();
            }
            if (handler1 != null)
            {
                handler1(param1);
            }
            if (handler2 != null)
            {
                handler2(param1, param2);
            }

            if (handler3 != null)
            {
                handler3(param1, param2, param3);
            }

            if (handler4 != null)
            {
                handler4(param1, param2, param3, param4);
            }
        }

    }

    public class TaskUtils
    {
        /// <summary>
        /// Static and shared by all tasks; it links the keys echoed by the SDK back to live task
        /// objects.
        /// </summary>
        public static Dictionary<string, BaseTask> taskPool = new Dictionary<string, BaseTask>();

        /// <summary>
        /// A duplicate key is ignored, so the first task registered under a key stays.
        /// </summary>
        public static void addTask(string key, BaseTask task)
        {
            if (taskPool.ContainsKey(key)) return;
            taskPool.Add(key, task);
        }

        public static BaseTask getTask(string key)
        {
            if (taskPool.ContainsKey(key))
                return taskPool[key];
            return null;
        }

        public static void removeTask(string key)
        {
            // Removing a key that is not present does nothing.
            taskPool.Remove(key);
        }


        /// <summary>
        /// 创建删除任务
        /// </summary>
        /// <returns>The delete task.</returns>
        /// <param name="fileId">File identifier.</param>
        /// <param name="okHandler">Ok handler.</param>
        /// <param name="errorHandler">Error handler.</param>
        public static BaseTask createDeleteTask(string accountId, string fileId, Action<string> okHandler, Action errorHandler)
        {
            // Builds three pooled tasks: the delete task and its two handler tasks. Only the
            // delete task is passed to execute; the handlers run later from OnDelete.
            var deleteTask = new DeleteTask();
            deleteTask.accountId = accountId;
            deleteTask.fileId = fileId;

            COS.HandlerTask okTask = new COS.HandlerTask();
            okTask.bind(okHandler);
            deleteTask.next = okTask;

            COS.HandlerTask errorTask = new COS.HandlerTask();
            errorTask.bind(errorHandler);
            deleteTask.error = errorTask;
            return deleteTask;
        }
        /// <summary>
        /// 创建上传任务
        /// </summary>
        /// <returns>The upload task.</returns>
        /// <param name="fileType">File type.</param>
        /// <param name="filePath">File path.</param>
        /// <param name="okHandler">Ok handler.</param>
        /// <param name="errorHandler">Error handler.</param>
        public static BaseTask createUploadTask(string accountId, int fileType, string filePath, Action<string, string> okHandler, Action errorHandler)
        {
            var uploadTask = new UploadTask();
            uploadTask.accountId = accountId;
            uploadTask.fileType = fileType;
            uploadTask.filePath = filePath;

            // Here the error handler is built before the ok handler; the order does not affect
            // dispatch, since each handler is reached through its own field.
            COS.HandlerTask errorTask = new COS.HandlerTask();
            errorTask.bind(errorHandler);
            uploadTask.error = errorTask;

            COS.HandlerTask okTask = new COS.HandlerTask();
            okTask.bind(okHandler);
            uploadTask.next = okTask;

            return uploadTask;
        }
        /// <summary>
        /// 查询文件属性
        /// </summary>
        /// <returns>The query task.</returns>
        /// <param name="fileId">File identifier.</param>
        /// <param name="okHandler">Ok handler.</param>
        /// <param name="errorHandler">Error handler.</param>
        public static BaseTask createQueryTask(string fileId, Action<string> okHandler, Action errorHandler)
        {
            var queryTask = new QueryTask();
            queryTask.fileId = fileId;

            COS.HandlerTask okTask = new COS.HandlerTask();
            okTask.bind(okHandler);
            queryTask.next = okTask;

            COS.HandlerTask errorTask = new COS.HandlerTask();
            errorTask.bind(errorHandler);
            queryTask.error = errorTask;
            return queryTask;
        }

        /// <summary>
        /// 创建下载任务
        /// </summary>
        /// <returns>The download task.</returns>
        /// <param name="fileId">File identifier.</param>
        /// <param name="fileUrl">File URL.</param>
        /// <param name="okHandler">Ok handler.</param>
        /// <param name="errorHandler">Error handler.</param>
        public static BaseTask createDownloadTask(string fileId, string fileUrl, Action<string> okHandler, Action errorHandler)
        {
            var downloadTask = new DownloadTask();
            downloadTask.fileId = fileId;
            downloadTask.fileUrl = fileUrl;

            COS.HandlerTask okTask = new COS.HandlerTask();
            okTask.bind(okHandler);
            downloadTask.next = okTask;

            COS.HandlerTask errorTask = new COS.HandlerTask();
            errorTask.bind(errorHandler);
            downloadTask.error = errorTask;
            return downloadTask;
        }

        /// <summary>
        /// 执行任务
        /// </summary>
        /// <param name="task">Task.</param>
        /// <param name="param1">Param1.</param>
        /// <param name="param2">Param2.</param>
        /// <param name="param3">Param3.</param>
        /// <param name="param4">Param4.</param>
        public static void execute(BaseTask task, string param1 = null, string param2 = null, string param3 = null, string param4 = null)
        {
            // Dispatch compares exact runtime types, so a subclass of one of these task types
            // matches no branch and nothing happens. Parameters fill only fields that are still
            // null, which lets a task run as next receive values from the step before it.
            if (task == null) return;
            var type = task.GetType();
            if (type == typeof(QueryTask))
            {
                var t = task as QueryTask;
                if (t != null)
                {
                    if (t.fileId == null)
                    {
                        t.fileId = param1;
                    }
                    DebugerLog.Log("Query file: fileId=" + t.fileId);
                    // The key goes to the SDK so its completion can find this task again through
                    // OnQuery.
                    SingletonMonoBehaviour<SDKManager>.instance.queryFile(t.fileId, t.key);
                }
            }
            else if (type == typeof(DownloadTask))
            {
                var t = task as DownloadTask;
                if (t != null)
                {
                    if (t.fileId == null)
                    {
                        t.fileId = param1;
                    }
                    if (t.fileUrl == null)
                    {
                        t.fileUrl = param2;
                    }
                    DebugerLog.Log("Download file: fileId=" + t.fileId);
                    SingletonMonoBehaviour<SDKManager>.instance.downloadFile(t.fileId, t.fileUrl, t.key);
                }
            }
            else if (type == typeof(DeleteTask))
            {
                var t = task as DeleteTask;
                if (t != null)
                {
                    if (t.fileId == null)
                    {
                        t.fileId = param1;
                    }
                    DebugerLog.Log("Delete file: fileId=" + t.fileId);
                    SingletonMonoBehaviour<SDKManager>.instance.deleteFile(t.fileId, t.key);
                }
            }
            else if (type == typeof(UploadTask))
            {
                var t = task as UploadTask;
                if (t != null)
                {
                    if (t.filePath == null)
                    {
                        t.filePath = param1;
                    }
                    DebugerLog.Log("Upload file: filePath=" + t.filePath);
                    // The SDK call uses the task's own fileType; none of execute's parameters can
                    // change it.
                    SingletonMonoBehaviour<SDKManager>.instance.uploadFile(t.fileType, t.filePath, t.key);
                }
            }
            else if (type == typeof(COS.HandlerTask))
            {
                var t = task as COS.HandlerTask;
                if (t != null)
                {
                    DebugerLog.Log("Handler Task");
                    // The handler task removes itself after running; the operation task is removed
                    // by the On* callback instead.
                    t.execute(param1, param2, param3, param4);
                    COS.TaskUtils.removeTask(t.key);
                }
            }

        }
    }
}
