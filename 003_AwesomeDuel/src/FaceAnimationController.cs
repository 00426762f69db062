/*
 * Plays facial animations by ID on three layers, choosing the male or the generic face tables by
 * mGender, with no fallback between them. It shares the actor controller's scheme: queue the
 * request and load the clip when it is missing, replay it from the FaceAssetLoaded callback, and
 * run per-layer hold and fade-out timers from Update. It also records the state played on each
 * layer and, whenever a layer is set, rebalances weights so that upper layers take precedence.
 * Init must be called while the AnimationManager instance exists, because it subscribes without
 * checking for one.
 */
using SLua;
using UnityEngine;
using System.Collections.Generic;
using alvatro;

public class FaceAnimationController : BaseAnimationController {
    #region 私有方法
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
    /// <summary>
    /// The fade is enabled only if the resolved name has a state on the component. Otherwise the
    /// layer just stops being tracked.
    /// </summary>
    private void SetFadeAnimation(int nID, int layer, float fadeTime) {
        fadeAnimation[layer].state = GetAnimationState(GetAnimationNameBy(nID));
        fadeAnimation[layer].enable = (fadeAnimation[layer].state != null);
        fadeAnimation[layer].startTime = Time.time;
        fadeAnimation[layer].fadeTime = fadeTime;
    }
    private void StopFadeAnimation(int layer) {
        fadeAnimation[layer].enable = false;
    }
    /// <summary>
    /// Records which state owns this layer, then recomputes the weights of all layers.
    /// </summary>
    private void SetAnimationLayer(int nID, int layer) {
        animationLayers[layer].state = GetAnimationState(GetAnimationNameBy(nID));
        UpdateAnimationLayers();
    }
    private void StopAnimationLayer(int layer) {
        animationLayers[layer].state = null;
        UpdateAnimationLayers();
    }
    private void UpdateManualAnimation() {
        if (manualAnimation == null) {
            return;
        }
        for (int i = 0; i < layerCount; i++) {
            if (manualAnimation[i].enable) {
                // Strictly after stayTime. With the defaults 0.2 and 0.1, the clip holds for 0.2 s
                // and then fades over 0.1 s.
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
                // With fadeTime 0, the >= test ends the fade on the first update, before any
                // division.
                if (Time.time - fadeAnimation[i].startTime >= fadeAnimation[i].fadeTime) {
                    anim.Stop(fadeAnimation[i].state.name);
                    SetWeight(fadeAnimation[i].state, 0);
                    StopFadeAnimation(i);
                }
                else {
                    // With fadeTime 0.1 and 0.025 s elapsed, the weight is 1 - 0.25 = 0.75.
                    float weight = 1 - (Time.time - fadeAnimation[i].startTime) / fadeAnimation[i].fadeTime;
                    SetWeight(fadeAnimation[i].state, weight);
                }
            }
        }
    }
    /// <summary>
    /// Walks from the highest layer down, adding up the weights of enabled states. Once the total
    /// reaches 1, every lower enabled state gets weight 0. For example, if layer 2 has weight 1,
    /// layers 1 and 0 are zeroed. If layer 2 has 0.4 and layer 1 has 0.7, the total is already 1.1
    /// before layer 0, so layer 0 is zeroed. This runs only when a layer is set or cleared, not
    /// every frame.
    /// </summary>
    private void UpdateAnimationLayers() {
        AnimationState state;
        float currentWeight = 0;
        for (int i = layerCount - 1; i >= 0; i--) {
            state = animationLayers[i].state;
            if (state != null && state.enabled) {
                if (currentWeight >= 1.0f) {
                    state.weight = 0;
                }
                currentWeight += state.weight;
            }
        }
    }
    #endregion

    #region 公有属性

    public uint mGender { get; set; }

    public void Init() {

        AddAnimationComponent();
        SetLayerCount(3);
        // Uses the manager instance directly, so the AnimationManager must exist before Init is
        // called.
        WeakAction.Add<int, uint>(SingletonMonoBehaviour<AnimationManager>.instance.FaceAssetLoaded, this.AnimationLoadCompleted);
    }
    protected override void SetLayerCount(int nCount) {
        // Sizes the four per-layer arrays together and sets current IDs to -1, so any layer index
        // below nCount is valid in all of them.
        base.SetLayerCount(nCount);
        currentAnimationID = new int[nCount];
        manualAnimation = new ManualAnimation[nCount];
        fadeAnimation = new FadeAnimation[nCount];
        animationLayers = new AnimationLayer[nCount];
        for (int i = 0; i < nCount; i++) {
            currentAnimationID[i] = -1;
            manualAnimation[i] = new ManualAnimation();
            fadeAnimation[i] = new FadeAnimation();
            animationLayers[i] = new AnimationLayer();
        }
    }

    class PendingAnimationInfo {
        public int nAnimationID;
        public bool bCrossFade;
        public float fOffset;
        public uint uGender = GenderPolicy.FEMALE;
        public int layer;
        public bool manual = true;
        public float fadeInTime = 0.1f;     //渐入时间
        public float fadeOutTime = 0.1f;
        public float stayTime = 0.2f;

        public PlayMode playMode;
    }

    Dictionary<int, PendingAnimationInfo> PendingAnimations = new Dictionary<int, PendingAnimationInfo>();
    /// <summary>
    /// A callback for a pending ID with another gender returns early and keeps the entry. Otherwise
    /// the request is replayed only if its layer still shows this ID, and the entry is then
    /// removed.
    /// </summary>
    private void AnimationLoadCompleted(int nAnimID, uint gender) {
        if (PendingAnimations.ContainsKey(nAnimID)) {
            PendingAnimationInfo pendingInfo = PendingAnimations[nAnimID];
            if (pendingInfo.uGender != gender) {
                return;
            }

            if (currentAnimationID[pendingInfo.layer] == nAnimID) {
                PlayAnimation(pendingInfo.nAnimationID, pendingInfo.layer, pendingInfo.bCrossFade, pendingInfo.fOffset, pendingInfo.playMode, pendingInfo.fadeInTime, pendingInfo.manual, pendingInfo.fadeOutTime, pendingInfo.stayTime);
            }

            PendingAnimations.Remove(nAnimID);
        }
    }


    /// <summary>
    /// Male actors read only the male face table. Unlike the actor controller, there is no fallback
    /// to the generic name.
    /// </summary>
    public string GetAnimationNameBy(int id) {
        if (mGender == GenderPolicy.MALE) {
            return SingletonMonoBehaviour<AnimationManager>.instance.GetMaleFaceAnimation(id);
        }
        return SingletonMonoBehaviour<AnimationManager>.instance.GetFaceAnimation(id);
    }
    public AnimationClip GetAnimationClipBy(int id) {
        if (mGender == GenderPolicy.MALE) {
            return SingletonMonoBehaviour<AnimationManager>.instance.GetMaleFaceAnimationClip(id);
        }
        return SingletonMonoBehaviour<AnimationManager>.instance.GetFaceAnimationClip(id);
    }
    public void AddAnimationState(int id) {
        AddAnimationState(GetAnimationNameBy(id), GetAnimationClipBy(id));
    }
    public void RemoveAnimationState(int id) {
        RemoveAnimationState(GetAnimationClipBy(id));
    }
    public void LoadAnimationClip(int id) {
        SingletonMonoBehaviour<AnimationManager>.instance.LoadFaceAnimationClip(id, mGender);
    }
    public void PlayAnimation(int id, int layer, bool bCrossFade = true, float offset = 0, PlayMode playMode = PlayMode.StopSameLayer
        , float fadeInTime = 0.1f, bool manual = false, float fadeOutTime = 0.1f, float stayTime = 0.2f) {
        // The ID is recorded even when no name resolves below, so IsPlaying for this layer will
        // then look up a null name and report false.
        currentAnimationID[layer] = id;
        string animName = GetAnimationNameBy(id);
        if (animName == null) {
            return;
        }
        AnimationClip clip = GetAnimationClipBy(id);
        if (clip != null) {
            AnimationState state = GetAnimationState(animName);
            if (state == null) {
                AddAnimationState(animName, clip);
            }

            StopManualAnimation(layer);
            StopFadeAnimation(layer);
            if (bCrossFade) {
                PlayAnimation(animName, layer, offset, fadeInTime, playMode);
            }
            else {
                PlayAnimationImmediately(animName, layer, offset);
            }

            if (manual) {
                SetManualAnimation(id, layer, stayTime, fadeOutTime);
            }

            // Done after play starts, and only when the clip was available, so queued requests
            // claim their layer only when they are replayed.
            SetAnimationLayer(id, layer);
        }
        else {
            if (!PendingAnimations.ContainsKey(id)) {
                PendingAnimationInfo info = new PendingAnimationInfo();
                info.nAnimationID = id;
                info.bCrossFade = bCrossFade;
                info.fOffset = offset;
                // The gender is taken straight from mGender, and the load callback must report
                // that same value for the replay to happen.
                info.uGender = mGender;
                info.layer = layer;
                info.manual = manual;
                info.fadeInTime = fadeInTime;
                info.fadeOutTime = fadeOutTime;
                info.stayTime = stayTime;
                info.playMode = playMode;
                PendingAnimations.Add(id, info);
            }
            
            LoadAnimationClip(id);
        }

    }
    public void StopAnimation(int id) {
        anim.Stop(GetAnimationNameBy(id));
    }

    #region Unity functions
    /// <summary>
    /// Holds expire into fades first, then the fades advance, all within the same frame.
    /// </summary>
    void Update() {
        UpdateManualAnimation();
        UpdateFadeOutAnimation();
    }
    #endregion

    public bool IsPlaying(int nLayer) {
        // The name is resolved again from the stored ID with the current mGender.
        string id = GetAnimationNameBy(currentAnimationID[nLayer]);
        if (id != null)
            return anim.IsPlaying(id);
        return false;
    }


    #endregion
    private int[] currentAnimationID;
    private ManualAnimation[] manualAnimation;
    private FadeAnimation[] fadeAnimation;
    private AnimationLayer[] animationLayers;

    class ManualAnimation {
        public int id;
        public float startTime;
        public bool enable = false;
        public float stayTime = 0.2f;
        public float fadeOutTime = 0.1f;
    }
    class FadeAnimation {
        public AnimationState state;
        public float startTime;
        public float fadeTime;
        public bool enable = false;
    }
    class AnimationLayer {
        /// <summary>
        /// The state last assigned to a layer by SetAnimationLayer. It is read only by
        /// UpdateAnimationLayers.
        /// </summary>
        public AnimationState state;
    }
}
