using UnityEngine;

/// <summary>
/// The camera of a 3D avatar view; TouchAvatarArea turns the avatar by the drags made on the
/// view's area, by degreesPerPixel.
/// </summary>
public class TouchMoveCamera : MonoBehaviour
{
    public Transform target;
    public float degreesPerPixel = 0.5f;

    public void Rotate(Vector2 delta)
    {
        if (target != null)
        {
            target.Rotate(0f, -delta.x * degreesPerPixel, 0f);
        }
    }
}
