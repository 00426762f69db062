using UnityEngine;

/// <summary>Common base of the 4-key note components.</summary>
public class MonoBehaviourBase : MonoBehaviour
{
}
