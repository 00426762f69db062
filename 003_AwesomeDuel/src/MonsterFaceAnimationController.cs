/*
 * Plays face animations on a monster in up to three layers, loading clips on demand through the
 * AnimationManager. When PlayAnimation finds no clip, it stores the request by name and starts the
 * load, and AnimationLoadCompleted replays it only if that name is still the layer's current
 * animation. A manual play holds for stayTime, then hands the layer to a fade that lowers the
 * state's weight linearly to zero over fadeOutTime and stops it. Update advances the hold and fade
 * timers for every layer each frame, and Init must run first so the per-layer arrays exist.
 */
using UnityEngine;
using System.Collections.Generic;

public class MonsterFaceAnimationController : BaseAnimationController
{

    /// <summary>
    /// Saves every argument of a deferred PlayAnimation call so it can be replayed unchanged after
    /// the clip loads.
    /// </summary>
    class PendingAnimationInfo
    {
        public string name = string.Empty;
        public bool manual = true;
        public float fadeInTime = 0.1f;
        public float fadeOutTime = 0.1f;
        public float stayTime = 0.2f;
        public bool bCrossFade;
        public float fOffset;
        public int layer;
        public PlayMode playMode;
    }

    /// <summary>
    /// Per-layer hold timer: while enable is set, the layer's animation is left alone until
    /// stayTime has passed since startTime.
    /// </summary>
    class ManualAnimation
    {
        public string name;
        public float startTime;
        public float stayTime = 0.2f;
        public float fadeOutTime = 0.1f;
        public bool enable;
    }

    /// <summary>
    /// Per-layer fade: the weight drops from 1 to 0 across fadeTime seconds, then the state is
    /// stopped.
    /// </summary>
    class FadeAnimation
    {
        public AnimationState state;
        public float startTime;
        public float fadeTime;
        public bool enable;
    }

    /// <summary>
    /// All three arrays are indexed by layer and sized by SetLayerCount.
    /// </summary>
    string[] currentAnimation;
    ManualAnimation[] manualAnimation;
    FadeAnimation[] fadeAnimation;
    
    Dictionary<string, PendingAnimationInfo> PendingAnimations = new Dictionary<string, PendingAnimationInfo>();
    
    void SetManualAnimation(string name, int layer, float stayTime, float fadeOutTime)
    {
        manualAnimation[layer].name = name;
        manualAnimation[layer].startTime = Time.time;
        manualAnimation[layer].stayTime = stayTime;
        manualAnimation[layer].fadeOutTime = fadeOutTime;
        manualAnimation[layer].enable = true;
    }

    void StopManualAnimation(int layer)
    {
        manualAnimation[layer].enable = false;
    }

    void UpdateManualAnimation()
    {
        if (manualAnimation == null) 
        {
            return;
        }
        for (var layer = 0; layer < this.layerCount; ++layer)
        {
            if (manualAnimation[layer].enable)
            {
                // After stayTime the layer switches to a fade, so the total visible time is about
                // stayTime plus fadeOutTime.
                if (Time.time - manualAnimation[layer].startTime > manualAnimation[layer].stayTime)
                {
                    //戳他一下，然后开始走fadeout
                    SetFadeAnimation(manualAnimation[layer].name, layer, manualAnimation[layer].fadeOutTime);
                    StopManualAnimation(layer);
                }
            }
        }
    }

    void SetFadeAnimation(string name, int layer, float fadeTime)
    {
        fadeAnimation[layer].state = GetAnimationState(name);
        // A missing state leaves the fade disabled, so the update loop never reads a null state.
        fadeAnimation[layer].enable = fadeAnimation[layer].state != null;
        fadeAnimation[layer].startTime = Time.time;
        fadeAnimation[layer].fadeTime = fadeTime;
    }

    void StopFadeAnimation(int layer)
    {
        fadeAnimation[layer].enable = false;
    }

    void UpdateFadeOutAnimation()
    {
        if (fadeAnimation == null) 
        {
            return;
        }
        for (var layer = 0; layer < this.layerCount; ++layer)
        {
            if (fadeAnimation[layer].enable)
            {
                // The >= comparison means a fadeTime of zero stops the animation on the first
                // update instead of dividing by zero.
                if (Time.time - fadeAnimation[layer].startTime >= fadeAnimation[layer].fadeTime)
                {
                    anim.Stop(fadeAnimation[layer].state.name);
                    SetWeight(fadeAnimation[layer].state, 0);
                    StopFadeAnimation(layer);
                }
                else
                {
                    //继续降低
                    var desired = 1 - (Time.time - fadeAnimation[layer].startTime) / fadeAnimation[layer].fadeTime;
                    // The weight falls linearly; with fadeTime 0.1 and 0.05 seconds elapsed, it is
                    // 1 - 0.05 / 0.1 = 0.5.
                    SetWeight(fadeAnimation[layer].state, desired);
                }
            }
        }
    }

    // Use this for initialization
    public void Init()
    {
        AddAnimationComponent();
        // Three layers are created, so valid layer arguments are 0 to 2.
        SetLayerCount(3);

        // Registers the completion handler so deferred plays from PlayAnimation can resume once
        // their clip arrives.
        WeakAction.Add<string>(SingletonMonoBehaviour<AnimationManager>.instance.OtherAssetLoaded, AnimationLoadCompleted);
    }

    protected override void SetLayerCount(int nCount)
    {
        base.SetLayerCount(nCount);

        currentAnimation = new string[nCount];
        manualAnimation = new ManualAnimation[nCount];
        fadeAnimation = new FadeAnimation[nCount];
        for (int i = 0; i < nCount; ++i)
        {
            currentAnimation[i] = string.Empty;
            manualAnimation[i] = new ManualAnimation();
            fadeAnimation[i] = new FadeAnimation();
        }
    }

    void AnimationLoadCompleted(string name)
    {
        if (PendingAnimations.ContainsKey(name) == false)
        {
            return;
        }
        PendingAnimationInfo pai = PendingAnimations[name];

        // If another animation was requested on the layer while this clip loaded, the older
        // request is dropped rather than played.
        if (currentAnimation[pai.layer] == name)
        {
            PlayAnimation(pai.name, pai.layer, pai.bCrossFade, pai.fOffset, pai.playMode,
                          pai.fadeInTime, pai.manual, pai.fadeOutTime, pai.stayTime);
        }

        // The entry is removed in both cases, so a later request for the same name can queue
        // again.
        PendingAnimations.Remove(name);
    }

    //播放动作
    public void PlayAnimation(string name, int layer, bool bCrossFade = true, float offset = 0, PlayMode playMode = PlayMode.StopSameLayer,
                              float fadeInTime = 0.1f, bool manual = false, float fadeOutTime = 0.1f, float stayTime = 0.2f)
    {
        AnimationClip clip = GetAnimationClipBy(name);
        
        if (clip != null)
        {
            AnimationState state = GetAnimationState(name);
            if (state == null)
            {
                AddAnimationState(name, clip);
            }

            currentAnimation[layer] = name;

            // Any hold or fade on the layer is cancelled, so an earlier timer cannot later fade
            // out or stop this layer's new animation.
            StopManualAnimation(layer);
            StopFadeAnimation(layer);

            if (bCrossFade)
            {
                base.PlayAnimation(name, layer, offset, fadeInTime, playMode);
            }
            else
            {
                PlayAnimationImmediately(name, layer, offset);
            }

            if (manual)
            {
                SetManualAnimation(name, layer, stayTime, fadeOutTime);
            }
        }
        else
        {
            // Only the first request per name is queued; a second request while loading keeps the
            // first one's settings but still updates currentAnimation.
            if (PendingAnimations.ContainsKey(name) == false)
            {
                PendingAnimationInfo pai = new PendingAnimationInfo();
                pai.name = name;
                pai.bCrossFade = bCrossFade;
                pai.fOffset = offset;
                pai.layer = layer;
                pai.manual = manual;
                pai.fadeInTime = fadeInTime;
                pai.fadeOutTime = fadeOutTime;
                pai.stayTime = stayTime;
                pai.playMode = playMode;

                PendingAnimations.Add(name, pai);
            }

            // Set even before loading so AnimationLoadCompleted can tell whether this request is
            // still wanted.
            currentAnimation[layer] = name;

            LoadAnimationClip(name);
        }
    }

    public void StopAnimation(string name)
    {
        anim.Stop(name);
    }

    void Update()
    {
        UpdateManualAnimation();
        UpdateFadeOutAnimation();
    }


    /// <summary>
    /// Reports on the last name requested for the layer, which may be a clip that is still loading.
    /// </summary>
    public bool IsPlaying(int nLayer)
    {
        if (anim != null)
        {
            string name = currentAnimation[nLayer];
            if (!string.IsNullOrEmpty(name))
            {
                return anim.IsPlaying(name);
            }
        }
        return false;
    }

    public void LoadAnimationClip(string name)
    {
        SingletonMonoBehaviour<AnimationManager>.instance.LoadOtherAnimationClip(name);
    }

    public AnimationClip GetAnimationClipBy(string name)
    {
        return SingletonMonoBehaviour<AnimationManager>.instance.GetOtherAnimationClip(name);
    }
}
