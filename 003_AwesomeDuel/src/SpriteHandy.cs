/*
 * Attaches an animated companion object to a host Actor and keeps it cycling through idle, special
 * idle and dance animations. TryInit looks up the item's config and avatar asset; if the asset is
 * not cached, the request waits in the static PendingWears list until AvatarLoadCompleted reports
 * that asset. DoInit then clones the asset under the host's EntityRoot, adds this component, calls
 * Init and finally the caller's callback. Clips are named "SpriteHandy/" plus a config entry, and
 * missing clips are queued in PendingAnimations and replayed when the animation manager reports
 * them loaded. Update counts down the current clip length and picks the next animation when it
 * runs out.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class SpriteHandy: BaseAnimationController
{
    /// <summary>
    /// One waiting attach request; pendingAsset is set only when the asset had to be loaded.
    /// </summary>
    private class PendingSpriteInfo
    {
        public string pendingAsset;
        public int itemId;
        public Actor host;
        public GameObject asset;
        public Action<SpriteHandy> success;
    }

    /// <summary>
    /// Play parameters saved for a clip that is still loading, replayed by AnimationLoadCompleted.
    /// </summary>
    private class PendingAnimationInfo
    {
        public string nAnimationID;
        public bool bCrossFade;
        public int layer;
        public float fOffset;
        public PlayMode playMode;

        public uint uGender = GenderPolicy.FEMALE;
        public bool manual = true;
        public float fadeInTime = 0.1f;
        public float fadeOutTime = 0.1f;
        public float stayTime = 0.2f;
    }

    /// <summary>
    /// Shared across all instances: requests waiting for an avatar asset, matched by path in
    /// AvatarLoadCompleted.
    /// </summary>
    private static List<PendingSpriteInfo> PendingWears = new List<PendingSpriteInfo>();

    static void AvatarLoadCompleted(string name)
    {
        // Matches are gathered first and removed after the loop, because removing while indexing
        // forward would skip the next entry. Every request waiting on the same path is completed.
        List<PendingSpriteInfo> toDelete = null;
        for (int i = 0; i < PendingWears.Count; ++i)
        {
            if (PendingWears[i].pendingAsset == name)
            {
                PendingWears[i].asset = AvatarLoader.instance.GetAssetFromCaches(name);
                // A request is dropped even when the cache lookup returns null; DoInit then
                // creates nothing and no callback fires.
                DoInit(PendingWears[i]);

                if (toDelete == null)
                {
                    toDelete = new List<PendingSpriteInfo>();
                }
                toDelete.Add(PendingWears[i]);
            }
        }

        if (toDelete != null)
        {
            for (int i = 0; i < toDelete.Count; ++i)
            {
                PendingWears.Remove(toDelete[i]);
            }
        }
    }

    private SpriteHandyReader.TInfo m_infoTable;
    private float m_CurClipLength;
    private Actor m_host;
    private Transform m_HostBip01;
    public float m_offY;
    public float m_offX = -0.4f;
    private bool m_Dancing = false;

    /// <summary>
    /// An unknown itemId returns without a callback. A cached asset attaches right away; otherwise
    /// the load is requested and the request waits in PendingWears.
    /// </summary>
    public static void TryInit(int itemId, Actor host, Action<SpriteHandy> cbSuccess)
    {
        SpriteHandyReader.TInfo info = SpriteHandyReader.instance.GetItem(itemId);
        if (info == null)
        {
            return;
        }

        PendingSpriteInfo pendingSpriteInfo = new PendingSpriteInfo();
        pendingSpriteInfo.itemId = itemId;
        pendingSpriteInfo.host = host;
        pendingSpriteInfo.success = cbSuccess;

        // The Contains check keeps the static handler from being added more than once.
        if (!AvatarLoader.instance.AssetLoaded.Contains(AvatarLoadCompleted))
        {
            WeakAction.Add(AvatarLoader.instance.AssetLoaded, AvatarLoadCompleted);
        }

        string assetPath = "assets/avatar/" + info.spriteName;

        pendingSpriteInfo.asset = AvatarLoader.instance.GetAssetFromCaches(assetPath);

        if (pendingSpriteInfo.asset == null)
        {
            AvatarLoader.instance.AddPendingLoad(assetPath);
            pendingSpriteInfo.pendingAsset = assetPath;
            PendingWears.Add(pendingSpriteInfo);
        }
        else
        {
        	DoInit(pendingSpriteInfo);
        }
    }

    /// <summary>
    /// Returns null and skips the callback when the host or asset is missing or the item has no
    /// config.
    /// </summary>
    static SpriteHandy DoInit(PendingSpriteInfo info)
    {
        if (info.host == null || info.asset == null)
        {
            return null;
        }

        SpriteHandyReader.TInfo SpIten = SpriteHandyReader.instance.GetItem(info.itemId);
        if (SpIten == null)
        {
            return null;
        }

        GameObject itemObj = UnityEngine.Object.Instantiate(info.asset) as GameObject;

        Utility.Attach(info.host.EntityRoot, itemObj);
        itemObj.transform.Reset();
        AvatarTool.FindChildByName(itemObj.transform, "BoneRoot").Reset();

        // AddComponent runs Awake and OnEnable at once, before Init fills m_infoTable, so the
        // PlaySpecIdle in OnEnable does nothing on this first enable and Start plays it later.
        SpriteHandy itemAnim = itemObj.AddComponent<SpriteHandy>();
        if (itemAnim != null)
        {
            itemAnim.Init(info);
        }

        if (info.success != null)
        {
            info.success(itemAnim);
        }

        return itemAnim;
    }

    /// <summary>
    /// The sprite takes the host's layer and sits at (m_offX, m_offY, 0) relative to the host's
    /// EntityRoot, since DoInit attached it there; m_HostBip01 is needed later by RefreshPosition
    /// and HostBeginDance.
    /// </summary>
    void Init(PendingSpriteInfo info)
    {
        AddAnimationComponent();
        SetLayerCount(1);
        if (AnimationManager.hasInstance())
        {
            WeakAction.Add(AnimationManager.instance.OtherAssetLoaded, AnimationLoadCompleted);
        }
        this.m_infoTable = SpriteHandyReader.instance.GetItem(info.itemId);
        this.m_host = info.host;
        CSTransform.SetLayer(base.transform, this.m_host.gameObject.layer, true);
        this.transform.localPosition = new Vector3(this.m_offX, this.m_offY, 0);
        this.m_HostBip01 = this.m_host.GetBone("Bip01");
    }
    /// <summary>
    /// AlwaysAnimate keeps the animation playing even when the sprite is not visible.
    /// </summary>
    protected override void AddAnimationComponent()
    {
        base.AddAnimationComponent();
        if (anim != null)
        {
            anim.cullingType = AnimationCullingType.AlwaysAnimate;
        }
    }
    void OnEnable()
    {
        PlaySpecIdle();
    }

    /// <summary>
    /// Children stay hidden until ShowGameObject runs 0.35 seconds after Start.
    /// </summary>
    void Awake()
    {
        this.m_CurClipLength = 0;
        for (int i = 0; i < base.gameObject.transform.childCount; ++i)
        {
            Transform t1 = base.gameObject.transform.GetChild(i);
            t1.gameObject.SetActive(false);
        }
    }
    void Start()
    {
        PlaySpecIdle();
        // Invoke finds the method by its name, so renaming ShowGameObject breaks this call without
        // a compile error.
        this.Invoke("ShowGameObject", 0.35f);
    }
    private void ShowGameObject()
    {
        for (int i = 0; i < base.gameObject.transform.childCount; ++i)
        {
            Transform t1 = base.gameObject.transform.GetChild(i);
            t1.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Keyed by clip name, so it holds at most one request per clip.
    /// </summary>
    private Dictionary<string, PendingAnimationInfo> PendingAnimations = new Dictionary<string, PendingAnimationInfo>();

    public void PlayAnimation(
        string animName, 
        int layer, 
        bool bCrossFade = true,
        float offset = 0.0f, 
        PlayMode playMode = PlayMode.StopAll,
        float fadeInTime = 0.25f,
        bool manual = false,
        float fadeOutTime = 0.1f,
        float stayTime = 0.2f)
    {
        if (!AnimationManager.hasInstance())
        {
            return;
        }
        // bMale is always true, so every queued request records the male gender.
        bool bMale = true;
        AnimationClip nextClip = AnimationManager.instance.GetOtherAnimationClip(animName);
        if (nextClip != null)
        {
            // The clip is added as a state on first use, before it can be played.
            var State = GetAnimationState(animName);
            if (State == null)
            {
                AddAnimationState(animName, nextClip);
            }
            if (bCrossFade)
            {
                base.PlayAnimation(animName, layer, offset, fadeInTime, playMode);
            }
            else
            {
                PlayAnimationImmediately(animName, layer, offset);
            }

            // A looping clip sets the timer to float.MaxValue so Update never switches away from
            // it; otherwise Update picks the next animation once the clip's length has elapsed.
            if (nextClip.wrapMode == WrapMode.Loop)
            {
                m_CurClipLength = float.MaxValue;
            }
            else
            {
                m_CurClipLength = nextClip.length;
            }
        }
        else
        {
            // A second request for a clip that is still loading keeps the first request's settings
            // but asks for the load again. The offset is not recorded, so the replay starts at
            // offset 0.
            if (!PendingAnimations.ContainsKey(animName))
            {
                PendingAnimationInfo info = new PendingAnimationInfo();

                info.nAnimationID = animName;
                info.bCrossFade = bCrossFade;
                info.uGender = bMale ? GenderPolicy.MALE : GenderPolicy.FEMALE;
                info.layer = layer;
                info.manual = manual;
                info.fadeInTime = fadeInTime;
                info.fadeOutTime = fadeOutTime;
                info.stayTime = stayTime;
                info.playMode = playMode;

                PendingAnimations.Add(animName, info);
            }

            AnimationManager.instance.LoadOtherAnimationClip(animName);
        }
    }
    /// <summary>
    /// Ignores clips this instance did not request. The replay goes through PlayAnimation again,
    /// and the entry is removed only afterwards.
    /// </summary>
    void AnimationLoadCompleted(string animName)
    {
        if (!PendingAnimations.ContainsKey(animName))
        {
            return;
        }
        
        PendingAnimationInfo info = PendingAnimations[animName];

        PlayAnimation(
            animName, 
            info.layer, 
            info.bCrossFade, 
            info.fOffset, 
            info.playMode, 
            info.fadeInTime,
            info.manual,
            info.fadeOutTime,
            info.stayTime);

        PendingAnimations.Remove(animName);
    }

    /// <summary>
    /// Looks up the id among the manager's male actor clips; null when no AnimationManager exists.
    /// </summary>
    public AnimationClip GetAnimationClipBy(int id)
    {
        var clip = (AnimationClip)null;

        if (!AnimationManager.hasInstance())
        {
            return clip;
        }

        clip = AnimationManager.instance.GetMaleActorAnimationClip(id);

        return clip;
    }
    public void PlaySpecIdle()
    {
        if (m_infoTable != null)
        {
            string animName = "SpriteHandy/";
            // Example: with three special idles, value 47 selects entry 47 % 3 = 2. A config with
            // no special idles plays nothing.
            int value = UnityEngine.Random.Range(0, 100);

            if (m_infoTable.specidle.Count > 0)
            {
                int index_special = value % m_infoTable.specidle.Count;
                animName += m_infoTable.specidle[index_special];
                this.PlayAnimation(animName, 0);
            }
        }
    }
    public void PlayRun()
    {
        if (m_infoTable != null)
        {
            string animName = "SpriteHandy/" + m_infoTable.run;
            this.PlayAnimation(animName, 0);

        }
    }
    public void PlayDance()
    {
        if (m_infoTable != null)
        {
            string animName = "SpriteHandy/" + m_infoTable.dance;
            this.PlayAnimation(animName, 0);

        }
    }
    public void PlayIdle()
    {
        if (m_infoTable == null)
        {
            return;
        }

        // Values 0 to 9 pick a special idle, about a one-in-ten chance, with the index being that
        // value modulo the count; for example, value 7 with three entries gives index 1. All other
        // values, or an empty list, play the regular idle.
        int value = UnityEngine.Random.Range(0, 100);
        string animName = "SpriteHandy/";
        if (value < 10 && m_infoTable.specidle.Count > 0)
        {
            int index_special = value % m_infoTable.specidle.Count;
            animName += m_infoTable.specidle[index_special];
            this.PlayAnimation(animName, 0);
        }
        else
        {
            animName += m_infoTable.idle;
            this.PlayAnimation(animName, 0);
        }
    }

    void Update()
    {
        // While any clip is still loading the timer is frozen, so the queued animation is not
        // overridden.
        if (PendingAnimations.Count != 0)
        {
            return;
        }

        this.m_CurClipLength -= Time.deltaTime;
        // When the clip has run out, a dancing sprite repeats the dance and otherwise the next
        // idle is chosen; PlayAnimation then resets the timer.
        if (this.m_CurClipLength <= 0)
        {
            if (m_Dancing)
            {
                this.PlayDance();
            }
            else
            {
                this.PlayIdle();
            }
        }
    }

    void LateUpdate()
    {
        if (m_HostBip01 != null)
        {
            if (m_Dancing)
            {
            }
        }
    }

    /// <summary>
    /// Follows the host's Bip01 bone in x (shifted by m_offX) and in z, keeping the sprite's own
    /// height; needs Init to have set m_HostBip01.
    /// </summary>
    public void RefreshPosition()
    {
        transform.position = new Vector3(m_HostBip01.position.x + m_offX, transform.position.y, m_HostBip01.position.z);
    }

    /// <summary>
    /// The flag makes Update keep replaying the dance until HostEndDance clears it; the position is
    /// snapped to the host once at the start.
    /// </summary>
    public void HostBeginDance()
    {
        m_Dancing = true;
        PlayDance();
        transform.position = new Vector3(m_HostBip01.position.x + m_offX, transform.position.y, m_HostBip01.position.z);
    }

    public void HostEndDance()
    {
        m_Dancing = false;
        PlayIdle();
    }

    public void HostDacne(int id)
    {
    }
}
