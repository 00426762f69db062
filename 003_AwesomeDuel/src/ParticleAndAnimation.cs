/*
 * Both public methods share one path: children are searched including inactive ones, and each
 * component is stopped before it plays, so an effect that is already running restarts from its
 * beginning.
 */
using UnityEngine;

/// <summary>Plays every particle system and animation under an effect object, looping or once.</summary>
public static class ParticleAndAnimation
{
    public static void PlayLoop(GameObject go)
    {
        Play(go, true);
    }

    public static void PlayOnce(GameObject go)
    {
        Play(go, false);
    }

    static void Play(GameObject go, bool loop)
    {
        if (go == null)
        {
            return;
        }
        foreach (ParticleSystem ps in go.GetComponentsInChildren<ParticleSystem>(true))
        {
            ps.loop = loop;
            ps.Stop();
            ps.Play();
        }
        foreach (Animation anim in go.GetComponentsInChildren<Animation>(true))
        {
            // Once plays the clip a single time, while Loop repeats it until it is stopped.
            anim.wrapMode = loop ? WrapMode.Loop : WrapMode.Once;
            anim.Stop();
            anim.Play();
        }
    }
}
