/*
 * Plays actor animations chosen by integer ID through the shared AnimationManager, preferring a
 * male-specific clip when mGender is male and otherwise the generic actor clip. If the clip is not
 * loaded yet, the request is stored in PendingAnimations and a load is started;
 * AnimationLoadCompleted replays it when the manager reports that ID as loaded. Each layer has two
 * timers. A manual timer holds a clip for stayTime, then hands it to a fade timer, which lowers
 * the clip's weight to zero over fadeOutTime. Update advances both timers every frame. Init must
 * run first, because SetLayerCount allocates the per-layer arrays that every other method indexes.
 */
using SLua;
using System.Collections.Generic;
using UnityEngine;

public class ActorAnimationController : BaseAnimationController {

    #region 私有方法
    /// <summary>
    /// Arms the layer's hold timer. Once stayTime has elapsed, UpdateManualAnimation starts a
    /// fade-out for this ID on the same layer.
    /// </summary>
    private void SetManualAnimation(int nID, int layer, float stayTime, float fadeOutTime) {
        manualAnimation[layer].id = nID;
        manualAnimation[layer].startTime = Time.time;
        manualAnimation[layer].stayTime = stayTime;
        manualAnimation[layer].fadeOutTime = fadeOutTime;
        manualAnimation[layer].enable = true;
    }
    private void StopManualAnimation(int layer) {
        manualAnimation[layer].enable = false;
    }
    private void SetFadeAnimation(int nID, int layer, float fadeTime) {
        // The fade is enabled only when a state with the resolved name exists on the Animation
        // component, so an unknown ID simply leaves the layer without a fade.
        fadeAnimation[layer].state = GetAnimationState(GetAnimationNameBy(nID));
        fadeAnimation[layer].enable = (fadeAnimation[layer].state != null);
        fadeAnimation[layer].startTime = Time.time;
        fadeAnimation[layer].fadeTime = fadeTime;
    }
    private void StopFadeAnimation(int layer) {
        fadeAnimation[layer].enable = false;
    }
    private void UpdateManualAnimation() {
        if (manualAnimation == null)
            return;

        for (int i = 0; i < layerCount; i++) {
            if (manualAnimation[i].enable) {
                // The comparison is strictly greater than stayTime. With stayTime 0.2 started at
                // t=5.0, the hand-off happens on the first frame after t=5.2, and the fade then
                // runs until about t=5.3 with the default fadeOutTime of 0.1.
                if (Time.time - manualAnimation[i].startTime > manualAnimation[i].stayTime) {
                    SetFadeAnimation(manualAnimation[i].id, i, manualAnimation[i].fadeOutTime);
                    StopManualAnimation(i);
                }
            }
        }
    }
    private void UpdateFadeOutAnimation() {
        if (fadeAnimation == null)
            return;

        for (int i = 0; i < layerCount; i++) {
            if (fadeAnimation[i].enable) {
                // This test uses >=, so a fadeTime of 0 stops the clip on the first update and
                // never reaches the division below.
                if (Time.time - fadeAnimation[i].startTime >= fadeAnimation[i].fadeTime) {
                    anim.Stop(fadeAnimation[i].state.name);
                    SetWeight(fadeAnimation[i].state, 0);
                    StopFadeAnimation(i);
                }
                else {
                    // Linear ramp from 1 to 0. With fadeTime 0.1 and 0.04 s elapsed, the weight is
                    // 1 - 0.04/0.1 = 0.6.
                    float weight = 1 - (Time.time - fadeAnimation[i].startTime) / fadeAnimation[i].fadeTime;
                    SetWeight(fadeAnimation[i].state, weight);
                }
            }
        }
    }
    #endregion
    #region 公有属性

    public uint mGender { get; set; }

    public void Init() {
        AddAnimationComponent();
        // AlwaysAnimate keeps the clips advancing even when the actor's renderers are off-screen.
        anim.cullingType = AnimationCullingType.AlwaysAnimate;
        SetLayerCount(3);
        // The load callback is subscribed only when the manager already exists. Without it,
        // pending requests are never replayed.
        if (SingletonMonoBehaviour<AnimationManager>.hasInstance())
            WeakAction.Add<int, uint>(SingletonMonoBehaviour<AnimationManager>.instance.ActorAssetLoaded, this.AnimationLoadCompleted);
    }
    /// <summary>
    /// Every slot of currentAnimationID starts at -1, so no real ID matches a layer before
    /// something has been played on it.
    /// </summary>
    protected override void SetLayerCount(int nCount) {
        base.SetLayerCount(nCount);
        currentAnimationID = new int[nCount];
        manualAnimation = new ManualAnimation[nCount];
        fadeAnimation = new FadeAnimation[nCount];
        for (int i = 0; i < nCount; i++) {
            currentAnimationID[i] = -1;
            manualAnimation[i] = new ManualAnimation();
            fadeAnimation[i] = new FadeAnimation();
        }
    }

    /// <summary>
    /// A snapshot of one PlayAnimation call's arguments, kept so the call can be repeated once the
    /// clip has loaded.
    /// </summary>
    class PendingAnimationInfo {
        public int nAnimationID;
        public bool bCrossFade;
        public uint uGender = GenderPolicy.FEMALE;
        public int layer;
        public bool manual = true;
        public float fadeInTime = 0.1f;     //渐入时间
        public float fadeOutTime = 0.1f;
        public float stayTime = 0.2f;
        public float fOffset;
        public PlayMode playMode;
    }

    /// <summary>
    /// Keyed by animation ID, so each ID holds at most one pending request, whatever layer it was
    /// requested on.
    /// </summary>
    Dictionary<int, PendingAnimationInfo> PendingAnimations = new Dictionary<int, PendingAnimationInfo>();
    private void AnimationLoadCompleted(int nAnimID, uint gender) {
        if (!PendingAnimations.ContainsKey(nAnimID)) {
            return;
        }
        PendingAnimationInfo pendingInfo = PendingAnimations[nAnimID];
        // The stored gender says whether the male or the generic clip was requested. A callback
        // for the other variant returns early and leaves the entry pending.
        if (pendingInfo.uGender != gender) {
            return;
        }

        // The request is replayed only if its layer still shows this ID as current. If a newer
        // PlayAnimation call took over the layer, the entry is dropped without playing.
        if (currentAnimationID[pendingInfo.layer] == nAnimID) {
            PlayAnimation(pendingInfo.nAnimationID, pendingInfo.layer, pendingInfo.bCrossFade, pendingInfo.fOffset, pendingInfo.playMode, pendingInfo.fadeInTime, pendingInfo.manual, pendingInfo.fadeOutTime, pendingInfo.stayTime);
        }

        PendingAnimations.Remove(nAnimID);
    }


    public void LoadAnimationClip(int id) {
        if (SingletonMonoBehaviour<AnimationManager>.hasInstance())
            SingletonMonoBehaviour<AnimationManager>.instance.LoadActorAnimationClip(id, mGender);
    }
    /// <summary>
    /// Resolves the name and clip, adds the clip state to the Animation component on first use,
    /// resets the layer's timers, then crossfades or plays at once. When the clip is missing, it
    /// queues the request and asks the manager to load the clip.
    /// </summary>
    public void PlayAnimation(int id, int layer, bool bCrossFade = true, float offset = 0, PlayMode playMode = PlayMode.StopSameLayer
        , float fadeInTime = 0.1f, bool manual = false, float fadeOutTime = 0.1f, float stayTime = 0.2f) {
        if (!SingletonMonoBehaviour<AnimationManager>.hasInstance()) {
            return;
        }

        int animID = id;
        // Recorded before the clip check, so a pending load can later tell whether this layer has
        // moved on to another ID.
        currentAnimationID[layer] = animID;
        bool isMale = true;
        string animName = null;
        // The male name wins only when one exists. Otherwise both the name and the clip come from
        // the generic table, and isMale turns false so the two stay from the same source.
        if (mGender == GenderPolicy.MALE) {
            animName = SingletonMonoBehaviour<AnimationManager>.instance.GetMaleActorClipName(animID);
        }
        if (animName == null) {
            animName = SingletonMonoBehaviour<AnimationManager>.instance.GetActorClipName(animID);
            isMale = false;
        }

        AnimationClip clip = null;
        if (isMale) {
            clip = SingletonMonoBehaviour<AnimationManager>.instance.GetMaleActorAnimationClip(animID);
        }
        else {
            clip = SingletonMonoBehaviour<AnimationManager>.instance.GetActorAnimationClip(animID);
        }

        if (clip != null) {
            AnimationState state = GetAnimationState(animName);
            if (state == null) {
                AddAnimationState(animName, clip);
            }

            // Clears any hold or fade left running on this layer, so an old timer cannot fade out
            // the newly started clip.
            StopManualAnimation(layer);
            StopFadeAnimation(layer);
            if (bCrossFade) {
                // These arguments match the base class's protected string overload, which does the
                // actual crossfade.
                PlayAnimation(animName, layer, offset, fadeInTime, playMode);
            }
            else {
                PlayAnimationImmediately(animName, layer, offset);
            }

            if (manual) {
                SetManualAnimation(id, layer, stayTime, fadeOutTime);
            }
        }
        else {
            // If the ID is already pending, the first request's arguments are kept, but the load
            // is asked for again anyway.
            if (!PendingAnimations.ContainsKey(animID)) {
                PendingAnimationInfo info = new PendingAnimationInfo();
                info.nAnimationID = animID;
                info.bCrossFade = bCrossFade;
                info.fOffset = offset;
                info.uGender = isMale ? GenderPolicy.MALE : GenderPolicy.FEMALE;
                info.layer = layer;
                info.manual = manual;
                info.fadeInTime = fadeInTime;
                info.fadeOutTime = fadeOutTime;
                info.stayTime = stayTime;
                info.playMode = playMode;
                PendingAnimations.Add(animID, info);
            }
            LoadAnimationClip(animID);
        }

    }
    /// <summary>
    /// Returns the male name when mGender is male and one exists, otherwise the generic name.
    /// Returns null if the manager is absent.
    /// </summary>
    public string GetAnimationNameBy(int id) {
        string animName = null;

        if (!SingletonMonoBehaviour<AnimationManager>.hasInstance())
            return animName;
        if (mGender == GenderPolicy.MALE) {
            animName = SingletonMonoBehaviour<AnimationManager>.instance.GetMaleActorClipName(id);
        }
        if (animName == null) {
            animName = SingletonMonoBehaviour<AnimationManager>.instance.GetActorClipName(id);
        }

        return animName;
    }
    /// <summary>
    /// Uses the same fallback as GetAnimationNameBy but checks it separately, on whether the clip
    /// itself is null rather than the name.
    /// </summary>
    public AnimationClip GetAnimationClipBy(int id) {
        AnimationClip clip = null;

        if (!SingletonMonoBehaviour<AnimationManager>.hasInstance())
            return clip;

        if (mGender == GenderPolicy.MALE) {
            clip = SingletonMonoBehaviour<AnimationManager>.instance.GetMaleActorAnimationClip(id);
        }
        if (clip == null) {
            clip = SingletonMonoBehaviour<AnimationManager>.instance.GetActorAnimationClip(id);
        }

        return clip;
    }
    public void AddAnimationState(int id) {
        AddAnimationState(GetAnimationNameBy(id), GetAnimationClipBy(id));
    }
    public void RemoveAnimationState(int id) {
        RemoveAnimationState(GetAnimationClipBy(id));
    }
    public void StopAnimation(int id) {
        anim.Stop(GetAnimationNameBy(id));
    }
    #region Unity functions
    void Update() {
        // Manual timers run before fades, so an expired hold starts its fade within the same
        // frame.
        UpdateManualAnimation();
        UpdateFadeOutAnimation();
    }
    #endregion
    public bool IsPlaying(int nLayer) {
        // The name is looked up again from the layer's current ID, so a layer whose ID has no name
        // reports false.
        string id = GetAnimationNameBy(currentAnimationID[nLayer]);
        if (id != null) {
            return anim.IsPlaying(id);
        }
        return false;
    }



    private ManualAnimation[] manualAnimation;
    private FadeAnimation[] fadeAnimation;
    private int[] currentAnimationID;
    /// <summary>
    /// Per-clip speed overrides keyed by clip name. When set, they replace the global speed instead
    /// of scaling it.
    /// </summary>
    private Dictionary<string, float> animationSpecialSpeed = new Dictionary<string, float>();
    #region 管理动作播放速度
    public void SetSpecialSpeed(int id, float speed) {
        SetSpecialSpeed(GetAnimationNameBy(id), speed);
    }
    /// <summary>
    /// Null names are ignored. An existing entry is overwritten, so the last value set wins.
    /// </summary>
    public void SetSpecialSpeed(string animationName, float fSpeed) {
        if (animationName == null)
            return;

        if (animationSpecialSpeed.ContainsKey(animationName)) {
            animationSpecialSpeed[animationName] = fSpeed;
        }
        else {
            animationSpecialSpeed.Add(animationName, fSpeed);
        }
    }
    public void ClearSpecialSpeed() {
        animationSpecialSpeed.Clear();
    }

    /// <summary>
    /// If the global speed is 2 and "run" has a special speed of 0.5, "run" plays at 0.5. The
    /// override takes effect the next time SetSpeed touches that state, which happens when the clip
    /// is played or when the global speed is set again.
    /// </summary>
    public override float GetSpeed(string name, float speed) {
        if (animationSpecialSpeed.ContainsKey(name)) {
            return animationSpecialSpeed[name];
        }
        return base.GetSpeed(name, speed);
    }
    #endregion
    /// <summary>
    /// Per-layer hold timer. It is enabled only between SetManualAnimation and the moment stayTime
    /// expires or the layer is played again.
    /// </summary>
    class ManualAnimation {
        public int id;
        public float startTime;
        public bool enable = false;
        public float stayTime = 0.2f;
        public float fadeOutTime = 0.1f;
    }
    /// <summary>
    /// Per-layer fade-out timer. It holds the AnimationState whose weight is being lowered.
    /// </summary>
    class FadeAnimation {
        public AnimationState state;
        public float startTime;
        public float fadeTime;
        public bool enable = false;
    }
    #endregion
}
