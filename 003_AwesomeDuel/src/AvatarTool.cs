using UnityEngine;

/// <summary>
/// Names the avatar's assets and parts: the body, face and shadow prefabs under
/// PathSetting.AvatarPath, an item's model file, the child of a suit prefab that holds each
/// cloth part, the decoration child of a beauty item, and the biped bone a beauty item hangs on.
/// </summary>
public static class AvatarTool
{
    public const string DefaultMale = "male";
    public const string DefaultFemale = "female";
    public const string DefaultMaleFace = "male_face";
    public const string DefaultMaleFaceLow = "male_face_low";
    public const string DefaultFemaleFace = "female_face";
    public const string DefaultFemaleFaceLow = "female_face_low";
    public const string BlobShadowName = "blob_shadow";
    public const string FakeBlobShadowName = "fake_blob_shadow";
    public const string CrossShadowName = "cross_shadow";
    public const string SimpleShadowName = "simple_shadow";

    /// <summary>The child of that name at any depth under parent (null when there is none).</summary>
    public static Transform FindChildByName(Transform parent, string name)
    {
        if (parent == null)
        {
            return null;
        }
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            if (child.name == name)
            {
                return child;
            }
            Transform found = FindChildByName(child, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    /// <summary>Skeleton bones are the biped's "Bip01..." transforms.</summary>
    public static bool IsBone(string name)
    {
        return name != null && name.StartsWith("Bip01");
    }

    public static string GetItemFileName(ItemData item)
    {
        return PathSetting.AvatarPath + item.ModelName;
    }

    /// <summary>The beauty subtype of an addon slot.</summary>
    public static uint GetItemBeauty(AvatarAddonType type)
    {
        switch (type)
        {
            case AvatarAddonType.Addon_Glass: return ItemBeautyPolicy.EnmItemBeauty_Glass;
            case AvatarAddonType.Addon_Mouth: return ItemBeautyPolicy.EnmItemBeauty_Mouth;
            case AvatarAddonType.Addon_Ear: return ItemBeautyPolicy.EnmItemBeauty_Ear;
            case AvatarAddonType.Addon_FaceMask: return ItemBeautyPolicy.EnmItemBeauty_FaceMask;
            case AvatarAddonType.Addon_Face: return ItemBeautyPolicy.EnmItemBeauty_Face;
            case AvatarAddonType.Addon_Top: return ItemBeautyPolicy.EnmItemBeauty_Top;
            case AvatarAddonType.Addon_Body: return ItemBeautyPolicy.EnmItemBeauty_Body;
            case AvatarAddonType.Addon_Back: return ItemBeautyPolicy.EnmItemBeauty_Back;
            case AvatarAddonType.Addon_LShoulder: return ItemBeautyPolicy.EnmItemBeauty_LShoulder;
            case AvatarAddonType.Addon_RShoulder: return ItemBeautyPolicy.EnmItemBeauty_RShoulder;
            case AvatarAddonType.Addon_LHand: return ItemBeautyPolicy.EnmItemBeauty_LHand;
            case AvatarAddonType.Addon_RHand: return ItemBeautyPolicy.EnmItemBeauty_RHand;
            case AvatarAddonType.Addon_Ring: return ItemBeautyPolicy.EnmItemBeauty_Ring;
            case AvatarAddonType.Addon_Tail: return ItemBeautyPolicy.EnmItemBeauty_Tail;
            case AvatarAddonType.Addon_Ground: return ItemBeautyPolicy.EnmItemBeauty_Ground;
            default: return ItemBeautyPolicy.EnmItemBeauty_Wing;
        }
    }

    /// <summary>The biped bone a beauty item of that subtype hangs on.</summary>
    public static string GetBoneName(uint beauty)
    {
        if (beauty == ItemBeautyPolicy.EnmItemBeauty_Top || beauty == ItemBeautyPolicy.EnmItemBeauty_Glass
            || beauty == ItemBeautyPolicy.EnmItemBeauty_Mouth || beauty == ItemBeautyPolicy.EnmItemBeauty_Ear
            || beauty == ItemBeautyPolicy.EnmItemBeauty_Face || beauty == ItemBeautyPolicy.EnmItemBeauty_FaceMask
            || beauty == ItemBeautyPolicy.EnmItemBeauty_Ring)
            return "Bip01 Head";
        if (beauty == ItemBeautyPolicy.EnmItemBeauty_LHand) return "Bip01 L Hand";
        if (beauty == ItemBeautyPolicy.EnmItemBeauty_RHand) return "Bip01 R Hand";
        if (beauty == ItemBeautyPolicy.EnmItemBeauty_LShoulder) return "Bip01 L Clavicle";
        if (beauty == ItemBeautyPolicy.EnmItemBeauty_RShoulder) return "Bip01 R Clavicle";
        if (beauty == ItemBeautyPolicy.EnmItemBeauty_Tail) return "Bip01 Pelvis";
        if (beauty == ItemBeautyPolicy.EnmItemBeauty_Ground) return "Bip01";
        return "Bip01 Spine2";
    }

    /// <summary>The child of a beauty item's prefab that holds its decoration.</summary>
    public static string DecorationsTypeToName(uint beauty)
    {
        return "decoration_" + (beauty >> 8);
    }

    /// <summary>The child of a suit prefab that holds one cloth part.</summary>
    public static string ClothTypeToName(uint part)
    {
        if (part == ClothPartPolicy.HAIR) return "hair";
        if (part == ClothPartPolicy.JACKET) return "jacket";
        if (part == ClothPartPolicy.PANT) return "pant";
        if (part == ClothPartPolicy.SHOES) return "shoes";
        if (part == ClothPartPolicy.GLOVE) return "glove";
        return "suit";
    }

    /// <summary>
    /// The item a bare avatar wears on a part: the lowest item id of the table that is that part
    /// and fits the gender (0 when the table holds none).
    /// </summary>
    public static uint GetDefaultAvatar(uint part, uint gender)
    {
        uint best = 0;
        foreach (ItemData item in Singleton<ItemReader>.instance.datas.Values)
        {
            if (item.GetItemClothPart() == part && (item.Gender == gender || item.Gender == GenderPolicy.COMMON)
                && (best == 0 || item.Id < best))
            {
                best = item.Id;
            }
        }
        return best;
    }
}
