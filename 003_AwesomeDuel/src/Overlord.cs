/*
 * Exposes an inspector-assigned Host transform and has no behaviour.
 */
using UnityEngine;

public class Overlord : MonoBehaviour
{
    public Transform Host;
}
