/*
 * Exposes GamePlayManager to Lua scripts through SLua. Each static wrapper reads the manager from
 * Lua stack slot 1 with checkSelf, converts any further arguments from slot 2 onward, calls the
 * matching C# member and pushes any result back. Each wrapper returns the number of values it
 * pushed: 1 for getters and value-returning calls, 0 otherwise. A thrown exception becomes a Lua
 * error carrying the exception text. reg must run on a Lua state before scripts can use the type;
 * it fills the GamePlayManager type table with methods and property accessors, then builds the
 * metatable with the constructor. The wrappers keep no state of their own, so all state lives on
 * the GamePlayManager instance passed in.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// SLua calls these wrappers with a raw Lua state pointer, which is why every method takes IntPtr l
/// and works only through the Lua stack.
/// </summary>
public class Lua_GamePlayManager : LuaObject
{
    /// <summary>
    /// Backs the Lua-side constructor handed to createTypeMetatable in reg; it creates a fresh
    /// GamePlayManager with new and pushes it as the single result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l)
    {
        // The try/catch, repeated in every wrapper, keeps a C# exception from escaping into the
        // native Lua caller and reports it through luaL_error instead.
        try
        {
            GamePlayManager o;
            o = new GamePlayManager();
            LuaObject.pushValue(l, o);
            return 1;
        }
        catch (Exception e)
        {
            // ToString gives the exception type, message and stack trace, so the Lua error text
            // carries all three.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int isLoadError(IntPtr l)
    {
        try
        {
            // Slot 1 holds the receiver when Lua calls obj:isLoadError(); if it holds an object of
            // another type, the cast throws and the catch reports it as a Lua error.
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            var ret = self.isLoadError();
            pushValue(l, ret);
            // Returning 1 tells Lua that exactly one value, the one just pushed, is the call's
            // result.
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int addLoadError(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            System.String a1;
            // Slot 2 is the first real parameter because slot 1 is self; checkType converts the
            // Lua value into a C# string before addLoadError receives it.
            checkType(l, 2, out a1);
            self.addLoadError(a1);
            // Nothing was pushed, so the Lua call yields no results.
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetLoadErrors(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            var ret = self.GetLoadErrors();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int clearLoadError(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            self.clearLoadError();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int ShowTimeHandler(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            System.Boolean a1;
            checkType(l, 2, out a1);
            self.ShowTimeHandler(a1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int FeverTimeHandler(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            System.Boolean a1;
            checkType(l, 2, out a1);
            self.FeverTimeHandler(a1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int CloseLoading(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            self.CloseLoading();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int LoadGame(IntPtr l)
    {
        try
        {
            // argc counts every value on the stack, self included, so a call with one parameter
            // has argc 2.
            int argc = LuaDLL.lua_gettop(l);
            // Overloads are chosen by the type of the value in slot 2. WeddingCgGameInfo is tested
            // first, so a value matching both types goes to the WeddingCgGameInfo overload.
            if (matchType(l, argc, 2, typeof(WeddingCgGameInfo)))
            {
                GamePlayManager self = (GamePlayManager)checkSelf(l);
                WeddingCgGameInfo a1;
                checkType(l, 2, out a1);
                var ret = self.LoadGame(a1);
                pushValue(l, ret);
                return 1;
            }
            else if (matchType(l, argc, 2, typeof(GameInfo)))
            {
                GamePlayManager self = (GamePlayManager)checkSelf(l);
                GameInfo a1;
                checkType(l, 2, out a1);
                var ret = self.LoadGame(a1);
                pushValue(l, ret);
                return 1;
            }
            // Reached when argument 2 matches neither type, for example a plain number.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int ShowGame(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            self.ShowGame();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int StartPlayGame(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            System.Int64 a1;
            // The argument is read as a 64-bit integer, so the Lua number is converted to Int64
            // here.
            checkType(l, 2, out a1);
            self.StartPlayGame(a1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Pause(IntPtr l)
    {
        try
        {
            // Only slot 1 is read, so any extra arguments passed from Lua are ignored rather than
            // rejected.
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            self.Pause();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int UnPause(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            self.UnPause();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int StopGame(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            // Dispatch uses the argument count alone. 2 means self plus a bool and calls
            // StopGame(bool); 1 means self only and calls StopGame(). Any other count, such as
            // three values, falls through to the error below.
            if (argc == 2)
            {
                GamePlayManager self = (GamePlayManager)checkSelf(l);
                System.Boolean a1;
                checkType(l, 2, out a1);
                self.StopGame(a1);
                return 0;
            }
            else if (argc == 1)
            {
                GamePlayManager self = (GamePlayManager)checkSelf(l);
                self.StopGame();
                return 0;
            }
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int ExitGame(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            self.ExitGame();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int CommitRoundResult(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            RoundResult a1;
            // The RoundResult is taken from slot 2 and passed to CommitRoundResult unchanged.
            checkType(l, 2, out a1);
            self.CommitRoundResult(a1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GASCommitOperationNoti(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            // The argument type lives in the RALSAVO namespace, while the Lua-facing name is the same
            // as the method.
            RALSAVO.GASCommitOperationNoti a1;
            checkType(l, 2, out a1);
            self.GASCommitOperationNoti(a1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_CurrentType(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            // The enum is pushed as its underlying integer, so a PlayType whose value is 2 reaches
            // Lua as the number 2.
            pushEnum(l, (int)self.CurrentType);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_CurrentType(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            PlayType v;
            // checkEnum turns the value in slot 2 back into a PlayType, the reverse of the integer
            // push in get_CurrentType.
            checkEnum(l, 2, out v);
            self.CurrentType = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_currentSong(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            pushValue(l, self.currentSong);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_currentSong(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            SongInfo v;
            checkType(l, 2, out v);
            self.currentSong = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_modeControl(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            pushValue(l, self.modeControl);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_modeControl(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            BaseModeControl v;
            checkType(l, 2, out v);
            // The reference is assigned directly; the previous mode control is neither touched nor
            // disposed here.
            self.modeControl = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_gamePlayContrl(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            pushValue(l, self.gamePlayContrl);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_gamePlayContrl(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            IGamePlay v;
            checkType(l, 2, out v);
            self.gamePlayContrl = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_playTypeDic(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            pushValue(l, self.playTypeDic);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_playTypeDic(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            Dictionary<PlayType,IGamePlay> v;
            checkType(l, 2, out v);
            // The whole dictionary reference is replaced rather than merged, so entries held only
            // in the old dictionary are no longer reachable through playTypeDic.
            self.playTypeDic = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_PlayModeDic(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            pushValue(l, self.PlayModeDic);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_PlayModeDic(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            // Keys are GamePlayMode values and values are System.Type objects, so Lua must supply
            // a dictionary of exactly this generic type.
            Dictionary<GamePlayMode,Type> v;
            checkType(l, 2, out v);
            self.PlayModeDic = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// mGameInfo and baseGameInfo have getters only; reg registers both with a null setter, so Lua
    /// cannot assign them.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_mGameInfo(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            pushValue(l, self.mGameInfo);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_baseGameInfo(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            pushValue(l, self.baseGameInfo);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_DanceCount(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            pushValue(l, self.DanceCount);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_DanceCount(IntPtr l)
    {
        try
        {
            GamePlayManager self = (GamePlayManager)checkSelf(l);
            System.Int32 v;
            // The value is read as a 32-bit int before it is assigned to DanceCount.
            checkType(l, 2, out v);
            self.DanceCount = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Must run on a Lua state before scripts use GamePlayManager. The members below go into the
    /// type table opened by getTypeTable, and createTypeMetatable completes the registration.
    /// </summary>
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "GamePlayManager");
        // Methods are registered by delegate, and SLua takes the Lua name from the delegate's
        // method name, so each wrapper's name is the name scripts call.
        addMember(l, isLoadError);
        addMember(l, addLoadError);
        addMember(l, GetLoadErrors);
        addMember(l, clearLoadError);
        addMember(l, ShowTimeHandler);
        addMember(l, FeverTimeHandler);
        addMember(l, CloseLoading);
        addMember(l, LoadGame);
        addMember(l, ShowGame);
        addMember(l, StartPlayGame);
        addMember(l, Pause);
        addMember(l, UnPause);
        addMember(l, StopGame);
        addMember(l, ExitGame);
        addMember(l, CommitRoundResult);
        addMember(l, GASCommitOperationNoti);
        // Properties are registered with a name, a getter, a setter and a final true that marks
        // them as instance members.
        addMember(l, "CurrentType", get_CurrentType, set_CurrentType, true);
        addMember(l, "currentSong", get_currentSong, set_currentSong, true);
        addMember(l, "modeControl", get_modeControl, set_modeControl, true);
        addMember(l, "gamePlayContrl", get_gamePlayContrl, set_gamePlayContrl, true);
        addMember(l, "playTypeDic", get_playTypeDic, set_playTypeDic, true);
        addMember(l, "PlayModeDic", get_PlayModeDic, set_PlayModeDic, true);
        addMember(l, "mGameInfo", get_mGameInfo, null, true);
        addMember(l, "baseGameInfo", get_baseGameInfo, null, true);
        addMember(l, "DanceCount", get_DanceCount, set_DanceCount, true);
        // Completes registration: constructor becomes the Lua-side constructor, and
        // NetSingletonMonoBehaviour<GamePlayManager> is named as the base type for members not
        // registered here.
        createTypeMetatable(l, constructor, typeof(GamePlayManager), typeof(NetSingletonMonoBehaviour<GamePlayManager>));
    }
}
