using UnityEngine;

/// <summary>Plays audioClip at volume when a drag of the scroll view on its object starts.</summary>
public class DragPlaySound : MonoBehaviour
{
    public AudioClip audioClip;
    public float volume = 1f;

    void OnDragStart()
    {
        if (audioClip != null) NGUITools.PlaySound(audioClip, volume);
    }
}
