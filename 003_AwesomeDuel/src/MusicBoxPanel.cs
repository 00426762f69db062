using UnityEngine;

/// <summary>The music box part of the wedding waiting room.</summary>
public class MusicBoxPanel : MonoBehaviour
{
}
