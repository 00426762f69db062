/*
 * A serializable struct pairs an addon type with its GameObject and shape type, and the enum lists
 * sixteen addon slots numbered 0 to 15.
 */
using System;
using UnityEngine;

[Serializable]
public struct AvatarAddonInfo
{
    public AvatarAddonType type;

    public GameObject obj;

    public AvatarShapeType shapeType;
}

public enum AvatarAddonType
{
    Addon_Glass,
    Addon_Mouth,
    Addon_Ear,
    Addon_FaceMask,
    Addon_Face,
    Addon_Top,
    Addon_Body,
    Addon_Back,
    Addon_LShoulder,
    Addon_RShoulder,
    Addon_LHand,
    Addon_RHand,
    Addon_Ring,
    Addon_Tail,
    Addon_Ground,
    Addon_Wing
}
