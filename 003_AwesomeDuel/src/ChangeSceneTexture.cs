using UnityEngine;

/// <summary>
/// The show-time exit transition: SetTexture puts a screen-sized picture on the transition's
/// texture (the engine stand-in draws nothing, so the picture is blank).
/// </summary>
public class ChangeSceneTexture : MonoBehaviour
{
    public UITexture texture;

    public void SetTexture()
    {
        if (texture == null)
        {
            texture = GetComponent<UITexture>();
        }
        if (texture != null)
        {
            texture.mainTexture = new Texture2D(Screen.width, Screen.height);
        }
    }
}
