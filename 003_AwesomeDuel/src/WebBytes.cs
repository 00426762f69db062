using System.IO;
using UnityEngine;

/// <summary>
/// Reads a file's bytes, from a local path or, for a URL, through WWW (waiting for it); null if it
/// can't be read.
/// </summary>
public static class WebBytes
{
    public static byte[] GetBytes(string path)
    {
        if (path.Contains("://") && !path.StartsWith("file://"))
        {
            WWW www = new WWW(path);
            while (!www.isDone)
            {
                System.Threading.Thread.Sleep(1);
            }
            return string.IsNullOrEmpty(www.error) ? www.bytes : null;
        }
        if (path.StartsWith("file://"))
        {
            path = path.Substring("file://".Length);
        }
        return File.Exists(path) ? File.ReadAllBytes(path) : null;
    }
}
