using UnityEngine;
using System.Collections;

public class GameGUI : MonoBehaviour 
{
    public int SongID;
    public int SceneID;
    /// <summary>
    /// Loads a fixed bundle through the cache with version 0 and plays its main asset as background
    /// music without looping.
    /// </summary>
    private IEnumerator LoadSong()
    {
        // Start a download of the given URL
        WWW www = WWW.LoadFromCacheOrDownload("http://assets.example/upload/Assets._Sound.0002.assetbundle", 0);
        // Wait for download to complete
        yield return www;

        // assetBundle is now downloaded, do something with it
        if (www.isDone && string.IsNullOrEmpty(www.error) && www.assetBundle != null)
        {
            SingletonBehaviour<AudioManager>.instance.PlayBG(www.assetBundle.mainAsset as AudioClip, false);
        }
        
    }
}
