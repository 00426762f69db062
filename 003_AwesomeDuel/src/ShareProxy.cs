/*
 * Static helper for sharing: it keeps the list of share platforms and the share title, content,
 * description and link, and opens the screenshot and share views. GetConfig asks the SDK for the
 * share configuration only while the platform list is empty, so GetPlatformCount and GetPlatform
 * can call it on every use. Its success callback fills the fields and raises OnConfigGotton. Share
 * resolves a platform index to a name and runs a coroutine that sends the message, shows a result
 * text and passes the error code to the handler. IsOpen needs a non-empty platform list as well as
 * an open share activity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using alvatro;

public class ShareProxy
{
    /// <summary>
    /// Raised once the SDK reply has been parsed without an exception, whether or not it held any
    /// of the expected keys.
    /// </summary>
    public static Action OnConfigGotton;

    /// <summary>
    /// A non-empty list marks the configuration as loaded; an empty list makes GetConfig ask the
    /// SDK again.
    /// </summary>
    static List<string> platforms = new List<string>();

    public static string title = string.Empty;
    public static string content = string.Empty;
    public static string desc = string.Empty;
    public static string link = string.Empty;


    public static void InitPlatform()
    {
        // Skips when platforms are already known. The SDK text must be a JSON object whose
        // platforms key holds an array; otherwise the list stays empty.
        if (platforms.Count > 0)
        {
            return;
        }
        string configJson = SDKManager.instance.getSharePlatforms();
        if (string.IsNullOrEmpty(configJson))
        {
            return;
        }

        JsonData config = JsonMapper.ToObject(configJson);
        if(!config.Keys.Contains("platforms"))
        {
            return;
        }
        JsonData platformList = config["platforms"];
        if (!platformList.IsArray)
        {
            return;
        }
        for(int i = 0; i < platformList.Count; ++i)
        {
            // Each array element is stored as its ToString text.
            platforms.Add(platformList[i].ToString());
        }
    }


    /// <summary>
    /// 重置配置
    /// </summary>
    public static void ResetConfig()
    {
        // Clearing first defeats the loaded check in GetConfig and forces a new SDK request.
        platforms.Clear();
        GetConfig();
    }

    /// <summary>
    /// 获取共享配置
    /// </summary>
    public static void GetConfig()
    {
        //已经获取过
        if (platforms.Count > 0)
        {
            return;
        }

        // The success callback parses the reply as JSON. The error callback and any parse
        // exception both leave the platform list empty.
        SDKManager.instance.getShareConfig((string text) =>
        {
            DebugerLog.Log(text);
            try
            {
                JsonData config = JsonMapper.ToObject(text);
                if(config.Keys.Contains("platform"))
                {
                    JsonData platfomrs = config["platform"];
                    if(platfomrs != null && platfomrs.IsArray)
                    {
                        // The list is cleared before filling, so the reply replaces its entries
                        // rather than adding to them.
                        platforms.Clear();
                        for(int i = 0; i < platfomrs.Count; ++i)
                        {
                            platforms.Add(platfomrs[i].ToString());
                        }
                    }
                }
                // Title, content, description and link are each taken only when the key is present
                // and non-null; a missing key keeps the earlier value.
                if (config.Keys.Contains("title"))
                {
                    JsonData j = config["title"];

                    if (j != null)
                    {
                        title = j.ToString();
                        DebugerLog.Log("share title: " + title);
                    }
                }
                if (config.Keys.Contains("content"))
                {
                    JsonData j = config["content"];

                    if (j != null)
                    {
                        content = j.ToString();
                        DebugerLog.Log("share content: " + content);
                    }
                }
                if (config.Keys.Contains("description"))
                {
                    JsonData j = config["description"];

                    if (j != null)
                    {
                        desc = j.ToString();
                        DebugerLog.Log("share desc: " + desc);
                    }
                }
                if (config.Keys.Contains("link"))
                {
                    JsonData j = config["link"];

                    if (j != null)
                    {
                        link = j.ToString();
                        DebugerLog.Log("share link: " + link);
                    }
                }
                
                
                if (OnConfigGotton != null)
                {
                    OnConfigGotton();
                }
            }
            catch (Exception e)
            {
                // On a parse error the list is emptied, so IsOpen returns false and the next
                // GetConfig call asks again. Text fields set before the error keep their new
                // values.
                DebugerLog.Log(e.ToString());
                platforms.Clear();
            }
        }, (string error) =>
        {
            DebugerLog.Log(error);
            platforms.Clear();
        });
    }

    /// <summary>
    /// 获取平台数量
    /// </summary>
    /// <returns></returns>
    public static int GetPlatformCount()
    {
        GetConfig();
        return platforms.Count;
    }
    /// <summary>
    /// 获取平台名
    /// </summary>
    /// <param name="nIndex"></param>
    /// <returns></returns>
    public static string GetPlatform(int nIndex)
    {
        GetConfig();
        if (nIndex < 0 || nIndex >= platforms.Count)
        {
            return null;
        }
        return platforms[nIndex];
    }

    /// <summary>
    /// Shows the screenshot view for an existing texture and calls Selfie right away, with no fade
    /// or delay.
    /// </summary>
    public static void ShowScreenshotView(
        Texture2D screen,
        string content, 
        Action<int> shareResult = null)
    {
        UIManager.instance.AddPanelStartAsync<ScreenshotView>(UIPath.ScreenshotView, (ScreenshotView go) => {
            if (go != null)
            {
                go.SetLevel(RoleManager.instance.RoleLevel);
                go.SetName(RoleManager.instance.RoleId);
                go.SetIcon(RoleManager.instance.RoleId);  
                go.SetContent(content);
                go.SetResultHandler(shareResult);
                go.SetScreen(screen);
                go.Selfie();
            }
        });

    }

    /// <summary>
    /// Builds the view around the player's avatar instead of a texture. It then opens a fade view
    /// and starts ScreenShotAndShare with the given delay, 1 second by default.
    /// </summary>
    public static void ShowScreenshotView(
        uint gender, 
        List<uint> avatars, 
        string content, 
        float delay = 1f,
        Action<int> shareResult = null)
    {
        
        UIManager.instance.AddPanelStartAsync<ScreenshotView>(UIPath.ScreenshotView, (ScreenshotView go) => {
            if (go != null)
            {
                go.SetLevel(RoleManager.instance.RoleLevel);
                go.SetName(RoleManager.instance.RoleId);
                go.SetIcon(RoleManager.instance.RoleId);               
                go.SetContent(content);
                go.SetResultHandler(shareResult);
                go.SetAvatar(gender, avatars);
                UIManager.instance.AddPanelStartAsync<FadeView>(UIPath.FadeView, (FadeView fade)=> {
                    fade.FadeOut(1f, 0);
                    CoroutineProvider.instance.StartCoroutine(ShareProxy.ScreenShotAndShare(delay));
                });
            }
        });

    }

    public static IEnumerator ScreenShotAndShare(float delay)
    {
        // The mouse effect stays off from before the wait until after Selfie and the start of the
        // fade-in.
        UIManager.instance.ShowMouseEffect(false);
        yield return new WaitForSeconds(delay);
        ScreenshotView view = UIManager.instance.GetPanelComp<ScreenshotView>(UIPath.ScreenshotView, false);
        if (view != null)
        {
            view.Selfie(); //won't exit this panel
        }
        FadeView fade = UIManager.instance.GetPanelComp<FadeView>(UIPath.FadeView, false);
        if (fade != null)
        {
            fade.FadeIn(1.5f, 0);
        }
        UIManager.instance.ShowMouseEffect(true);
    }

    public static void CloseScreenshotView()
    {
        UIManager.instance.DestroyPanel(UIPath.ScreenshotView);
    }
    public static void ShowView(string fileName, Action<int> handler)
    {
        UIManager.instance.AddPanelStartAsync<ShareView>(UIPath.ShareView, (ShareView go) => {
            if (go != null)
            {
                go.SetImage(fileName);
                go.SetHandler(handler);
            }
        });
    }
    public static void ShowSinaWeiboView(string content, string imagePath)
    {
        UIManager.instance.AddPanelStartAsync<SinaWeiboView>(UIPath.SinaWeiboView, (SinaWeiboView go) => {
            if(go != null)
            {
                go.SetContent(content);
                go.SetImage(imagePath);
            }
        });
    }

    /// <summary>
    /// 共享
    /// </summary>
    /// <param name="platformIndex"></param>
    /// <param name="content"></param>
    public static bool Share(int platformIndex, string title, string content, string desc, string linkUrl, string localPath, Action<int> handler)
    {
        // An index outside the list gives null here, so false is returned and no coroutine starts.
        // A true result only means the send was started.
        string platformName = GetPlatform(platformIndex);
        if (string.IsNullOrEmpty(platformName))
        {
            return false;
        }
        CoroutineProvider.instance.StartCoroutine(Share(platformName, title, content, desc, linkUrl, localPath, handler));
        return true;
    }
    public static IEnumerator Share(string platformName, string title, string content, string desc, string linkUrl, string localPath, Action<int> handler)
    {
        var msg = new WaitForShareMessage(platformName, title, content, desc, linkUrl, localPath);
        yield return CoroutineProvider.instance.StartCoroutine(msg);
        string resultMsg = string.Empty;
        // An error code of 0 counts as success and any other code shows the failure text. The raw
        // code reaches the handler either way.
        if (msg.ErrorCode == 0)
        {
            resultMsg = Singleton<StringTableReader>.instance.GetItem("share_ok");
        }
        else
        {
            resultMsg = Singleton<StringTableReader>.instance.GetItem("share_failed");
        }
        MessageBoxManager.instance.ShowMessage(resultMsg);
        
        if (handler != null)
        {
           handler(msg.ErrorCode);
        }
    }


    public static bool IsOpen()
    {
        // With no platforms, whether not yet loaded or emptied after a failure, sharing stays
        // closed whatever the activity state.
        if(platforms.Count == 0)
        {
            return false;
        }

        return LevelGiftProxy.ShareActivityIsOpen();
    }

}
