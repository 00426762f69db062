/*
 * Gives Lua the music playback time from AudioManager plus a fixed offset, zero here.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class MusicTime
{
    private static float musicOffset = 0;
    public static float time
    {
        get
        {
            return AudioManager.instance.MusicTime + musicOffset;
        }
    }
}
