/*
 * Value structs group pay item display data, a platform id with its logo, and a role id with its
 * RoleType; a copy of one still points to the same GameObject and Texture2D objects.
 */
using System;
using UnityEngine;

public struct PayItemInfo
{
    public string desc1;
    public RALSAVO.ActivityState desc2;
    public string iconPath;
    public string price;
    public string name1;
    public string name2;
    public GameObject left;
    public GameObject right;
}

[Serializable]
public struct PlatformLogoData
{
    public int platformId;
    public Texture2D logo;
}

public struct RoleKey
{
    public long roleId;
    public RoleType type;
}
