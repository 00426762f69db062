using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Screenshots for sharing: renders the given cameras, in order, into one texture; saved shots go
/// to the ScreenShot folder of the persistent data path.
/// </summary>
public static class TakeScreenShot
{
    public static string GetDirectory()
    {
        return PathSetting.PersistentDataPath + "/ScreenShot/";
    }

    public static string GetFileName()
    {
        return "ScreenShot_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg";
    }

    /// <summary>
    /// The cameras of a panel (e.g. one showing a 3D avatar).
    /// </summary>
    public static Texture2D CaptureImage(GameObject go, int width, int height)
    {
        return CaptureImage(new List<Camera>(go.GetComponentsInChildren<Camera>(true)), width, height);
    }

    public static Texture2D CaptureImage(List<Camera> cameras, int width, int height)
    {
        RenderTexture rt = RenderTexture.GetTemporary(width, height, 24);
        foreach (Camera camera in cameras)
        {
            if (camera == null)
            {
                continue;
            }
            RenderTexture old = camera.targetTexture;
            camera.targetTexture = rt;
            camera.Render();
            camera.targetTexture = old;
        }
        RenderTexture active = RenderTexture.active;
        RenderTexture.active = rt;
        Texture2D shot = new Texture2D(width, height, TextureFormat.RGB24, false);
        shot.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        shot.Apply();
        RenderTexture.active = active;
        RenderTexture.ReleaseTemporary(rt);
        return shot;
    }

    public static void clearCache()
    {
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
