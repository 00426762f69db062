using System;
using UnityEngine;

/// <summary>
/// Share panel: shows the screenshot to share and one button per share platform; a click hands
/// the platform's index (the button's place in platformButtons) to the handler and closes.
/// </summary>
public class ShareView : BasePanel
{
    public UITexture image;
    public GameObject[] platformButtons;
    public GameObject closeButton;

    private Action<int> mHandler;

    void Start()
    {
        for (int i = 0; i < platformButtons.Length; i++)
        {
            int index = i;
            UIEventListener.Get(platformButtons[i]).onClick = go =>
            {
                Close();
                if (mHandler != null)
                {
                    mHandler(index);
                }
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
