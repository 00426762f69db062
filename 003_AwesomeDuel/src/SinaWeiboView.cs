using UnityEngine;

/// <summary>
/// Weibo share panel: the text to post and the picture with it.
/// </summary>
public class SinaWeiboView : BasePanel
{
    public UILabel content;
    public UITexture image;

    public void SetContent(string text)
    {
        if (content != null)
        {
            content.text = text;
        }
    }

    public void SetImage(string imagePath)
    {
        StartCoroutine(LoadImage(imagePath));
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
