using System;
using UnityEngine;

/// <summary>
/// Share panel: shows the screenshot to share and one button per share platform; a click closes it
/// and shares the screenshot on that platform (the button's place in platformButtons), and the
/// share's error code goes to the handler.
/// </summary>
public class ShareView : BasePanel
{
    public UITexture image;
    public GameObject[] platformButtons;
    public GameObject closeButton;

    private Action<int> mHandler;
    private string mFileName;

    void Start()
    {
        for (int i = 0; i < platformButtons.Length; i++)
        {
            int index = i;
            UIEventListener.Get(platformButtons[i]).onClick = go =>
            {
                Close();
                ShareProxy.Share(index, string.Empty, string.Empty, string.Empty, string.Empty, mFileName, mHandler);
            };
        }
        if (closeButton != null)
        {
            UIEventListener.Get(closeButton).onClick = go => Close();
        }
    }

    /// <summary>
    /// fileName is the saved screenshot's local path.
    /// </summary>
    public void SetImage(string fileName)
    {
        mFileName = fileName;
        StartCoroutine(LoadImage(fileName));
    }

    public void SetHandler(Action<int> handler)
    {
        mHandler = handler;
    }

    private System.Collections.IEnumerator LoadImage(string path)
    {
        // A local file, cached by TextureLoader.
        yield return SingletonMonoBehaviour<TextureLoader>.instance.WaitForLoadIcon(path, false);
        Texture texture = SingletonMonoBehaviour<TextureLoader>.instance.GetAssetFromCache(path);
        if (texture != null && image != null)
        {
            image.mainTexture = texture;
        }
    }
}
