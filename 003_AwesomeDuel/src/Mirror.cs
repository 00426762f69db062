using UnityEngine;

/// <summary>The reflecting surface of a mirror object; MirrorController switches it on and off.</summary>
public class Mirror : MonoBehaviour
{
}
