/*
 * Relation entry for a bottle message, holding its read flag and bottle id.
 */
using UnityEngine;

public class BottleFriendVO : RelationVO
{
    public bool HasRead = false;
    public ulong BottleId;
    public uint relativeTime;
}
