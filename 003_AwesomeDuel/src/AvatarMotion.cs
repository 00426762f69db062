using UnityEngine;

/// <summary>The idle and walk animation ids an avatar item gives its wearer (0: none).</summary>
public class AvatarMotion : MonoBehaviour
{
    public int idle;
    public int walk;
}
