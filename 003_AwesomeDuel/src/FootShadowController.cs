using UnityEngine;

/// <summary>Keeps a foot's shadow under its foot bone: x and z follow, the height stays.</summary>
public class FootShadowController : MonoBehaviour
{
    public Transform footBone;

    void LateUpdate()
    {
        if (footBone == null)
        {
            return;
        }
        Vector3 pos = footBone.position;
        transform.position = new Vector3(pos.x, transform.position.y, pos.z);
    }
}
