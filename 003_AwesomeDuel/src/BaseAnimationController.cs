/*
 * A base MonoBehaviour that wraps a legacy Animation component for layered playback. It adds clip
 * states by name, applies speed, offset and layer before playing, and remembers the clip name last
 * played on each layer so the global speed can be reapplied later. Subclasses call SetLayerCount
 * before playing, because the per-layer name array is sized there.
 */
using UnityEngine;

public class BaseAnimationController : MonoBehaviour {
    /// <summary>
    /// Reuses an Animation component already on the object and adds one only when none is present.
    /// </summary>
    protected virtual void AddAnimationComponent() {
        anim = gameObject.GetComponent<Animation>();
        if (anim == null) {
            anim = gameObject.AddComponent<Animation>();
        }
    }
    protected void AddAnimationState(string name, AnimationClip clip) {
        if (anim != null && name != null) {
            if (clip == null) {
                alvatro.DebugerLog.LogError(name + ": clip is null!");
                return;
            }
            anim.AddClip(clip, name);
        }
    }
    protected void RemoveAnimationState(string name) {
        if (anim != null && name != null && anim.GetClip(name) != null) {
            anim.RemoveClip(name);
        }
    }
    protected void RemoveAnimationState(AnimationClip clip) {
        if (anim != null && clip != null && anim.GetClip(clip.name) != null) {
            anim.RemoveClip(clip);
        }
    }
    /// <summary>
    /// Returns null for a null or empty name, or when no Animation component is set.
    /// </summary>
    protected AnimationState GetAnimationState(string clipName) {
        if (string.IsNullOrEmpty(clipName) || anim == null)
            return null;
        return anim[clipName];
    }
    protected void PlayAnimation(string sAnimationClipName, int layer, float offsetLength = 0, float crossFadeTime = 0.25f, PlayMode playMode = PlayMode.StopSameLayer) {
        if (anim == null)
            return;

        // The name is recorded before the state check, so a later SetSpeed looks it up even if no
        // state existed at play time.
        currentAnimationClipName[layer] = sAnimationClipName;
        AnimationState state = GetAnimationState(sAnimationClipName);
        if (state == null)
            return;

        // Speed, offset and layer are set on the state before CrossFade, so the blend starts with
        // those values.
        SetSpeed(state, speed);
        SetOffset(state, offsetLength);
        SetLayer(state, layer);
        anim.CrossFade(sAnimationClipName, crossFadeTime, playMode);
    }
    protected void PlayAnimationImmediately(string sAnimationClipName, int layer, float offsetLength = 0) {
        if (anim == null)
            return;

        currentAnimationClipName[layer] = sAnimationClipName;
        AnimationState state = GetAnimationState(sAnimationClipName);
        if (state == null)
            return;

        SetSpeed(state, speed);
        SetOffset(state, offsetLength);
        SetLayer(state, layer);
        anim.Play(sAnimationClipName);
    }
    protected void SetOffset(AnimationState state, float fOffset) {
        if (state == null)
            return;
        // Adds fOffset seconds to the state's current playback time rather than setting it
        // outright.
        state.time = state.time + fOffset;//这个是精确到秒了
    }
    protected void SetWeight(AnimationState state, float fWeight) {
        if (state == null)
            return;
        state.weight = fWeight;
    }
    protected void SetLayer(AnimationState state, int nLayer) {
        if (state == null)
            return;
        state.layer = nLayer;
    }
    protected void SetSpeed(AnimationState state, float fSpeed) {
        if (state == null)
            return;
        state.speed = GetSpeed(state.name, fSpeed);
    }
    /// <summary>
    /// Stores the new global speed and reapplies it to each layer's last-played clip, passing
    /// through the virtual GetSpeed so subclass overrides still win.
    /// </summary>
    public void SetSpeed(float fSpeed) {
        if (anim == null)
            return;
        speed = fSpeed;
        for (int i = 0; i < layerCount; i++) {
            SetSpeed(GetAnimationState(currentAnimationClipName[i]), speed);
        }
    }
    /// <summary>
    /// Hook for subclasses. The base version returns the passed speed unchanged.
    /// </summary>
    public virtual float GetSpeed(string name, float speed) {
        return speed;
    }
    public Animation theAnim {
        get {
            return anim;
        }
    }
    protected virtual void SetLayerCount(int nCount) {
        // Layers must lie in 0..nCount-1. Calling this again discards the per-layer names recorded
        // so far.
        layerCount = nCount;
        currentAnimationClipName = new string[layerCount];
    }
    protected string[] currentAnimationClipName; //当前播放的动作名字的数组
    protected Animation anim;//它人动作的组件
    protected int layerCount = 1; //图层的个数
    private float speed = 1;            //播放速度    
}
