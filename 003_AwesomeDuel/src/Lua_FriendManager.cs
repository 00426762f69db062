/*
 * Exposes FriendManager to Lua scripts through SLua. Each static int method is a Lua-callable
 * function: it reads its arguments off the Lua stack at l, forwards them to the matching
 * FriendManager member, pushes any result, and returns how many values it pushed. Instance
 * functions get their target object from stack index 1 through checkSelf, so their own arguments
 * start at index 2. The functions ending in _s, and the getters of the static properties, take no
 * self. Every function catches any exception and raises it as a Lua error. reg must run on a Lua
 * state before any of these functions can be reached from Lua there.
 */
using LuaInterface;
using SLua;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Has only static members and keeps no state of its own. Data lives either in the FriendManager
/// object found at stack index 1 or in FriendManager's static fields. The base LuaObject supplies
/// the stack helpers checkSelf, checkType, checkEnum and pushValue that every function here relies
/// on.
/// </summary>
public class Lua_FriendManager : LuaObject
{
    /// <summary>
    /// MonoPInvokeCallback marks a static method that native Lua code calls through a function
    /// pointer. Ahead-of-time Unity builds need this mark to create an entry point for such a call,
    /// which is why every Lua-callable function in this class carries it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        // A FriendManager constructor that throws, or a failing push, lands in the catch and
        // becomes a Lua error rather than an unhandled C# exception.
        try
        {
            // This is the function reg passes to createTypeMetatable as the Lua-side constructor.
            // It uses the parameterless constructor, so any arguments the Lua caller supplies are
            // never read.
            FriendManager o = new FriendManager();
            LuaObject.pushValue(l, o);
            // One value, the new object, was pushed, so the Lua caller receives exactly one
            // result.
            return 1;
        }
        catch (Exception e)
        {
            // e.ToString() carries the exception type, message and stack trace, so the Lua error
            // text shows where the C# side failed. The 0 that follows reports that no results were
            // pushed.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetQuickBarrageMessage(IntPtr l)
    {
        // result is set on both the success and the failure path, so the single return below
        // always reports how many values were pushed.
        int result;
        try
        {
            // checkSelf reads stack index 1, which is the object a Lua colon call such as
            // fm:GetQuickBarrageMessage(3) passes implicitly. If that value is some other type,
            // the cast throws InvalidCastException, and the catch reports it.
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            int messageID;
            // Index 2 is the first explicit Lua argument because index 1 holds self. In the call
            // fm:GetQuickBarrageMessage(3), messageID becomes 3.
            LuaObject.checkType(l, 2, out messageID);
            string quickBarrageMessage = friendManager.GetQuickBarrageMessage(messageID);
            LuaObject.pushValue(l, quickBarrageMessage);
            // One string was pushed, so the call returns one value to Lua.
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetNPC(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            SystemNPC.NPCType NPC_Type;
            // checkEnum converts the value at index 2 into SystemNPC.NPCType, so the Lua caller
            // passes the enum's numeric value.
            LuaObject.checkEnum<SystemNPC.NPCType>(l, 2, out NPC_Type);
            SystemNPC o = friendManager.GetNPC(NPC_Type);
            // The cast to object selects the general pushValue overload, so the SystemNPC reaches
            // Lua as an object rather than through a typed overload.
            LuaObject.pushValue(l, (object)o);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int LoadLover(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            // LoadLover only creates the enumerator and does not run it. Pushing it hands it to
            // Lua, whatever then drives it decides when the load actually happens.
            IEnumerator o = friendManager.LoadLover();
            LuaObject.pushValue(l, (object)o);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Loads another player's partner info. Argument 3 is a Lua function wrapped as
    /// Action&lt;RALSAVO.RLSGetLoverInfoResp&gt;, and the returned enumerator must still be driven by
    /// the caller.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getOtherLoadLover(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long _npcid;
            // The id is read as a 64-bit long, so role ids beyond the int range pass through
            // unchanged.
            LuaObject.checkType(l, 2, out _npcid);
            Action<RALSAVO.RLSGetLoverInfoResp> action;
            // checkDelegate turns the Lua function at index 3 into an Action, which is handed on
            // to getOtherLoadLover together with the id.
            LuaDelegation.checkDelegate(l, 3, out action);
            IEnumerator o = friendManager.getOtherLoadLover(_npcid, action);
            LuaObject.pushValue(l, (object)o);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int UpdateLoverDeclaration(IntPtr l)
    {
        int result;
        try
        {
            // The declaration text at index 2 is passed on as is. No length or content checks
            // happen at this level.
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            string declaration;
            LuaObject.checkType(l, 2, out declaration);
            friendManager.UpdateLoverDeclaration(declaration);
            // This call pushes nothing, so it returns 0 and the Lua call yields no values.
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Argument 2 picks which friend list to load via RALSAVO.FriendType. As with LoadLover, the
    /// returned enumerator does nothing until it is driven.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int LoadFriends(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            RALSAVO.FriendType ft;
            // As with the other enum arguments, the number at index 2 must match a
            // RALSAVO.FriendType member for checkEnum to accept it.
            LuaObject.checkEnum<RALSAVO.FriendType>(l, 2, out ft);
            IEnumerator o = friendManager.LoadFriends(ft);
            LuaObject.pushValue(l, (object)o);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Clear(IntPtr l)
    {
        int result;
        try
        {
            // Clear reads nothing past index 1, so any extra Lua arguments are ignored.
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            friendManager.Clear();
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int LoadWeddingVideo(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            int loveId;
            // loveId is read as a 32-bit int, while most other ids in this class are longs.
            LuaObject.checkType(l, 2, out loveId);
            friendManager.LoadWeddingVideo(loveId);
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetFriendNickName(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long friendid;
            // Argument order matters: the friend id is at index 2 and the nickname at index 3. In
            // fm:SetFriendNickName(1001, "Ann"), friendid is 1001 and name is "Ann".
            LuaObject.checkType(l, 2, out friendid);
            string name;
            LuaObject.checkType(l, 3, out name);
            friendManager.SetFriendNickName(friendid, name);
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetFriendNickName(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long friendid;
            LuaObject.checkType(l, 2, out friendid);
            // The nickname string is pushed as the single return value.
            string o = friendManager.GetFriendNickName(friendid);
            LuaObject.pushValue(l, o);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetPlaymateVO(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long friendID;
            // friendID is read at index 2 as a long. Index 3 below must then hold the RefData
            // container.
            LuaObject.checkType(l, 2, out friendID);
            RefData<PlaymateVO> callBack;
            // Index 3 is read as a RefData<PlaymateVO> object, not as a Lua function, unlike the
            // callback arguments of ShowAskForFriend and SelectFriendAction.
            LuaObject.checkType<RefData<PlaymateVO>>(l, 3, out callBack);
            // The enumerator is returned without running, as with the other loading calls.
            IEnumerator o = friendManager.GetPlaymateVO(friendID, callBack);
            LuaObject.pushValue(l, (object)o);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ShowAskForFriend(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            int friendID;
            // friendID here is an int, whereas the relation lookups further down take long ids.
            LuaObject.checkType(l, 2, out friendID);
            Action<int> action;
            // The Lua function at index 3 is wrapped as Action<int>, and ShowAskForFriend decides
            // when, if ever, to call it.
            LuaDelegation.checkDelegate(l, 3, out action);
            friendManager.ShowAskForFriend(friendID, action);
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int OpenWeddingHall(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            // OpenWeddingHall takes no arguments beyond self.
            friendManager.OpenWeddingHall();
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ShowConfession(IntPtr l)
    {
        int result;
        try
        {
            // lua_gettop counts every value on the stack, self included, and this count alone
            // selects the FriendManager overload. For fm:ShowConfession(roleId), top is 2; for
            // fm:ShowConfession(roleId, cardId), top is 3.
            int num = LuaDLL.lua_gettop(l);
            if (num == 2)
            {
                // Two-value form: self plus the target person id, calling the overload that takes
                // no card id.
                FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
                long person;
                LuaObject.checkType(l, 2, out person);
                friendManager.ShowConfession(person);
                result = 0;
            }
            else if (num == 3)
            {
                // Three-value form: self, the person id at index 2 and the card id at index 3 read
                // as uint.
                FriendManager friendManager2 = (FriendManager)LuaObject.checkSelf(l);
                long person2;
                LuaObject.checkType(l, 2, out person2);
                uint cardId;
                LuaObject.checkType(l, 3, out cardId);
                friendManager2.ShowConfession(person2, cardId);
                result = 0;
            }
            else
            {
                // Any other count, such as a call with no arguments (top 1) or with extra
                // arguments (top 4), matches neither overload and raises this Lua error.
                LuaDLL.luaL_error(l, "No matched override function to call");
                result = 0;
            }
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ShowConfessionConfirm(IntPtr l)
    {
        int result;
        try
        {
            // Exactly four arguments follow self, in the order person, cardId, recipients,
            // content, at stack indexes 2 to 5. Unlike ShowConfession, there is no count check, so
            // a missing argument fails inside checkType.
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long person;
            LuaObject.checkType(l, 2, out person);
            uint cardId;
            LuaObject.checkType(l, 3, out cardId);
            string recipients;
            LuaObject.checkType(l, 4, out recipients);
            string content;
            LuaObject.checkType(l, 5, out content);
            // All four values are forwarded in the same order they were read.
            friendManager.ShowConfessionConfirm(person, cardId, recipients, content);
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int OpenPrivateChat(IntPtr l)
    {
        int result;
        try
        {
            // The person id at index 2 is the only argument.
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long person;
            LuaObject.checkType(l, 2, out person);
            friendManager.OpenPrivateChat(person);
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int UseAddLoverValueItems(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            // No arguments beyond self, and nothing is pushed back.
            friendManager.UseAddLoverValueItems();
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GiveGiftToFriend(IntPtr l)
    {
        int result;
        try
        {
            // The overload is chosen only by the stack count, so the value at index 2 is read
            // differently in each branch. With top 2, it is a long npc_id; with top 3, it is a
            // uint cardDefineId followed by an int code at index 3. For example,
            // fm:GiveGiftToFriend(5001) takes the first branch and fm:GiveGiftToFriend(7, 2) the
            // second.
            int num = LuaDLL.lua_gettop(l);
            if (num == 2)
            {
                FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
                long npc_id;
                // Two-value form: self plus the NPC or friend id as a long.
                LuaObject.checkType(l, 2, out npc_id);
                friendManager.GiveGiftToFriend(npc_id);
                result = 0;
            }
            else if (num == 3)
            {
                FriendManager friendManager2 = (FriendManager)LuaObject.checkSelf(l);
                uint cardDefineId;
                // Three-value form: the card definition id as uint, then code as int.
                LuaObject.checkType(l, 2, out cardDefineId);
                int code;
                LuaObject.checkType(l, 3, out code);
                friendManager2.GiveGiftToFriend(cardDefineId, code);
                result = 0;
            }
            else
            {
                // Any count other than 2 or 3 matches neither overload.
                LuaDLL.luaL_error(l, "No matched override function to call");
                result = 0;
            }
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ConfessionToFriend(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            // No arguments beyond self.
            friendManager.ConfessionToFriend();
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SelectFriendAction(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            string lable;
            // The label string is at index 2 and the success callback at index 3.
            LuaObject.checkType(l, 2, out lable);
            Action<long> onSuccess;
            // The Lua function at index 3 becomes an Action<long>, and SelectFriendAction decides
            // when to call it.
            LuaDelegation.checkDelegate(l, 3, out onSuccess);
            friendManager.SelectFriendAction(lable, onSuccess);
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Argument 3 is converted to RALSAVO.SourceChannel by checkEnum, so its numeric value must match
    /// that enum.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddFriend(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long id;
            // The target role id is read as a long at index 2, before the channel at index 3.
            LuaObject.checkType(l, 2, out id);
            RALSAVO.SourceChannel channel;
            LuaObject.checkEnum<RALSAVO.SourceChannel>(l, 3, out channel);
            friendManager.AddFriend(id, channel);
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RemoveFriend(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long id;
            LuaObject.checkType(l, 2, out id);
            // The single argument is the role id to remove, read as a long.
            friendManager.RemoveFriend(id);
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RemoveBFriend(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long id;
            LuaObject.checkType(l, 2, out id);
            // Same argument shape as RemoveFriend, a single long id, but forwarded to
            // RemoveBFriend.
            friendManager.RemoveBFriend(id);
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int JoinRoleToBlankList(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long id;
            LuaObject.checkType(l, 2, out id);
            // Takes one long role id, which is forwarded to JoinRoleToBlankList.
            friendManager.JoinRoleToBlankList(id);
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RemoveRoleForBlankList(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long roleid;
            LuaObject.checkType(l, 2, out roleid);
            // The counterpart of JoinRoleToBlankList, taking the same single long id.
            friendManager.RemoveRoleForBlankList(roleid);
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetRelationVO(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long id;
            LuaObject.checkType(l, 2, out id);
            // The RelationVO found for the id is pushed through the object overload. Whatever
            // GetRelationVO returns for an unknown id is what Lua receives.
            RelationVO o = friendManager.GetRelationVO(id);
            LuaObject.pushValue(l, (object)o);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetBottleFriendVO(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long id;
            LuaObject.checkType(l, 2, out id);
            // Same lookup shape as GetRelationVO, but it returns the BottleFriendVO type.
            BottleFriendVO o = friendManager.GetBottleFriendVO(id);
            LuaObject.pushValue(l, (object)o);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetFriendVO(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long id;
            LuaObject.checkType(l, 2, out id);
            // Same lookup shape again, returning a FriendVO.
            FriendVO o = friendManager.GetFriendVO(id);
            LuaObject.pushValue(l, (object)o);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int HasRelation(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long id;
            LuaObject.checkType(l, 2, out id);
            // The bool is pushed as a Lua boolean, so Lua gets true or false directly.
            bool flag = friendManager.HasRelation(id);
            LuaObject.pushValue(l, flag);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int isFriend(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long id;
            LuaObject.checkType(l, 2, out id);
            // Each of the membership checks that follow (isFriend, isBFriend, isPlayMeta,
            // isBlankList) reads one long id and pushes one boolean.
            bool flag = friendManager.isFriend(id);
            LuaObject.pushValue(l, flag);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int isBFriend(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long id;
            LuaObject.checkType(l, 2, out id);
            bool flag = friendManager.isBFriend(id);
            LuaObject.pushValue(l, flag);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int isPlayMeta(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long id;
            LuaObject.checkType(l, 2, out id);
            bool flag = friendManager.isPlayMeta(id);
            LuaObject.pushValue(l, flag);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int isBlankList(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long id;
            LuaObject.checkType(l, 2, out id);
            bool flag = friendManager.isBlankList(id);
            LuaObject.pushValue(l, flag);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetAllRelations(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            // Arrays of reference types convert to object[] by array covariance without copying,
            // and the cast picks the object-array overload of pushValue.
            RelationVO[] allRelations = friendManager.GetAllRelations();
            LuaObject.pushValue(l, (object[])allRelations);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetAllFriends(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            // Same pattern as GetAllRelations: the FriendVO[] is handed over as object[].
            FriendVO[] allFriends = friendManager.GetAllFriends();
            LuaObject.pushValue(l, (object[])allFriends);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int BreakLover(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            // No arguments and no results.
            friendManager.BreakLover();
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Argument 3 must match RALSAVO.AnswerResultType. The call returns an enumerator that must be
    /// driven for the answer to be processed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AnswerAddFriendRecord(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            long roleid;
            LuaObject.checkType(l, 2, out roleid);
            RALSAVO.AnswerResultType answerResult;
            // The number at index 3 must map to a RALSAVO.AnswerResultType member for checkEnum to
            // accept it.
            LuaObject.checkEnum<RALSAVO.AnswerResultType>(l, 3, out answerResult);
            IEnumerator o = friendManager.AnswerAddFriendRecord(roleid, answerResult);
            LuaObject.pushValue(l, (object)o);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Expects a List&lt;RALSAVO.FriendSimpleInfo&gt; object at index 2. checkType converts or rejects
    /// it, and the wrapper returns nothing.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RefreshFriendInfoByInfos(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            List<RALSAVO.FriendSimpleInfo> info;
            // The list at index 2 must convert to List<RALSAVO.FriendSimpleInfo>, otherwise
            // checkType throws and the catch raises a Lua error.
            LuaObject.checkType<List<RALSAVO.FriendSimpleInfo>>(l, 2, out info);
            friendManager.RefreshFriendInfoByInfos(info);
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RefreshFriendInfoByInfosWithReplyBottleID(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            List<BottleFriendSimpleInfo> info;
            // Same shape as RefreshFriendInfoByInfos, but the list holds BottleFriendSimpleInfo
            // entries.
            LuaObject.checkType<List<BottleFriendSimpleInfo>>(l, 2, out info);
            friendManager.RefreshFriendInfoByInfosWithReplyBottleID(info);
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetAndCreateFriendVO(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            RALSAVO.FriendType ft;
            // The friend type at index 2 is the only argument. The RelationVO that
            // GetAndCreateFriendVO returns is pushed as one result.
            LuaObject.checkEnum<RALSAVO.FriendType>(l, 2, out ft);
            RelationVO o = friendManager.GetAndCreateFriendVO(ft);
            LuaObject.pushValue(l, (object)o);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetConfessionUIPath_s(IntPtr l)
    {
        int result;
        try
        {
            uint cardID;
            // Static function: no self is on the stack, so the card id is the first argument at
            // index 1.
            LuaObject.checkType(l, 1, out cardID);
            // Calls the static FriendManager method, so no instance is needed and the result does
            // not depend on any particular manager.
            string confessionUIPath = FriendManager.GetConfessionUIPath(cardID);
            LuaObject.pushValue(l, confessionUIPath);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetLoverConfessionConfirmUIPath_s(IntPtr l)
    {
        int result;
        try
        {
            uint cardID;
            // Same shape as GetConfessionUIPath_s: a uint card id at index 1 and one string
            // result.
            LuaObject.checkType(l, 1, out cardID);
            string loverConfessionConfirmUIPath = FriendManager.GetLoverConfessionConfirmUIPath(cardID);
            LuaObject.pushValue(l, loverConfessionConfirmUIPath);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetRoleInfo_s(IntPtr l)
    {
        int result;
        try
        {
            FriendVO friend;
            // Static function, so both arguments start at index 1: the FriendVO at index 1 and the
            // PlayerPublicInfo at index 2.
            LuaObject.checkType<FriendVO>(l, 1, out friend);
            PlayerPublicInfo playerInfo;
            LuaObject.checkType<PlayerPublicInfo>(l, 2, out playerInfo);
            // SetRoleInfo takes playerInfo by ref and so may replace the local variable. Pushing
            // it afterwards is how that possibly replaced value reaches Lua, because the ref never
            // rebinds the variable that the Lua caller passed in.
            FriendManager.SetRoleInfo(friend, ref playerInfo);
            LuaObject.pushValue(l, (object)playerInfo);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Static: converts the RALSAVO.BarrageInfo at index 1 and returns the resulting BarrageData.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetBarrageData_s(IntPtr l)
    {
        int result;
        try
        {
            RALSAVO.BarrageInfo info;
            LuaObject.checkType<RALSAVO.BarrageInfo>(l, 1, out info);
            // Static call, so the BarrageInfo is read at index 1 and the BarrageData is pushed as
            // one result.
            BarrageData barrageData = FriendManager.GetBarrageData(info);
            LuaObject.pushValue(l, (object)barrageData);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_NormalConfessionCardId(IntPtr l)
    {
        int result;
        try
        {
            // The uint is widened to long before pushing. long holds every uint value, so a card
            // id such as 4000000000, which would not fit in an int, reaches Lua unchanged.
            LuaObject.pushValue(l, (long)FriendManager.NormalConfessionCardId);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_NormalConfessionCardId(IntPtr l)
    {
        int result;
        try
        {
            uint normalConfessionCardId;
            // The new value is read from index 2, the same slot the instance setters use, even
            // though this static setter takes no self. Index 1 is not read.
            LuaObject.checkType(l, 2, out normalConfessionCardId);
            // The field is static, so the new id is shared by every FriendManager and every Lua
            // state that reads it.
            FriendManager.NormalConfessionCardId = normalConfessionCardId;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_LuxuryConfessionCardId(IntPtr l)
    {
        int result;
        try
        {
            // Widened to long for the same reason as NormalConfessionCardId: it keeps the whole
            // uint range.
            LuaObject.pushValue(l, (long)FriendManager.LuxuryConfessionCardId);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_LuxuryConfessionCardId(IntPtr l)
    {
        int result;
        try
        {
            uint luxuryConfessionCardId;
            // A uint read from index 2. As with the other static setter, index 1 is not used.
            LuaObject.checkType(l, 2, out luxuryConfessionCardId);
            FriendManager.LuxuryConfessionCardId = luxuryConfessionCardId;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_ConfessionIntimacyLevel(IntPtr l)
    {
        int result;
        try
        {
            // An int needs no widening and is pushed directly.
            LuaObject.pushValue(l, FriendManager.ConfessionIntimacyLevel);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_ConfessionIntimacyLevel(IntPtr l)
    {
        int result;
        try
        {
            int confessionIntimacyLevel;
            // The value comes from index 2 and is stored in the static field shared by all
            // instances.
            LuaObject.checkType(l, 2, out confessionIntimacyLevel);
            FriendManager.ConfessionIntimacyLevel = confessionIntimacyLevel;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_WeddingLoveLevel(IntPtr l)
    {
        int result;
        try
        {
            // Static int getter, so no self is read.
            LuaObject.pushValue(l, FriendManager.WeddingLoveLevel);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_WeddingLoveLevel(IntPtr l)
    {
        int result;
        try
        {
            int weddingLoveLevel;
            // Static setter: the value comes from index 2 and the result is shared by all
            // instances.
            LuaObject.checkType(l, 2, out weddingLoveLevel);
            FriendManager.WeddingLoveLevel = weddingLoveLevel;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_ShowAddFreindApply(IntPtr l)
    {
        int result;
        try
        {
            // Instance property, so unlike the four static properties above, self must be at index
            // 1.
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            LuaObject.pushValue(l, friendManager.ShowAddFreindApply);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_ShowAddFreindApply(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            bool showAddFreindApply;
            // A bool at index 2 is assigned to this manager only.
            LuaObject.checkType(l, 2, out showAddFreindApply);
            friendManager.ShowAddFreindApply = showAddFreindApply;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_OnRelationLoadAction(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            // The listener list is pushed as one object through the object overload.
            LuaObject.pushValue(l, (object)friendManager.OnRelationLoadAction);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnRelationLoadAction(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            List<Action> onRelationLoadAction;
            // Index 2 must convert to a List<Action>. The whole list goes to the property in one
            // assignment, not a single listener.
            LuaObject.checkType<List<Action>>(l, 2, out onRelationLoadAction);
            friendManager.OnRelationLoadAction = onRelationLoadAction;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_OnFriendShipChangedAction(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            // Same pattern for the relation-change listeners: the List<Action<RelationVO>> goes
            // out as one object.
            LuaObject.pushValue(l, (object)friendManager.OnFriendShipChangedAction);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnFriendShipChangedAction(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            List<Action<RelationVO>> onFriendShipChangedAction;
            // As with OnRelationLoadAction, a complete list is assigned, here of
            // Action<RelationVO>.
            LuaObject.checkType<List<Action<RelationVO>>>(l, 2, out onFriendShipChangedAction);
            friendManager.OnFriendShipChangedAction = onFriendShipChangedAction;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_OnAddRelationAction(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            LuaObject.pushValue(l, (object)friendManager.OnAddRelationAction);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnAddRelationAction(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            List<Action<RelationVO>> onAddRelationAction;
            // Same list type as OnFriendShipChangedAction, assigned in one step.
            LuaObject.checkType<List<Action<RelationVO>>>(l, 2, out onAddRelationAction);
            friendManager.OnAddRelationAction = onAddRelationAction;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_OnRemoveRelationAction(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            LuaObject.pushValue(l, (object)friendManager.OnRemoveRelationAction);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnRemoveRelationAction(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            List<Action<RelationVO>> onRemoveRelationAction;
            // Same as the other RelationVO listener setters: index 2 must convert to
            // List<Action<RelationVO>>.
            LuaObject.checkType<List<Action<RelationVO>>>(l, 2, out onRemoveRelationAction);
            friendManager.OnRemoveRelationAction = onRemoveRelationAction;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_OnGetLoverAction(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            LuaObject.pushValue(l, (object)friendManager.OnGetLoverAction);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnGetLoverAction(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            List<Action<LoverVO>> onGetLoverAction;
            // The lover listeners use LoverVO, so index 2 must be a List<Action<LoverVO>>.
            LuaObject.checkType<List<Action<LoverVO>>>(l, 2, out onGetLoverAction);
            friendManager.OnGetLoverAction = onGetLoverAction;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_OnLostLoverAction(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            LuaObject.pushValue(l, (object)friendManager.OnLostLoverAction);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnLostLoverAction(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            List<Action> onLostLoverAction;
            // This list holds parameterless Action entries, like OnRelationLoadAction.
            LuaObject.checkType<List<Action>>(l, 2, out onLostLoverAction);
            friendManager.OnLostLoverAction = onLostLoverAction;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_OnLoverInfoChangedAction(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            LuaObject.pushValue(l, (object)friendManager.OnLoverInfoChangedAction);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnLoverInfoChangedAction(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            List<Action<LoverVO>> onLoverInfoChangedAction;
            // Same element type as OnGetLoverAction: List<Action<LoverVO>>.
            LuaObject.checkType<List<Action<LoverVO>>>(l, 2, out onLoverInfoChangedAction);
            friendManager.OnLoverInfoChangedAction = onLoverInfoChangedAction;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_OnLoverKeepsakeChangedAction(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            LuaObject.pushValue(l, (object)friendManager.OnLoverKeepsakeChangedAction);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnLoverKeepsakeChangedAction(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            List<Action> onLoverKeepsakeChangedAction;
            // Parameterless Action list, like OnLostLoverAction.
            LuaObject.checkType<List<Action>>(l, 2, out onLoverKeepsakeChangedAction);
            friendManager.OnLoverKeepsakeChangedAction = onLoverKeepsakeChangedAction;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_SystemNPCs(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            LuaObject.pushValue(l, (object)friendManager.SystemNPCs);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_SystemNPCs(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            List<SystemNPC> systemNPCs;
            // Assigns the whole List<SystemNPC>. GetNPC, above, is the lookup that Lua calls by
            // NPC type.
            LuaObject.checkType<List<SystemNPC>>(l, 2, out systemNPCs);
            friendManager.SystemNPCs = systemNPCs;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_lover(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            // The LoverVO is pushed as an object, and whatever the property holds, including no
            // lover, is what Lua receives.
            LuaObject.pushValue(l, (object)friendManager.lover);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_lover(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            LoverVO lover;
            // Index 2 must convert to a LoverVO, which is then assigned to this manager's lover
            // property.
            LuaObject.checkType<LoverVO>(l, 2, out lover);
            friendManager.lover = lover;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_curLoverValue(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            // An int pushed directly.
            LuaObject.pushValue(l, friendManager.curLoverValue);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_curLoverValue(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            int curLoverValue;
            // An int read from index 2 and assigned to this manager only.
            LuaObject.checkType(l, 2, out curLoverValue);
            friendManager.curLoverValue = curLoverValue;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_WeddingBarrageColor(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            // The UnityEngine.Color value is pushed through its own pushValue overload.
            LuaObject.pushValue(l, friendManager.WeddingBarrageColor);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_WeddingBarrageColor(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            Color weddingBarrageColor;
            // checkType reads index 2 into a UnityEngine.Color, using the overload for that type.
            LuaObject.checkType(l, 2, out weddingBarrageColor);
            friendManager.WeddingBarrageColor = weddingBarrageColor;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_WeddingBarrageIsShow(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            // A bool pushed as a Lua boolean.
            LuaObject.pushValue(l, friendManager.WeddingBarrageIsShow);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_WeddingBarrageIsShow(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            bool weddingBarrageIsShow;
            // A bool at index 2, assigned to this manager.
            LuaObject.checkType(l, 2, out weddingBarrageIsShow);
            friendManager.WeddingBarrageIsShow = weddingBarrageIsShow;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_IsOpenLoveToken(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            // reg registers this property with no setter, so Lua can read it but has nothing to
            // assign through.
            LuaObject.pushValue(l, friendManager.IsOpenLoveToken);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_HasFaceBookFriend(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            // Read-only from Lua for the same reason: no setter is registered.
            LuaObject.pushValue(l, friendManager.HasFaceBookFriend);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_AddFriendRecords(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            // Pushed with the object[] cast like GetAllRelations. This property is also registered
            // without a setter.
            LuaObject.pushValue(l, (object[])friendManager.AddFriendRecords);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_LoverInfoLevel(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            // An instance int getter. Its setter follows.
            LuaObject.pushValue(l, friendManager.LoverInfoLevel);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_LoverInfoLevel(IntPtr l)
    {
        int result;
        try
        {
            FriendManager friendManager = (FriendManager)LuaObject.checkSelf(l);
            int loverInfoLevel;
            // An int from index 2, assigned to this manager.
            LuaObject.checkType(l, 2, out loverInfoLevel);
            friendManager.LoverInfoLevel = loverInfoLevel;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Builds the Lua type for FriendManager on state l. getTypeTable opens the table named
    /// "FriendManager", every addMember call adds to it, and createTypeMetatable closes it with the
    /// constructor and the base type. All registrations must therefore stay between those two
    /// calls. Plain methods are added by delegate alone. Properties are added with their Lua name,
    /// getter, setter and an instance flag.
    /// </summary>
    public static void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "FriendManager");
        // Methods and the _s static functions are added by delegate only. Their names do not
        // appear in this call.
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.GetQuickBarrageMessage));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.GetNPC));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.LoadLover));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.getOtherLoadLover));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.UpdateLoverDeclaration));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.LoadFriends));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.Clear));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.LoadWeddingVideo));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.SetFriendNickName));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.GetFriendNickName));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.GetPlaymateVO));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.ShowAskForFriend));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.OpenWeddingHall));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.ShowConfession));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.ShowConfessionConfirm));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.OpenPrivateChat));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.UseAddLoverValueItems));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.GiveGiftToFriend));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.ConfessionToFriend));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.SelectFriendAction));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.AddFriend));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.RemoveFriend));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.RemoveBFriend));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.JoinRoleToBlankList));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.RemoveRoleForBlankList));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.GetRelationVO));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.GetBottleFriendVO));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.GetFriendVO));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.HasRelation));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.isFriend));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.isBFriend));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.isPlayMeta));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.isBlankList));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.GetAllRelations));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.GetAllFriends));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.BreakLover));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.AnswerAddFriendRecord));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.RefreshFriendInfoByInfos));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.RefreshFriendInfoByInfosWithReplyBottleID));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.GetAndCreateFriendVO));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.GetConfessionUIPath_s));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.GetLoverConfessionConfirmUIPath_s));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.SetRoleInfo_s));
        LuaObject.addMember(l, new LuaCSFunction(Lua_FriendManager.GetBarrageData_s));
        // The last argument is false for the four static properties (NormalConfessionCardId,
        // LuxuryConfessionCardId, ConfessionIntimacyLevel, WeddingLoveLevel) and true for the
        // instance properties that follow.
        LuaObject.addMember(l, "NormalConfessionCardId", new LuaCSFunction(Lua_FriendManager.get_NormalConfessionCardId), new LuaCSFunction(Lua_FriendManager.set_NormalConfessionCardId), false);
        LuaObject.addMember(l, "LuxuryConfessionCardId", new LuaCSFunction(Lua_FriendManager.get_LuxuryConfessionCardId), new LuaCSFunction(Lua_FriendManager.set_LuxuryConfessionCardId), false);
        LuaObject.addMember(l, "ConfessionIntimacyLevel", new LuaCSFunction(Lua_FriendManager.get_ConfessionIntimacyLevel), new LuaCSFunction(Lua_FriendManager.set_ConfessionIntimacyLevel), false);
        LuaObject.addMember(l, "WeddingLoveLevel", new LuaCSFunction(Lua_FriendManager.get_WeddingLoveLevel), new LuaCSFunction(Lua_FriendManager.set_WeddingLoveLevel), false);
        // From here on, the flag is true, matching the getters and setters that read self from
        // index 1.
        LuaObject.addMember(l, "ShowAddFreindApply", new LuaCSFunction(Lua_FriendManager.get_ShowAddFreindApply), new LuaCSFunction(Lua_FriendManager.set_ShowAddFreindApply), true);
        LuaObject.addMember(l, "OnRelationLoadAction", new LuaCSFunction(Lua_FriendManager.get_OnRelationLoadAction), new LuaCSFunction(Lua_FriendManager.set_OnRelationLoadAction), true);
        LuaObject.addMember(l, "OnFriendShipChangedAction", new LuaCSFunction(Lua_FriendManager.get_OnFriendShipChangedAction), new LuaCSFunction(Lua_FriendManager.set_OnFriendShipChangedAction), true);
        LuaObject.addMember(l, "OnAddRelationAction", new LuaCSFunction(Lua_FriendManager.get_OnAddRelationAction), new LuaCSFunction(Lua_FriendManager.set_OnAddRelationAction), true);
        LuaObject.addMember(l, "OnRemoveRelationAction", new LuaCSFunction(Lua_FriendManager.get_OnRemoveRelationAction), new LuaCSFunction(Lua_FriendManager.set_OnRemoveRelationAction), true);
        LuaObject.addMember(l, "OnGetLoverAction", new LuaCSFunction(Lua_FriendManager.get_OnGetLoverAction), new LuaCSFunction(Lua_FriendManager.set_OnGetLoverAction), true);
        LuaObject.addMember(l, "OnLostLoverAction", new LuaCSFunction(Lua_FriendManager.get_OnLostLoverAction), new LuaCSFunction(Lua_FriendManager.set_OnLostLoverAction), true);
        LuaObject.addMember(l, "OnLoverInfoChangedAction", new LuaCSFunction(Lua_FriendManager.get_OnLoverInfoChangedAction), new LuaCSFunction(Lua_FriendManager.set_OnLoverInfoChangedAction), true);
        LuaObject.addMember(l, "OnLoverKeepsakeChangedAction", new LuaCSFunction(Lua_FriendManager.get_OnLoverKeepsakeChangedAction), new LuaCSFunction(Lua_FriendManager.set_OnLoverKeepsakeChangedAction), true);
        LuaObject.addMember(l, "SystemNPCs", new LuaCSFunction(Lua_FriendManager.get_SystemNPCs), new LuaCSFunction(Lua_FriendManager.set_SystemNPCs), true);
        LuaObject.addMember(l, "lover", new LuaCSFunction(Lua_FriendManager.get_lover), new LuaCSFunction(Lua_FriendManager.set_lover), true);
        LuaObject.addMember(l, "curLoverValue", new LuaCSFunction(Lua_FriendManager.get_curLoverValue), new LuaCSFunction(Lua_FriendManager.set_curLoverValue), true);
        LuaObject.addMember(l, "WeddingBarrageColor", new LuaCSFunction(Lua_FriendManager.get_WeddingBarrageColor), new LuaCSFunction(Lua_FriendManager.set_WeddingBarrageColor), true);
        LuaObject.addMember(l, "WeddingBarrageIsShow", new LuaCSFunction(Lua_FriendManager.get_WeddingBarrageIsShow), new LuaCSFunction(Lua_FriendManager.set_WeddingBarrageIsShow), true);
        // A null setter leaves IsOpenLoveToken, HasFaceBookFriend and AddFriendRecords readable
        // but not assignable from Lua.
        LuaObject.addMember(l, "IsOpenLoveToken", new LuaCSFunction(Lua_FriendManager.get_IsOpenLoveToken), null, true);
        LuaObject.addMember(l, "HasFaceBookFriend", new LuaCSFunction(Lua_FriendManager.get_HasFaceBookFriend), null, true);
        LuaObject.addMember(l, "AddFriendRecords", new LuaCSFunction(Lua_FriendManager.get_AddFriendRecords), null, true);
        LuaObject.addMember(l, "LoverInfoLevel", new LuaCSFunction(Lua_FriendManager.get_LoverInfoLevel), new LuaCSFunction(Lua_FriendManager.set_LoverInfoLevel), true);
        // The constructor delegate backs object creation from Lua. Passing
        // NetSingletonMonoBehaviour<FriendManager> as the base type chains this type to that base
        // type's Lua binding.
        LuaObject.createTypeMetatable(l, new LuaCSFunction(Lua_FriendManager.constructor), typeof(FriendManager), typeof(NetSingletonMonoBehaviour<FriendManager>));
    }
}
