/*
 * Extends Actor with the player's cosmetic effects and VIP-tiered special idle animations. Hand
 * effects are cloned onto both finger bones. Ground, bonus and show-time effects are cloned under
 * EntityRoot and moved each LateUpdate to the ground bone's position at a fixed height. Foot
 * trample effects are TrampleEffectController components on EntityRoot that stay disabled until
 * ShowShowTimeEffect turns them on, and the ground and bonus show methods turn them off again.
 * OnDestroy clears the effect objects through the same setters with null, and
 * PlaySpecialIdleAnimation picks a random body animation for the current tier, with a face
 * animation at the same index.
 */
using UnityEngine;
using System;

public class Player : Actor
{
    public enum SpeicalIdle_Type
    {
        Normal = 0,
        Vip_L = 1,
        Vip_M = 2,
        Vip_H = 3,
        Count,
    }
    /// <summary>
    /// Selects which idle tables PlaySpecialIdleAnimation uses; set through SetSpecialIdleType.
    /// </summary>
    public SpeicalIdle_Type mSpecialIdleType = SpeicalIdle_Type.Normal;
    private GameObject handEffectL;
    private GameObject handEffectR;
    private GameObject groundEffect;
    private GameObject bonusEffect;
    private GameObject showTimeEffect;
    /// <summary>
    /// Ground bone looked up once in Start; LateUpdate positions the effects only while it is
    /// non-null.
    /// </summary>
    private Transform effectBone;

    #region FootEffect
    private TrampleEffectController TrampleEffectL = null;
    private TrampleEffectController TrampleEffectR = null;
    #endregion
    /// <summary>
    /// Each tier's body list and face list have the same length (2, 3, 4 and 5 entries), which
    /// PlaySpecialIdleAnimation relies on to pair them by index.
    /// </summary>
    private static int[] normalSpecialIdleAnims =
	{
		1,
		2,
	};

    private static int[] vipLSpecialIdleAnims =
	{
		1,
		2,
		6,
	};

    private static int[] vipMSpecialIdleAnims =
	{
		1,
		2,
		6,
		7,
	};

    private static int[] vipHSpecialIdleAnims =
	{
		1,
		2,
		6,
		7,
		8,
	};

    private static int[] normalSpecialIdleFaceAnims =
	{
        120,
        121,
	};

    private static int[] vipLSpecialIdleFaceAnims =
	{
        120,
        121,
        122,
	};

    private static int[] vipMSpecialIdleFaceAnims =
	{
        120,
        121,
        122,
        123,
	};

    private static int[] vipHSpecialIdleFaceAnims =
	{
        120,
        121,
        122,
        123,
        124,
	};

    public bool EnableMove()
    {
        return true;
    }

    void Start()
    {
        if (effectBone == null)
        {
            // Looked up only when not already set, so an earlier assignment is kept.
            effectBone = GetBone( AvatarTool.GetBoneName(ItemBeautyPolicy.EnmItemBeauty_Ground));
        }
    }

    protected override void LateUpdate()
    {
        base.LateUpdate();

        if (effectBone != null)
        {
            // The effects follow the bone horizontally but are pinned to y 0.05, so they sit just
            // above the floor whatever the bone's height.
            Vector3 pos = effectBone.position;
            pos.y = 0.05f;
            if (groundEffect != null)
            {
                groundEffect.transform.SetXYZ(pos);
            }
            if (bonusEffect != null)
            {
                bonusEffect.transform.SetXYZ(pos);
            }

            if (showTimeEffect != null)
            {
                showTimeEffect.transform.SetXYZ(pos);
            }
        }
    }

    /// <summary>
    /// Passing null to each setter destroys the matching effect object before the base teardown.
    /// </summary>
    public override void OnDestroy()
    {
        SetHandEffect(null);
        SetGroundEffect(null);
        SetBonusEffect(null);
        SetShowTimeEffect(null);
        base.OnDestroy();
    }

    /// <summary>
    /// Null destroys both hand copies. A template is cloned twice, one copy per hand, and each copy
    /// is attached to a finger bone with identity local position and rotation and unit scale.
    /// </summary>
    public void SetHandEffect(GameObject effect)
    {
        if (effect == null)
        {
            if (handEffectL != null)
            {
                UnityEngine.Object.Destroy(handEffectL);
                handEffectL = null;
            }
            if (handEffectR != null)
            {
                UnityEngine.Object.Destroy(handEffectR);
                handEffectR = null;
            }
        }
        else
        {
            handEffectL = (GameObject)UnityEngine.Object.Instantiate(effect);
            AttachToEntity("Bip01 L Finger2", handEffectL);
            handEffectL.transform.localPosition = Vector3.zero;
            handEffectL.transform.localRotation = Quaternion.identity;
            handEffectL.transform.localScale = Vector3.one;

            handEffectR = (GameObject)UnityEngine.Object.Instantiate(effect);
            AttachToEntity("Bip01 R Finger2", handEffectR);
            handEffectR.transform.localPosition = Vector3.zero;
            handEffectR.transform.localRotation = Quaternion.identity;
            handEffectR.transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Null only disables the foot controllers and keeps them. A template adds one controller per
    /// foot the first time; every call then copies the current shoe height and template and leaves
    /// the controller disabled, since ShowShowTimeEffect is what enables them.
    /// </summary>
    public void SetTrampleEffect(GameObject TrampleEffectTemp)
    {
        if (TrampleEffectTemp == null)
        {
            if (TrampleEffectL != null)
            {
                TrampleEffectL.enabled = false;
            }
            if (TrampleEffectR != null)
            {
                TrampleEffectR.enabled = false;
            }
        }
        else
        {
            if (TrampleEffectL == null)
            {
                TrampleEffectL = EntityRoot.AddComponent<TrampleEffectController>();
                TrampleEffectL.foot = GetBone("Bip01 L Foot");
            }
            TrampleEffectL.fShoeHeight = fShoeHeight;
            TrampleEffectL.controllerTemplate = TrampleEffectTemp;
            TrampleEffectL.enabled = false;

            if (TrampleEffectR == null)
            {
                TrampleEffectR = EntityRoot.AddComponent<TrampleEffectController>();
                TrampleEffectR.foot = GetBone("Bip01 R Foot");
            }
            TrampleEffectR.fShoeHeight = fShoeHeight;
            TrampleEffectR.controllerTemplate = TrampleEffectTemp;
            TrampleEffectR.enabled = false;
        }
    }

    /// <summary>
    /// Null destroys the current ground effect; a template is cloned and attached under EntityRoot,
    /// where LateUpdate keeps moving it to the ground bone. SetBonusEffect and SetShowTimeEffect
    /// follow the same pattern.
    /// </summary>
    public void SetGroundEffect(GameObject effect)
    {
        if (effect == null)
        {
            if (groundEffect != null)
            {
                UnityEngine.Object.Destroy(groundEffect);
                groundEffect = null;
            }
        }
        else
        {
            groundEffect = (GameObject)UnityEngine.Object.Instantiate(effect);

            Utility.Attach(EntityRoot, groundEffect);

        }
    }

    public void SetBonusEffect(GameObject effect)
    {
        if (effect == null)
        {
            if (bonusEffect != null)
            {
                UnityEngine.Object.Destroy(bonusEffect);
                bonusEffect = null;
            }
        }
        else
        {
            bonusEffect = (GameObject)UnityEngine.Object.Instantiate(effect);
            Utility.Attach(EntityRoot, bonusEffect);
        }
    }

    public void SetShowTimeEffect(GameObject effect)
    {
        if (effect == null)
        {
            if (showTimeEffect != null)
            {
                UnityEngine.Object.Destroy(showTimeEffect);
                showTimeEffect = null;
            }
        }
        else
        {
            showTimeEffect = (GameObject)UnityEngine.Object.Instantiate(effect);
            Utility.Attach(EntityRoot, showTimeEffect);
        }
    }

    /// <summary>
    /// Shows or hides both hand copies together.
    /// </summary>
    public void ShowHandEffect(bool bVisible = true)
    {
        Utility.Show(handEffectL, bVisible);
        Utility.Show(handEffectR, bVisible);
    }

    /// <summary>
    /// Whatever bVisible is, the foot trample controllers are switched off before the ground effect
    /// is shown or hidden.
    /// </summary>
    public void ShowGroundEffect(bool bVisible = true)
    {
        if (TrampleEffectL != null)
        {
            TrampleEffectL.enabled = false;
        }
        if (TrampleEffectR != null)
        {
            TrampleEffectR.enabled = false;
        }
        // 关闭脚下鞋特效,只是暂时关闭
        Utility.Show(groundEffect, bVisible);
    }

    /// <summary>
    /// Also switches the foot trample controllers off, whatever bVisible is.
    /// </summary>
    public void ShowBonusEffect(bool bVisible = true)
    {
        Utility.Show(bonusEffect, bVisible);
        if (TrampleEffectL != null)
        {
            TrampleEffectL.enabled = false;
        }
        if (TrampleEffectR != null)
        {
            TrampleEffectR.enabled = false;
        }
    }

    /// <summary>
    /// The flag is inverted for the ground effect: ShowShowTimeEffect(true) enables the foot
    /// trample controllers and hides the ground effect, while ShowShowTimeEffect(false) shows the
    /// ground effect again with the trample controllers still enabled. The showTimeEffect object
    /// itself is not shown or hidden here.
    /// </summary>
    public void ShowShowTimeEffect(bool bVisible = true)
    {
        if (TrampleEffectL != null)
        {
            TrampleEffectL.enabled = true;
        }
        if (TrampleEffectR != null)
        {
            TrampleEffectR.enabled = true;
        }

        Utility.Show(groundEffect, !bVisible);
    }

    /// <summary>Puts the player back at its parent's origin, facing forward (GameManager does it on a new stage).</summary>
    public void ResetTransform()
    {
        transform.localPosition = Vector3.zero;
        transform.localRotation = Quaternion.identity;
    }

    #region SpecialIdle
    public void SetSpecialIdleType(SpeicalIdle_Type type)
    {
        mSpecialIdleType = type;
    }
    /// <summary>
    /// Count, or any value outside the three VIP tiers, falls back to the normal table;
    /// GetSpecialIdleFaceAnimation follows the same mapping for the face tables.
    /// </summary>
    public static int[] GetSpecialIdleAnimation(SpeicalIdle_Type type)
    {
        if (type == SpeicalIdle_Type.Vip_L)
        {
            return vipLSpecialIdleAnims;
        }
        else if (type == SpeicalIdle_Type.Vip_M)
        {
            return vipMSpecialIdleAnims;
        }
        else if (type == SpeicalIdle_Type.Vip_H)
        {
            return vipHSpecialIdleAnims;
        }
        else
        {
            return normalSpecialIdleAnims;
        }
    }
    public static int[] GetSpecialIdleFaceAnimation(SpeicalIdle_Type type)
    {
        if (type == SpeicalIdle_Type.Vip_L)
        {
            return vipLSpecialIdleFaceAnims;
        }
        else if (type == SpeicalIdle_Type.Vip_M)
        {
            return vipMSpecialIdleFaceAnims;
        }
        else if (type == SpeicalIdle_Type.Vip_H)
        {
            return vipHSpecialIdleFaceAnims;
        }
        else
        {
            return normalSpecialIdleFaceAnims;
        }
    }
    /// <summary>
    /// Returns the clip length so the caller can time the next idle, or 0 when nothing is played.
    /// </summary>
    public override float PlaySpecialIdleAnimation(PlayMode playMode = PlayMode.StopAll)
    {
        int[] animationList = GetSpecialIdleAnimation(mSpecialIdleType);
        int[] animationFaceList = GetSpecialIdleFaceAnimation(mSpecialIdleType);
        if (animationList == null)
        {
            return 0f;
        }
        int length = animationList.Length;
        if (length < 1)
        {
            return 0f;
        }

        // Random.Range excludes the upper bound, so the index is already in range and the check
        // below only falls back to 0. Example: tier Vip_M with index 3 plays body entry 7 and face
        // entry 123.
        int index = UnityEngine.Random.Range(0, length);
        if (index < 0 || index >= length)
        {
            index = 0;
        }
        int idleAnimation = animationList[index];
        // A -1 entry is skipped: nothing plays and 0 is returned.
        if (idleAnimation != -1)
        {
            PlayAnimation(idleAnimation, 0);
            // The face animation is played only when both lists have the same length, so the
            // shared index is valid for both.
            if (animationFaceList != null && length == animationFaceList.Length)
            {
                int faceAnimation = animationFaceList[index];
                PlayFaceAnimation(faceAnimation, 1, true);
            }
            // Set before the clip lookup, so it is true even when no clip is found and 0 is
            // returned.
            SpecialIdleIsPlaying = true;
            AnimationClip clip = GetActorAnimationClipBy(idleAnimation);
            if (clip != null)
            {
                return clip.length;
            }
        }
        return 0f;
    }
    #endregion
}
