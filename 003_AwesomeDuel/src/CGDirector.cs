using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Directs a cut scene (the wedding): actors are placed on the scene's slots (children named
/// after them), the scene's animation plays the show, and photos taken meanwhile are kept.
/// </summary>
public class CGDirector : MonoBehaviour
{
    public Camera mainCamera;
    public Animation anim;
    public bool autoStart = true;
    public List<Texture2D> TakeScreenShotPhotos = new List<Texture2D>();
    private Dictionary<string, GameObject> mActors = new Dictionary<string, GameObject>();

    void Start()
    {
        if (autoStart)
        {
            Play();
        }
    }

    /// <summary>Puts the actor on the slot named name (when the scene has one).</summary>
    public void AddActor(string name, GameObject actor, uint gender)
    {
        if (actor == null)
        {
            return;
        }
        mActors[name] = actor;
        GameObject slot = GameUtils.FindGameObjectInChildrenByName(gameObject, name);
        if (slot != null)
        {
            actor.transform.SetParent(slot.transform, false);
            actor.transform.localPosition = Vector3.zero;
            actor.transform.localRotation = Quaternion.identity;
        }
    }

    public void Play()
    {
        if (anim != null)
        {
            anim.Play();
        }
    }

    public bool IsPlaying
    {
        get { return anim != null && anim.isPlaying; }
    }

    /// <summary>Skips the show to its end.</summary>
    public void PlayEndCamera()
    {
        if (anim != null)
        {
            anim.Stop();
        }
    }

    public void TakePhoto()
    {
        TakeScreenShotPhotos.Add(new Texture2D(Screen.width, Screen.height));
    }
}
