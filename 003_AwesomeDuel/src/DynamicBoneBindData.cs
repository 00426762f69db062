using UnityEngine;

/// <summary>
/// A part of an item that hangs on a dynamic bone: with dynamic bones off it is moved under the
/// actor's bone parent_low (which Actor points at its own bone of that name), and back under its
/// own parent when they are on.
/// </summary>
public class DynamicBoneBindData : MonoBehaviour
{
    public Transform parent_low;
    private Transform mParent;

    public void Init()
    {
        mParent = transform.parent;
    }

    public void Bind(bool enableDynamicBone)
    {
        if (parent_low == null)
        {
            return;
        }
        Transform parent = enableDynamicBone ? mParent : parent_low;
        if (parent != null && transform.parent != parent)
        {
            transform.SetParent(parent, false);
        }
    }
}
