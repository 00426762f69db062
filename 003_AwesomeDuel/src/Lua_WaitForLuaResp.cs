/*
 * Lets Lua scripts create and drive WaitForLuaResp objects through SLua. Lua can build one from a
 * request object with an optional boolean, pass a MessageInfo to Complete, and step the object via
 * MoveNext, Reset and Current. req, resp, respTable, error and showTimeOutTips get both a getter
 * and a setter. Sequence, Req, Current, ReqMsgId, timeOut and Ping are read-only, while Resp and
 * Error are write-only from Lua. Every callback turns an exception into a Lua error and returns
 * the number of values it pushed.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_WaitForLuaResp : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l)
    {
        try
        {
            // Slot 1 is never read and arguments start at slot 2. So argc 2 means one argument and
            // argc 3 means two; a call passing a request and true gives argc 3 and uses the
            // two-parameter constructor.
            int argc = LuaDLL.lua_gettop(l);
            if (argc == 2)
            {
                System.Object a1;
                // The request is read as System.Object, so no type check happens at this step
                // beyond that conversion.
                checkType<System.Object>(l, 2, out a1);
                WaitForLuaResp o = new WaitForLuaResp(a1);
                // The new instance is pushed as the single result, which is the value Lua
                // receives.
                pushValue(l, o);
                return 1;
            }
            else if (argc == 3)
            {
                System.Object a1;
                checkType<System.Object>(l, 2, out a1);
                System.Boolean a2;
                checkType(l, 3, out a2);
                WaitForLuaResp o = new WaitForLuaResp(a1, a2);
                pushValue(l, o);
                return 1;
            }
            // Any other argument count, including no arguments at all, ends here with an error
            // instead of producing a default object.
            LuaDLL.luaL_error(l, "New object failed.");
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        // Only the error paths fall through to here, and they report no results.
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Complete(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            MessageInfo a1;
            // The response is read from slot 2 as a MessageInfo and handed to Complete unchanged.
            checkType<MessageInfo>(l, 2, out a1);
            self.Complete(a1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int MoveNext(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            // The boolean from MoveNext is pushed back, so Lua can step the object one call at a
            // time.
            var ret = self.MoveNext();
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
    static public int Reset(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            // Reset takes nothing beyond the instance and returns no values to Lua.
            self.Reset();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_req(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            pushValue(l, self.req);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_req(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            LuaNetMessage v;
            // req is read as a LuaNetMessage here, while the constructor accepts a plain Object.
            checkType<LuaNetMessage>(l, 2, out v);
            self.req = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_resp(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            pushValue(l, self.resp);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_resp(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            System.Object v;
            // resp accepts any object, unlike respTable, which must be a LuaTable.
            checkType<System.Object>(l, 2, out v);
            self.resp = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_respTable(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            pushValue(l, self.respTable);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_respTable(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            LuaTable v;
            // This uses the LuaTable overload of checkType, so the stack value is converted to a
            // LuaTable.
            checkType(l, 2, out v);
            self.respTable = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_error(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            pushValue(l, self.error);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_error(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            Nullable<RespErrorType> v;
            // Reads the value as Nullable<RespErrorType>, unlike set_Error, which reads a plain
            // RespErrorType with checkEnum.
            checkType<Nullable<RespErrorType>>(l, 2, out v);
            self.error = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_showTimeOutTips(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            pushValue(l, self.showTimeOutTips);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_showTimeOutTips(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            System.Boolean v;
            checkType(l, 2, out v);
            self.showTimeOutTips = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_Sequence(IntPtr l)
    {
        try
        {
            // Sequence is pushed as-is, and nothing in this binding assigns it.
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            pushValue(l, self.Sequence);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_Resp(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            System.Object v;
            checkType<System.Object>(l, 2, out v);
            // Resp is write-only from Lua and is registered separately from the resp field.
            self.Resp = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_Req(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            pushValue(l, self.Req);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_Error(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            RespErrorType v;
            // checkEnum converts the stack value to a RespErrorType. Error has no getter, so Lua
            // can only assign it.
            checkEnum<RespErrorType>(l, 2, out v);
            self.Error = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_Current(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            // Current is pushed as whatever object the instance returns, and it has no setter.
            pushValue(l, self.Current);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_ReqMsgId(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            pushValue(l, self.ReqMsgId);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_timeOut(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            // timeOut, ReqMsgId and Ping are exported only with getters, so Lua can read them but
            // never change them.
            pushValue(l, self.timeOut);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_Ping(IntPtr l)
    {
        try
        {
            WaitForLuaResp self = (WaitForLuaResp)checkSelf(l);
            pushValue(l, self.Ping);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    static public void reg(IntPtr l)
    {
        // Each named addMember registers a property, and a null in the getter or setter position
        // makes that side unavailable from Lua.
        getTypeTable(l, "WaitForLuaResp");
        addMember(l, Complete);
        addMember(l, MoveNext);
        addMember(l, Reset);
        addMember(l, "req", get_req, set_req);
        addMember(l, "resp", get_resp, set_resp);
        addMember(l, "respTable", get_respTable, set_respTable);
        addMember(l, "error", get_error, set_error);
        addMember(l, "showTimeOutTips", get_showTimeOutTips, set_showTimeOutTips);
        addMember(l, "Sequence", get_Sequence, null);
        addMember(l, "Resp", null, set_Resp);
        addMember(l, "Req", get_Req, null);
        addMember(l, "Error", null, set_Error);
        addMember(l, "Current", get_Current, null);
        addMember(l, "ReqMsgId", get_ReqMsgId, null);
        addMember(l, "timeOut", get_timeOut, null);
        addMember(l, "Ping", get_Ping, null);
        // Passing constructor here makes WaitForLuaResp creatable from Lua, unlike the
        // UISetUITexturePath and Utility bindings, which pass null.
        createTypeMetatable(l, constructor, typeof(WaitForLuaResp));
    }
}
