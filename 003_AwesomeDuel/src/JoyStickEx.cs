using System;
using UnityEngine;

/// <summary>
/// A screen joystick: while pressed, each drag moves the stick by the drag and reports the
/// direction on the ground plane (x from the stick's x, z from its y) through OnMoveAction; the
/// release centres it and calls OnStopAction. MaxSpeed is the speed the mover uses.
/// </summary>
public class JoyStickEx : MonoBehaviour
{
    public float MaxSpeed = 3f;
    public event Action<Vector3> OnMoveAction;
    public event Action OnStopAction;

    private Vector2 mOffset = Vector2.zero;

    void OnPress(bool pressed)
    {
        if (!pressed)
        {
            mOffset = Vector2.zero;
            if (OnStopAction != null)
            {
                OnStopAction();
            }
        }
    }

    void OnDrag(Vector2 delta)
    {
        mOffset += delta;
        float length = (float)System.Math.Sqrt(mOffset.x * mOffset.x + mOffset.y * mOffset.y);
        if (length <= 0f)
        {
            return;
        }
        if (OnMoveAction != null)
        {
            OnMoveAction(new Vector3(mOffset.x / length, 0f, mOffset.y / length));
        }
    }
}
