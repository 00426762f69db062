using UnityEngine;

/// <summary>On an avatar item's prefab: the parts shown for the normal shape and for the special one.</summary>
public class AvatarShape : MonoBehaviour
{
    public GameObject[] normals = new GameObject[0];
    public GameObject[] specials = new GameObject[0];
}
