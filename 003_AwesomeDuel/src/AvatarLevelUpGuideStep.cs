/*
 * Fifteen guide steps, from StepNull at 0 through Finished at 14.
 */
using UnityEngine;

public enum AvatarLevelUpGuideStep
{
    StepNull,
    PreCheck,
    DialogBegin,
    Menu,
    Bag,
    DialogMiddle,
    Avatar,
    Detail,
    Refine,
    LevelUp_OneKey,
    LevelUp_Close,
    ItemTips_Close,
    Save,
    DialogEnd,
    Finished
}
