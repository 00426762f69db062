/*
 * Plays monster animations by clip name through the AnimationManager's "other" clip table. A
 * missing clip is queued by name, a load is requested, and the request is replayed from the
 * OtherAssetLoaded callback. Init sets up three layers and must run while the manager instance
 * exists.
 */
using System.Collections.Generic;
using SLua;
using UnityEngine;

public class MonsterAnimationController : BaseAnimationController {
    class PendingAnimationInfo {
        public string sAnimationName;
        public bool bCrossFade;
        public int layer;
        public float fOffset;
        public float fadeInTime = 0.1f;     //渐入时间
        public PlayMode playMode;
    }

    Dictionary<string, PendingAnimationInfo> PendingAnimations = new Dictionary<string, PendingAnimationInfo>();
    /// <summary>
    /// Unlike the ID-based controllers, the replay here checks neither gender nor the layer's
    /// current clip. It always plays and then removes the entry.
    /// </summary>
    private void AnimationLoadCompleted(string name) {
        if (!PendingAnimations.ContainsKey(name)) {
            return;
        }
        PendingAnimationInfo pendingInfo = PendingAnimations[name];

        PlayAnimation(pendingInfo.sAnimationName, pendingInfo.layer, pendingInfo.bCrossFade, pendingInfo.fOffset, pendingInfo.playMode, pendingInfo.fadeInTime);

        PendingAnimations.Remove(name);
    }
    public void Init() {
        AddAnimationComponent();
        anim.cullingType = AnimationCullingType.AlwaysAnimate;
        SetLayerCount(3);
        WeakAction.Add<string>(SingletonMonoBehaviour<AnimationManager>.instance.OtherAssetLoaded, this.AnimationLoadCompleted);
    }


    public void PlayAnimation(string name, int layer, bool bCrossFade, float offset = 0, PlayMode playMode = PlayMode.StopSameLayer, float fadeInTime = 0.25f) {
        AnimationClip clip = SingletonMonoBehaviour<AnimationManager>.instance.GetOtherAnimationClip(name);
        if (clip != null) {
            AnimationState state = GetAnimationState(name);
            if (state == null) {
                AddAnimationState(name, clip);
            }
            // The Animation component is turned off and on again just before each play.
            anim.enabled = false;
            anim.enabled = true;
            if (bCrossFade) {
                PlayAnimation(name, layer, offset, fadeInTime, playMode);

            }
            else {
                PlayAnimationImmediately(name, layer, offset);
            }
        }
        else {
            // A repeated request for a name that is already pending keeps the first request's
            // arguments but asks for the load again.
            if (!PendingAnimations.ContainsKey(name)) {
                PendingAnimationInfo info = new PendingAnimationInfo();
                info.sAnimationName = name;
                info.bCrossFade = bCrossFade;
                info.layer = layer;
                info.fOffset = offset;
                info.fadeInTime = fadeInTime;
                info.playMode = playMode;
                PendingAnimations.Add(name, info);
            }
            LoadAnimationClip(name);
        }
    }
    public void LoadAnimationClip(string name) {
        SingletonMonoBehaviour<AnimationManager>.instance.LoadOtherAnimationClip(name);
    }
}
