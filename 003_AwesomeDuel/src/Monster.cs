using System.Collections;
using UnityEngine;

/// <summary>
/// A monster of the scene: plays its model's animation clips by name, and a face clip that goes
/// back to the face idle clip once it has played and stayed.
/// </summary>
public class Monster : Entity
{
    private string mFaceIdle;

    Animation anim
    {
        get { return GetComponentInChildren<Animation>(); }
    }

    public void PlayAnimation(string name, int layer, int playMode, float fadeInTime)
    {
        Animation a = anim;
        if (a == null || a[name] == null)
        {
            return;
        }
        a[name].layer = layer;
        a.CrossFade(name, fadeInTime, (PlayMode)playMode);
    }

    /// <summary>Makes name the face idle clip and plays it.</summary>
    public void SetFaceIdleAndPlay(string name)
    {
        mFaceIdle = name;
        PlayAnimation(name, 1, (int)PlayMode.StopSameLayer, 0.1f);
    }

    public void PlayFaceAnimation(string name, int layer, float fadeInTime, float fadeOutTime, float stayTime)
    {
        Animation a = anim;
        if (a == null || a[name] == null)
        {
            return;
        }
        PlayAnimation(name, layer, (int)PlayMode.StopSameLayer, fadeInTime);
        StopAllCoroutines();
        StartCoroutine(BackToFaceIdle(a[name].length + stayTime, layer, fadeOutTime));
    }

    IEnumerator BackToFaceIdle(float delay, int layer, float fadeTime)
    {
        yield return new WaitForSeconds(delay);
        if (!string.IsNullOrEmpty(mFaceIdle))
        {
            PlayAnimation(mFaceIdle, layer, (int)PlayMode.StopSameLayer, fadeTime);
        }
    }
}
