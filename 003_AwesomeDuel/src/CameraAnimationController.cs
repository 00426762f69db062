/*
 * Clips must already be on the object's Animation component, which is fetched on first use and
 * added if missing. A name with no clip makes Play and SetSpeed(name) return without effect.
 */
using UnityEngine;

/// <summary>Plays the camera's animation clips by name, each on a layer and at a speed.</summary>
public class CameraAnimationController : MonoBehaviour
{
    private Animation mAnim;

    Animation anim
    {
        get
        {
            if (mAnim == null)
            {
                mAnim = GetComponent<Animation>();
                if (mAnim == null)
                {
                    mAnim = gameObject.AddComponent<Animation>();
                }
            }
            return mAnim;
        }
    }

    public void Play(string name, float speed, int layer)
    {
        AnimationState state = anim[name];
        if (state == null)
        {
            return;
        }
        state.layer = layer;
        state.speed = speed;
        // StopSameLayer stops only clips on the clip's own layer, so clips on other layers keep
        // playing.
        anim.Play(name, PlayMode.StopSameLayer);
    }

    public void Stop(string name)
    {
        anim.Stop(name);
    }

    /// <summary>Sets the speed of every clip on the layer.</summary>
    public void SetSpeed(float speed, int layer)
    {
        // Only states already on the layer change; a clip that Play later moves to this layer
        // keeps its own speed.
        foreach (AnimationState state in anim)
        {
            if (state.layer == layer)
            {
                state.speed = speed;
            }
        }
    }

    public void SetSpeed(string name, float speed)
    {
        AnimationState state = anim[name];
        if (state != null)
        {
            state.speed = speed;
        }
    }

    public void RemoveAnimationClip(string name)
    {
        anim.RemoveClip(name);
    }
}
