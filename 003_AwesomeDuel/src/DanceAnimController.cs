using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays an actor's extra dance clips (the miss clip) by animation id, on the layer above the
/// dance, while the rest of the dance keeps going.
/// </summary>
public class DanceAnimController : MonoBehaviour
{
    public const int Layer = 2;

    public Animation anim;
    public Transform bipBone;
    private Dictionary<AnimationDefine.ID, string> mClips = new Dictionary<AnimationDefine.ID, string>();
    private string mPlaying;

    public void AddAnimId(AnimationDefine.ID id, string clipName)
    {
        mClips[id] = clipName;
    }

    public void Play(AnimationDefine.ID id)
    {
        string clip;
        if (anim == null || !mClips.TryGetValue(id, out clip) || anim[clip] == null)
        {
            return;
        }
        anim[clip].layer = Layer;
        anim.CrossFade(clip, 0.1f, PlayMode.StopSameLayer);
        mPlaying = clip;
    }

    public void Stop()
    {
        if (anim != null && mPlaying != null)
        {
            anim.Stop(mPlaying);
        }
        mPlaying = null;
    }
}
