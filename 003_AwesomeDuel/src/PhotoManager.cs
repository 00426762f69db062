/*
 * Each request stores its WaitForPhoto under a key through AddTask. Adding again under a key that
 * is still waiting replaces the earlier task. The first SDK answer carrying that key takes the
 * task and removes it, so a later answer with the same key is ignored. An unknown or null key is
 * dropped.
 */
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Routes the platform SDK's photo answers (crop, upload, delete, query, download) to the
/// WaitForPhoto that asked, found by the extraData the request carried; codes other than 0 fail
/// it (-1: cancelled by the player).
/// </summary>
public static class PhotoManager
{
    private static Dictionary<string, WaitForPhoto> tasks = new Dictionary<string, WaitForPhoto>();

    internal static void AddTask(string key, WaitForPhoto task)
    {
        tasks[key] = task;
    }

    private static WaitForPhoto TakeTask(string key)
    {
        WaitForPhoto task;
        // The null check comes first because Dictionary throws on a null key.
        if (key != null && tasks.TryGetValue(key, out task))
        {
            tasks.Remove(key);
            return task;
        }
        return null;
    }

    public static string GetDirectory()
    {
        return PathSetting.PersistentDataPath + "/Photo/";
    }

    public static void OnCrop(int code, string extraData, string photoFile)
    {
        WaitForPhoto task = TakeTask(extraData);
        if (task == null)
            return;
        // A code of 0 hands the result to the task. Any other code, including -1, fails the task
        // with the name of the step.
        if (code == 0)
            task.Cropped(photoFile);
        else
            task.Failed(code, "crop");
    }

    public static void OnUpload(int code, string extraData, string fileId, string fileUrl)
    {
        WaitForPhoto task = TakeTask(extraData);
        if (task == null)
            return;
        if (code == 0)
            task.Uploaded(fileId, fileUrl);
        else
            task.Failed(code, "upload");
    }

    public static void OnDelete(int code, string extraData, string fileId)
    {
        WaitForPhoto task = TakeTask(extraData);
        if (task == null)
            return;
        if (code == 0)
            task.Deleted(fileId);
        else
            task.Failed(code, "delete");
    }

    public static void OnQuery(int code, string extraData, string fileId, string content)
    {
        WaitForPhoto task = TakeTask(extraData);
        // Query and download answers reach the task only on failure. On success the task is still
        // removed but is told nothing.
        if (task != null && code != 0)
            task.Failed(code, "query");
    }

    public static void OnDownload(int code, string extraData, string fileId, string filePath)
    {
        WaitForPhoto task = TakeTask(extraData);
        if (task != null && code != 0)
            task.Failed(code, "download");
    }

    /// <summary>
    /// Deletes the photos downloaded to this device.
    /// </summary>
    public static void clearCache()
    {
        // Only files directly inside the folder are deleted, while subfolders and the folder
        // itself remain.
        string dir = GetDirectory();
        if (Directory.Exists(dir))
        {
            foreach (string file in Directory.GetFiles(dir))
            {
                File.Delete(file);
            }
        }
    }
}
