using UnityEngine;

/// <summary>Marks a UI collider whose clicks go on to the 3D scene behind it.</summary>
public class UIClickThrough : MonoBehaviour
{
}
