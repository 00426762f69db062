using UnityEngine;

/// <summary>
/// Player is 0 and System is 1.
/// </summary>
public enum ChatType
{
    Player,
    System
}
