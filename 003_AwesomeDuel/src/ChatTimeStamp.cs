/*
 * Holds two long role ids and an int time value.
 */
using UnityEngine;

public struct ChatTimeStamp
{
    public long RoleId;

    public long DestRoleId;

    public int time;
}
