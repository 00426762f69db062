using UnityEngine;

/// <summary>The touch area of a 3D avatar view: drags on it turn the avatar through touchCamera.</summary>
public class TouchAvatarArea : MonoBehaviour
{
    public TouchMoveCamera touchCamera;

    void OnDrag(Vector2 delta)
    {
        if (touchCamera != null)
        {
            touchCamera.Rotate(delta);
        }
    }
}
