using UnityEngine;

/// <summary>Keeps this object (a ground shadow) under its target: x and z follow, the height stays.</summary>
public class FollowObject : MonoBehaviour
{
    public Transform target;

    void LateUpdate()
    {
        if (target == null)
        {
            return;
        }
        Vector3 pos = target.position;
        transform.position = new Vector3(pos.x, transform.position.y, pos.z);
    }
}
