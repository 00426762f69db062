/*
 * Gives Lua scripts static access to the game's manager singletons. Each property looks up the
 * current instance on every read, so nothing is cached and a manager created later is still found.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class LuaIO
{
    public static UIManager ui
    {
        get
        {
            return SingletonBehaviour<UIManager>.instance;
        }
    }

    public static GameManager game
    {
        get
        {
            return SingletonBehaviour<GameManager>.instance;
        }
    }

    public static NetworkManager net
    {
        get
        {
            return SingletonBehaviour<NetworkManager>.instance;
        }
    }

    public static GamePlayManager gamePlay
    {
        get
        {
            return SingletonMonoBehaviour<GamePlayManager>.instance;
        }
    }

    public static FriendManager friend
    {
        get
        {
            return SingletonMonoBehaviour<FriendManager>.instance;
        }
    }
}
