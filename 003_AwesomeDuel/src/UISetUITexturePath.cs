using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads a UITexture's picture: SetPath from the resources (notFoundPath when it is not there),
/// SetAbsolutePath and SetPic (an uploaded photo at a URL) through WWW. Textures loaded by path are
/// cached until ClearCache. A picture that can't be had shows a blank placeholder.
/// </summary>
public class UISetUITexturePath : MonoBehaviour
{
    static readonly Dictionary<string, Texture> ms_Cache = new Dictionary<string, Texture>();
    static Texture2D ms_Blank;

    public string notFoundPath;
    /// <summary>The size style asked of the photo service for SetPic (e.g. "scale128").</summary>
    public string Style;

    Coroutine m_Loading;

    public static UISetUITexturePath Get(GameObject go)
    {
        UISetUITexturePath setter = go.GetComponent<UISetUITexturePath>();
        if (setter == null) setter = go.AddComponent<UISetUITexturePath>();
        return setter;
    }

    public static void ClearCache()
    {
        ms_Cache.Clear();
    }

    static Texture blank
    {
        get
        {
            if (ms_Blank == null) ms_Blank = new Texture2D(2, 2) { name = "blank" };
            return ms_Blank;
        }
    }

    static Texture LoadResource(string path)
    {
        if (string.IsNullOrEmpty(path)) return null;
        Texture tex;
        if (ms_Cache.TryGetValue(path, out tex) && tex != null) return tex;
        tex = Resources.Load<Texture>(path);
        if (tex != null) ms_Cache[path] = tex;
        return tex;
    }

    void Show(Texture tex, bool pixelPerfect)
    {
        UITexture ui = GetComponent<UITexture>();
        if (ui == null) return;
        ui.mainTexture = tex != null ? tex : blank;
        if (pixelPerfect) ui.MakePixelPerfect();
    }

    public void SetPath(string path)
    {
        SetPath(path, false);
    }

    public void SetPath(string path, bool pixelPerfect)
    {
        CancleLoading();
        Texture tex = LoadResource(path);
        if (tex == null) tex = LoadResource(notFoundPath);
        Show(tex, pixelPerfect);
    }

    public void SetAbsolutePath(string path)
    {
        CancleLoading();
        if (string.IsNullOrEmpty(path))
        {
            Show(LoadResource(notFoundPath), false);
            return;
        }
        string url = path.Contains("://") ? path : "file://" + path;
        m_Loading = CoroutineProvider.instance.StartCoroutine(Download(url, false));
    }

    /// <summary>Shows the photo fileId stored at url, in the given size style.</summary>
    public void SetPic(string fileId, string url, string style, bool pixelPerfect)
    {
        CancleLoading();
        if (style != null) Style = style;
        if (string.IsNullOrEmpty(url))
        {
            Show(LoadResource(notFoundPath), pixelPerfect);
            return;
        }
        m_Loading = CoroutineProvider.instance.StartCoroutine(Download(url, pixelPerfect));
    }

    IEnumerator Download(string url, bool pixelPerfect)
    {
        WWW www = new WWW(url);
        yield return www;
        m_Loading = null;
        if (this == null) yield break;
        Texture tex = string.IsNullOrEmpty(www.error) ? www.texture : null;
        Show(tex != null ? tex : LoadResource(notFoundPath), pixelPerfect);
    }

    public void CancleLoading()
    {
        if (m_Loading == null) return;
        CoroutineProvider.instance.StopCoroutine(m_Loading);
        m_Loading = null;
    }
}
