using UnityEngine;

/// <summary>Light settings a camera renders entities with (DialogPanel tints them on enter and exit).</summary>
public class CameraRenderSetting : MonoBehaviour
{
    public Color ambientColor = Color.white;
}
