/// <summary>
/// Exposes LuaOutputInterface to Lua scripts through SLua, mostly as static functions plus two
/// instance methods and two static properties. Each wrapper reads its arguments from the Lua stack
/// with checkType, checkEnum or LuaDelegation.checkDelegate. It then calls the matching C# member,
/// pushes any result with pushValue and returns how many values it pushed. Wrappers backed by
/// several C# overloads pick one by argument count or by matchType, trying branches in the order
/// written, and raise a Lua error when none fits. Any exception from argument conversion or from
/// the target member is caught and raised into Lua with the exception text. reg opens the Lua type
/// table, adds every wrapper and the startTime and InGame properties, and seals it with
/// constructor, so it must run before scripts use LuaOutputInterface.
/// </summary>
public class Lua_LuaOutputInterface : SLua.LuaObject
{
    /// <summary>
    /// Has no fields and does no work; apart from this constructor, every member below is static,
    /// and nothing in this file creates an instance of the wrapper.
    /// </summary>
    public Lua_LuaOutputInterface()
    {
    }
    /// <summary>
    /// Lua-side constructor, installed by createTypeMetatable at the end of reg. It reads nothing
    /// from the stack, so any arguments a script passes are ignored and the parameterless
    /// LuaOutputInterface constructor runs. The attribute, repeated on every wrapper, marks this
    /// static method as a callback that native Lua code may invoke, which ahead-of-time compiled
    /// builds need in order to give it a native entry point.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            LuaOutputInterface o;
            o = new LuaOutputInterface();
            // pushValue leaves the new object on top of the Lua stack; the return value 1 tells
            // Lua that exactly one result is waiting there.
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            // luaL_error raises Exception.ToString() as a Lua error in the calling script, so the
            // script sees the type, message and stack trace. The return 0 below reports no results
            // if control comes back to this frame. Every wrapper in the file ends with this same
            // catch.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Instance entry point, called from Lua with method syntax on a LuaOutputInterface object.
    /// Stack index 1 holds the receiver and the Lua function to bind sits at index 2. Its name has
    /// no _s suffix, which reg's addMember uses to place it among instance members rather than on
    /// the static table.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int BindDialogOKHandler(System.IntPtr l)
    {
        try
        {
            // checkSelf fetches the receiver at index 1; a receiver of any other type makes the
            // cast throw, and the catch turns that into a Lua error before anything is bound.
            LuaOutputInterface self = (LuaOutputInterface)checkSelf(l);
            System.Action a1;
            // Converts the Lua function at index 2 into a parameterless System.Action, which the
            // C# side can invoke later without arguments.
            SLua.LuaDelegation.checkDelegate(l, 2, out a1);
            self.BindDialogOKHandler(a1);
            // Nothing is pushed, so the Lua call yields no values.
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Same stack layout as BindDialogOKHandler, with the receiver at index 1 and a Lua function at
    /// index 2, and it also returns nothing. Only the C# method it forwards to differs.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int BindDialogCancelHandler(System.IntPtr l)
    {
        try
        {
            LuaOutputInterface self = (LuaOutputInterface)checkSelf(l);
            System.Action a1;
            // The delegate is built from index 2 because index 1 is taken by the receiver in this
            // instance call.
            SLua.LuaDelegation.checkDelegate(l, 2, out a1);
            self.BindDialogCancelHandler(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Static getter with no parameters. Extra values passed from Lua are ignored, and the Int32
    /// from LuaOutputInterface.GetSeverTime comes back as a single Lua number.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetSeverTime_s(System.IntPtr l)
    {
        try
        {
            System.Int32 o;
            o = LuaOutputInterface.GetSeverTime();
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Same shape as GetSeverTime_s. It reads no arguments and pushes the Int32 from
    /// GetCreateRoleTime as one result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetCreateRoleTime_s(System.IntPtr l)
    {
        try
        {
            System.Int32 o;
            o = LuaOutputInterface.GetCreateRoleTime();
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads index 1 as a UnityEngine.Object, so any Unity object type can be passed, and returns
    /// the Boolean from LuaOutputInterface.IsNull as a Lua boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int IsNull_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.Object a1;
            // The generic checkType converts the stack value to UnityEngine.Object; a value that
            // cannot be converted goes to the catch instead of reaching IsNull.
            checkType<UnityEngine.Object>(l, 1, out a1);
            System.Boolean o;
            o = LuaOutputInterface.IsNull(a1);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Forwards one Int32 from index 1 to LuaOutputInterface.onEffectEnd. It returns 0, so the Lua
    /// call produces no value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int onEffectEnd_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.onEffectEnd(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Takes no arguments and pushes nothing. It only triggers LuaOutputInterface.MissionExitRoom,
    /// and any exception thrown there reaches the script as a Lua error.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int MissionExitRoom_s(System.IntPtr l)
    {
        try
        {
            LuaOutputInterface.MissionExitRoom();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Chooses between two CreateMonster overloads by argument count only. Two arguments mean
    /// (Int32, GameObject) and three mean (Int32, GameObject, Int32). Both branches push the
    /// GameObject returned by the C# method as one result. Types are not compared when choosing a
    /// branch, so a wrong type at a valid count fails inside checkType rather than trying the other
    /// overload.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int CreateMonster_s(System.IntPtr l)
    {
        try
        {
            // lua_gettop returns the number of values on the stack, which for this static call is
            // the argument count; CreateMonster(7, obj) gives 2 and takes the first branch.
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            if (argc == 2)
            {
                System.Int32 a1;
                checkType(l, 1, out a1);
                UnityEngine.GameObject a2;
                checkType<UnityEngine.GameObject>(l, 2, out a2);
                UnityEngine.GameObject o = LuaOutputInterface.CreateMonster(a1, a2);
                pushValue(l, o);
                return 1;
            }
            else if (argc == 3)
            {
                // Three-argument form: the first two positions are read exactly as in the
                // two-argument branch, and the extra Int32 comes from index 3.
                System.Int32 a1;
                checkType(l, 1, out a1);
                UnityEngine.GameObject a2;
                checkType<UnityEngine.GameObject>(l, 2, out a2);
                System.Int32 a3;
                checkType(l, 3, out a3);
                UnityEngine.GameObject o = LuaOutputInterface.CreateMonster(a1, a2, a3);
                pushValue(l, o);
                return 1;
            }
            // Reached when argc is neither 2 nor 3, for example a call with one or four arguments;
            // the script gets this fixed message instead of an exception text.
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Two CreateMyPlayer overloads chosen by count. With two arguments the layout is (GameObject,
    /// Boolean), and with three it is (GameObject, Int32, Boolean). The Boolean stays last in both,
    /// so the longer form inserts its Int32 at index 2 and shifts the flag to index 3. Each branch
    /// returns the created GameObject as one Lua value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int CreateMyPlayer_s(System.IntPtr l)
    {
        try
        {
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            if (argc == 2)
            {
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                System.Boolean a2;
                checkType(l, 2, out a2);
                UnityEngine.GameObject o = LuaOutputInterface.CreateMyPlayer(a1, a2);
                pushValue(l, o);
                return 1;
            }
            else if (argc == 3)
            {
                // In the three-argument form index 2 is the Int32 and index 3 the Boolean;
                // swapping them in a script call sends the values to the wrong conversions.
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                System.Int32 a2;
                checkType(l, 2, out a2);
                System.Boolean a3;
                checkType(l, 3, out a3);
                UnityEngine.GameObject o = LuaOutputInterface.CreateMyPlayer(a1, a2, a3);
                pushValue(l, o);
                return 1;
            }
            // Any count other than 2 or 3 ends here with a Lua error naming no overload.
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Fixed signature with no overload check: GameObject at index 1, Int32 at index 2, Boolean at
    /// index 3. It pushes the GameObject returned by CreatePlayerAvatarStyle.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int CreatePlayerAvatarStyle_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            System.Boolean a3;
            checkType(l, 3, out a3);
            UnityEngine.GameObject o;
            o = LuaOutputInterface.CreatePlayerAvatarStyle(a1, a2, a3);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Four fixed arguments: GameObject, UInt32, Int32 and Boolean. It pushes the GameObject that
    /// CreatePlayer returns.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int CreatePlayer_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.UInt32 a2;
            // Index 2 is read as an unsigned 32-bit value, unlike the signed Int32 at index 3, so
            // the two numeric arguments are converted differently.
            checkType(l, 2, out a2);
            System.Int32 a3;
            checkType(l, 3, out a3);
            System.Boolean a4;
            checkType(l, 4, out a4);
            UnityEngine.GameObject o;
            o = LuaOutputInterface.CreatePlayer(a1, a2, a3, a4);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes a single Int32 and returns the GameObject built by CreateDancePlayer; unlike
    /// CreatePlayer_s it needs no existing GameObject argument.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int CreateDancePlayer_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            UnityEngine.GameObject o;
            o = LuaOutputInterface.CreateDancePlayer(a1);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Passes a GameObject (index 1) and a Boolean flag (index 2) to SetActorHasSpecialIdle and
    /// returns nothing.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetActorHasSpecialIdle_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.Boolean a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.SetActorHasSpecialIdle(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes the GameObject at index 1 and hands it to RemoveEntity; nothing is returned to Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int RemoveEntity_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            LuaOutputInterface.RemoveEntity(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Both Wear overloads take two arguments, so the count alone cannot separate them. matchType
    /// compares the count and the Lua value types from index 1 onward. The UInt32[] form is tested
    /// first, so a second argument that passes both checks goes to the array overload.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int Wear_s(System.IntPtr l)
    {
        try
        {
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            // matchType(l, argc, 1, ...) is true only when argc equals the number of listed types
            // and each stack value from index 1 fits the type at the same position.
            if (matchType(l, argc, 1, typeof(UnityEngine.GameObject), typeof(System.UInt32[])))
            {
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                System.UInt32[] a2;
                checkType<System.UInt32[]>(l, 2, out a2);
                LuaOutputInterface.Wear(a1, a2);
                return 0;
            }
            else if (matchType(l, argc, 1, typeof(UnityEngine.GameObject), typeof(System.Collections.Generic.List<System.UInt32>)))
            {
                // Reached when index 2 did not match UInt32[] but does match List<UInt32>; the
                // same GameObject at index 1 is read again here because each branch converts its
                // own arguments.
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                System.Collections.Generic.List<System.UInt32> a2;
                checkType<System.Collections.Generic.List<System.UInt32>>(l, 2, out a2);
                LuaOutputInterface.Wear(a1, a2);
                return 0;
            }
            // Raised when neither two-argument signature matches, including every call whose
            // argument count is not 2.
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads a GameObject and a String, calls GetBone and pushes the resulting Transform as one
    /// value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetBone_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.String a2;
            checkType(l, 2, out a2);
            UnityEngine.Transform o;
            // The Transform is pushed as returned, and the wrapper does no check on it before
            // handing it to Lua.
            o = LuaOutputInterface.GetBone(a1, a2);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One GameObject argument, forwarded to SetShadow, with no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetShadow_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            LuaOutputInterface.SetShadow(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// GameObject at index 1 and Boolean at index 2, forwarded to PlayParticle; the call returns
    /// nothing to Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlayParticle_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.Boolean a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.PlayParticle(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes an Int32 and a Lua function and forwards both to ShowAskForFriend; nothing is
    /// returned.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ShowAskForFriend_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.Action<System.Int32> a2;
            // The Lua function at index 2 becomes an Action<Int32>, so C# can later call it with
            // one integer argument.
            SLua.LuaDelegation.checkDelegate(l, 2, out a2);
            LuaOutputInterface.ShowAskForFriend(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Boolean from index 1, passed to TakeOverMusicBox; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int TakeOverMusicBox_s(System.IntPtr l)
    {
        try
        {
            System.Boolean a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.TakeOverMusicBox(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// A String at index 1 and a Boolean at index 2, forwarded to PlayBG without a result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlayBG_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            System.Boolean a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.PlayBG(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Same two-argument layout as PlayBG_s (String then Boolean), but it calls PlayOtherBG.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlayOtherBG_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            System.Boolean a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.PlayOtherBG(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Two PlaySoundEffect overloads chosen by count. Two arguments mean (String,
    /// Action&lt;Single&gt;) and one means (String). Both push the Int32 the C# method returns, so
    /// a script gets a number either way. The counts differ, so the order of the two branches does
    /// not change which one runs.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlaySoundEffect_s(System.IntPtr l)
    {
        try
        {
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            if (argc == 2)
            {
                System.String a1;
                checkType(l, 1, out a1);
                System.Action<System.Single> a2;
                SLua.LuaDelegation.checkDelegate(l, 2, out a2);
                // The Lua function at index 2 is wrapped as Action<Single>, so C# can call back
                // into Lua with one floating-point value.
                System.Int32 o = LuaOutputInterface.PlaySoundEffect(a1, a2);
                pushValue(l, o);
                return 1;
            }
            else if (argc == 1)
            {
                System.String a1;
                checkType(l, 1, out a1);
                // One-argument form: only the String is read and no callback is passed.
                System.Int32 o = LuaOutputInterface.PlaySoundEffect(a1);
                pushValue(l, o);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes one Int32 and forwards it to StopSoundEffect; returns nothing.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int StopSoundEffect_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.StopSoundEffect(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// No arguments and no result; forwards to ShowPlayerListPanel.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ShowPlayerListPanel_s(System.IntPtr l)
    {
        try
        {
            LuaOutputInterface.ShowPlayerListPanel();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads one GameObject and calls PlayDanceIdle on it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlayDanceIdle_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            LuaOutputInterface.PlayDanceIdle(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// GameObject at index 1 and a String at index 2, passed to SetGameObjectLayer; nothing is
    /// returned.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetGameObjectLayer_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.String a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.SetGameObjectLayer(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// GameObject and Int32, passed to LoadActorAnimation; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int LoadActorAnimation_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.LoadActorAnimation(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes two Int32 values rather than a GameObject and an Int32 as LoadActorAnimation_s does,
    /// so a script that passes the object here fails the Int32 conversion at index 1.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int RemoveActorAnimation_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.RemoveActorAnimation(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// GameObject and Int32 in, AnimationClip out; the clip is pushed as one result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetActorAnimation_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            UnityEngine.AnimationClip o;
            o = LuaOutputInterface.GetActorAnimation(a1, a2);
            // The clip is handed to Lua exactly as GetActorAnimation returned it.
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Forwards one Int32 to AddDance and returns nothing.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int AddDance_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.AddDance(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// No arguments and no result; calls LoadDances.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int LoadDances_s(System.IntPtr l)
    {
        try
        {
            LuaOutputInterface.LoadDances();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// No arguments and no result; calls RemoveAllDances.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int RemoveAllDances_s(System.IntPtr l)
    {
        try
        {
            LuaOutputInterface.RemoveAllDances();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Same layout as LoadActorAnimation_s: GameObject at index 1, Int32 at index 2, no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int LoadFaceAnimation_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.LoadFaceAnimation(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Mirrors RemoveActorAnimation_s: two Int32 values, no GameObject, no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int RemoveFaceAnimation_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.RemoveFaceAnimation(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// GameObject and Int32 in, the AnimationClip from GetFaceAnimation out as one value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetFaceAnimation_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            UnityEngine.AnimationClip o;
            o = LuaOutputInterface.GetFaceAnimation(a1, a2);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes one String and calls LoadOtherAnimation; this family is keyed by a String where the
    /// actor and face families use numbers.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int LoadOtherAnimation_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.LoadOtherAnimation(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One String, forwarded to RemoveOtherAnimation, with no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int RemoveOtherAnimation_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.RemoveOtherAnimation(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One String in, the AnimationClip from GetOtherAnimation out.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetOtherAnimation_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            UnityEngine.AnimationClip o;
            o = LuaOutputInterface.GetOtherAnimation(a1);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// No arguments; pushes the GameObject returned by GetMainCameraObject.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetMainCameraObject_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject o;
            o = LuaOutputInterface.GetMainCameraObject();
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One String, forwarded to LoadCameraAnimation; nothing returned.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int LoadCameraAnimation_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.LoadCameraAnimation(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One String in, the AnimationClip from GetCameraAnimation out as one value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetCameraAnimation_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            UnityEngine.AnimationClip o;
            o = LuaOutputInterface.GetCameraAnimation(a1);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Unlike LoadCameraAnimation_s and GetCameraAnimation_s, this one takes a GameObject at index
    /// 1 before the String at index 2, so a script passing only the String fails here.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int RemoveCameraAnimation_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.String a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.RemoveCameraAnimation(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Int32 at index 1 in, the String from GetMonsterName pushed as one result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetMonsterName_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.String o;
            o = LuaOutputInterface.GetMonsterName(a1);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Same shape as GetMonsterName_s, an Int32 in and a String out, but it calls GetActorName.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetActorName_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.String o;
            o = LuaOutputInterface.GetActorName(a1);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// No arguments; pushes the String returned by GetMyName.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetMyName_s(System.IntPtr l)
    {
        try
        {
            System.String o;
            o = LuaOutputInterface.GetMyName();
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// No arguments; pushes the Int32 returned by GetMyGender.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetMyGender_s(System.IntPtr l)
    {
        try
        {
            System.Int32 o;
            o = LuaOutputInterface.GetMyGender();
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// No arguments; pushes the Int64 returned by GetMyRoleId, the only 64-bit integer result in
    /// this file.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetMyRoleId_s(System.IntPtr l)
    {
        try
        {
            System.Int64 o;
            o = LuaOutputInterface.GetMyRoleId();
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads one GameObject and pushes the Int32 that GetGender returns for it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetGender_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.Int32 o;
            o = LuaOutputInterface.GetGender(a1);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Six fixed arguments in this order: String, two Vector3 values, a Single, a GameObject and a
    /// final String. It pushes the GameObject that SpawnAttachObjectByName returns.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SpawnAttachObjectByName_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            UnityEngine.Vector3 a2;
            checkType(l, 2, out a2);
            UnityEngine.Vector3 a3;
            checkType(l, 3, out a3);
            System.Single a4;
            checkType(l, 4, out a4);
            UnityEngine.GameObject a5;
            checkType<UnityEngine.GameObject>(l, 5, out a5);
            System.String a6;
            checkType(l, 6, out a6);
            UnityEngine.GameObject o;
            // All six values are converted before the call, so a bad argument at any position
            // stops the call before SpawnAttachObjectByName runs.
            o = LuaOutputInterface.SpawnAttachObjectByName(a1, a2, a3, a4, a5, a6);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Seven fixed arguments. It matches SpawnAttachObjectByName_s with an extra GameObject
    /// inserted at index 2, which shifts the two Vector3 values, the Single, the GameObject and the
    /// final String one position right.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SpawnAttachObjectByObject_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            UnityEngine.GameObject a2;
            checkType<UnityEngine.GameObject>(l, 2, out a2);
            UnityEngine.Vector3 a3;
            checkType(l, 3, out a3);
            UnityEngine.Vector3 a4;
            checkType(l, 4, out a4);
            System.Single a5;
            checkType(l, 5, out a5);
            UnityEngine.GameObject a6;
            checkType<UnityEngine.GameObject>(l, 6, out a6);
            System.String a7;
            checkType(l, 7, out a7);
            UnityEngine.GameObject o;
            // The returned GameObject is pushed as the single Lua result.
            o = LuaOutputInterface.SpawnAttachObjectByObject(a1, a2, a3, a4, a5, a6, a7);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// String, GameObject and String, forwarded to DestroyAttachObject; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int DestroyAttachObject_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            UnityEngine.GameObject a2;
            checkType<UnityEngine.GameObject>(l, 2, out a2);
            System.String a3;
            checkType(l, 3, out a3);
            LuaOutputInterface.DestroyAttachObject(a1, a2, a3);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One GameObject, passed to DestroyObject; nothing is returned.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int DestroyObject_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            LuaOutputInterface.DestroyObject(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// No arguments; pushes the GameObject returned by GetGameScene.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetGameScene_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject o;
            o = LuaOutputInterface.GetGameScene();
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32, forwarded to BGLoadStoryScene; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int BGLoadStoryScene_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.BGLoadStoryScene(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// GameObject at index 1 and Camera at index 2; pushes the GameObject returned by
    /// LoadStoryScene.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int LoadStoryScene_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            UnityEngine.Camera a2;
            checkType<UnityEngine.Camera>(l, 2, out a2);
            UnityEngine.GameObject o;
            o = LuaOutputInterface.LoadStoryScene(a1, a2);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes only a Lua function at index 1 and passes it as a parameterless Action to StoryFadeIn;
    /// no value comes back.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int StoryFadeIn_s(System.IntPtr l)
    {
        try
        {
            System.Action a1;
            // With no other arguments, the delegate is read from index 1 rather than index 2 as in
            // the Bind wrappers.
            SLua.LuaDelegation.checkDelegate(l, 1, out a1);
            LuaOutputInterface.StoryFadeIn(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Same layout as StoryFadeIn_s, a single Lua function as Action, forwarded to StoryFadeOut.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int StoryFadeOut_s(System.IntPtr l)
    {
        try
        {
            System.Action a1;
            SLua.LuaDelegation.checkDelegate(l, 1, out a1);
            LuaOutputInterface.StoryFadeOut(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads a GameObject and pushes the Vector3 returned by getPos.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int getPos_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            UnityEngine.Vector3 o;
            o = LuaOutputInterface.getPos(a1);
            // The Vector3 is pushed as one value; a script receives a single result, not three
            // separate numbers.
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// GameObject at index 1 and a Vector3 at index 2, forwarded to setPos; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int setPos_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            UnityEngine.Vector3 a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.setPos(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One GameObject, passed to ResetRotate; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ResetRotate_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            LuaOutputInterface.ResetRotate(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Three PlayAnimation overloads selected by count: 3, 8 or 7 arguments. Each count has one
    /// layout, so the branch order does not matter. None of them pushes a result. Calls with any
    /// other count, for example 4, end in the 'No matched override' error.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlayAnimation_s(System.IntPtr l)
    {
        try
        {
            // The count is read once and compared against 3, then 8, then 7.
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            if (argc == 3)
            {
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                System.String a2;
                checkType(l, 2, out a2);
                System.Int32 a3;
                checkType(l, 3, out a3);
                LuaOutputInterface.PlayAnimation(a1, a2, a3);
                return 0;
            }
            else if (argc == 8)
            {
                // Eight-argument layout: GameObject, Int32, AnimationClip, two Int32 values, then
                // three Single values. Index 3 must hold a clip, not a name or number.
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                System.Int32 a2;
                checkType(l, 2, out a2);
                UnityEngine.AnimationClip a3;
                checkType<UnityEngine.AnimationClip>(l, 3, out a3);
                System.Int32 a4;
                checkType(l, 4, out a4);
                System.Int32 a5;
                checkType(l, 5, out a5);
                System.Single a6;
                checkType(l, 6, out a6);
                System.Single a7;
                checkType(l, 7, out a7);
                System.Single a8;
                checkType(l, 8, out a8);
                LuaOutputInterface.PlayAnimation(a1, a2, a3, a4, a5, a6, a7, a8);
                return 0;
            }
            else if (argc == 7)
            {
                // Seven-argument layout: GameObject, three Int32 values, then three Single values.
                // It is the eight-argument form with an Int32 where the AnimationClip would be and
                // one fewer Int32 after it.
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                System.Int32 a2;
                checkType(l, 2, out a2);
                System.Int32 a3;
                checkType(l, 3, out a3);
                System.Int32 a4;
                checkType(l, 4, out a4);
                System.Single a5;
                checkType(l, 5, out a5);
                System.Single a6;
                checkType(l, 6, out a6);
                System.Single a7;
                checkType(l, 7, out a7);
                LuaOutputInterface.PlayAnimation(a1, a2, a3, a4, a5, a6, a7);
                return 0;
            }
            // Raised for any argument count other than 3, 7 or 8.
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// GameObject and Int32, forwarded to StopAnimation; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int StopAnimation_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.StopAnimation(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Two GameObjects, passed to UpdateActorGroundEffect in stack order; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int UpdateActorGroundEffect_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            UnityEngine.GameObject a2;
            checkType<UnityEngine.GameObject>(l, 2, out a2);
            LuaOutputInterface.UpdateActorGroundEffect(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Four PlayDance overloads. A 5-argument call and a 3-argument call are each decided by count
    /// alone. Both 4-argument forms share the count and are told apart by matchType on the type at
    /// index 3. The AnimationClip form is tested before the Int32 form, so PlayDance(obj, 2, clip,
    /// 0.5) takes the second branch. PlayDance(obj, 2, 3, 0.5) fails that test at index 3 and falls
    /// through to the last branch.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlayDance_s(System.IntPtr l)
    {
        try
        {
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            // Five-argument layout: GameObject, Int32, AnimationClip, Int32, Single.
            if (argc == 5)
            {
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                System.Int32 a2;
                checkType(l, 2, out a2);
                UnityEngine.AnimationClip a3;
                checkType<UnityEngine.AnimationClip>(l, 3, out a3);
                System.Int32 a4;
                checkType(l, 4, out a4);
                System.Single a5;
                checkType(l, 5, out a5);
                LuaOutputInterface.PlayDance(a1, a2, a3, a4, a5);
                return 0;
            }
            else if (matchType(l, argc, 1, typeof(UnityEngine.GameObject), typeof(System.Int32), typeof(UnityEngine.AnimationClip), typeof(System.Single)))
            {
                // Four-argument form with an AnimationClip at index 3 and a Single at index 4.
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                System.Int32 a2;
                checkType(l, 2, out a2);
                UnityEngine.AnimationClip a3;
                checkType<UnityEngine.AnimationClip>(l, 3, out a3);
                System.Single a4;
                checkType(l, 4, out a4);
                LuaOutputInterface.PlayDance(a1, a2, a3, a4);
                return 0;
            }
            else if (argc == 3)
            {
                // Three-argument form: GameObject, Int32, Single, with no clip.
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                System.Int32 a2;
                checkType(l, 2, out a2);
                System.Single a3;
                checkType(l, 3, out a3);
                LuaOutputInterface.PlayDance(a1, a2, a3);
                return 0;
            }
            else if (matchType(l, argc, 1, typeof(UnityEngine.GameObject), typeof(System.Int32), typeof(System.Int32), typeof(System.Single)))
            {
                // Four-argument form with an Int32 at index 3 in place of the clip; reached only
                // when the clip signature above did not match.
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                System.Int32 a2;
                checkType(l, 2, out a2);
                System.Int32 a3;
                checkType(l, 3, out a3);
                System.Single a4;
                checkType(l, 4, out a4);
                LuaOutputInterface.PlayDance(a1, a2, a3, a4);
                return 0;
            }
            // Raised when the count is not 3, 4 or 5, or when a 4-argument call fits neither
            // 4-argument signature.
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One GameObject, forwarded to ActionCardBegin; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ActionCardBegin_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            LuaOutputInterface.ActionCardBegin(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One GameObject, forwarded to PlayPlayerIdle; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlayPlayerIdle_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            LuaOutputInterface.PlayPlayerIdle(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One GameObject, forwarded to ActionCardEnd; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ActionCardEnd_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            LuaOutputInterface.ActionCardEnd(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// GameObject, Int32 and Single, forwarded to SetSpeedBy. It differs from SetSpeed_s by the
    /// Int32 at index 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetSpeedBy_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            System.Single a3;
            checkType(l, 3, out a3);
            LuaOutputInterface.SetSpeedBy(a1, a2, a3);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// GameObject and Single, forwarded to SetSpeed; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetSpeed_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.Single a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.SetSpeed(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32, forwarded to SetCameraState; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetCameraState_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.SetCameraState(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// String, Int32 and Single, forwarded to PlayCamera; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlayCamera_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            System.Single a3;
            checkType(l, 3, out a3);
            LuaOutputInterface.PlayCamera(a1, a2, a3);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Single, forwarded to SetCameraSpeed; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetCameraSpeed_s(System.IntPtr l)
    {
        try
        {
            System.Single a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.SetCameraSpeed(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Two PlayFaceAnim overloads chosen by count. Five arguments mean (GameObject, Int32, Single,
    /// Single, Single). Six arguments insert an AnimationClip at index 3 before the three Single
    /// values. Neither branch returns a value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlayFaceAnim_s(System.IntPtr l)
    {
        try
        {
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            if (argc == 5)
            {
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                System.Int32 a2;
                checkType(l, 2, out a2);
                System.Single a3;
                checkType(l, 3, out a3);
                System.Single a4;
                checkType(l, 4, out a4);
                System.Single a5;
                checkType(l, 5, out a5);
                LuaOutputInterface.PlayFaceAnim(a1, a2, a3, a4, a5);
                return 0;
            }
            else if (argc == 6)
            {
                // Six-argument form: index 3 is read as an AnimationClip, and the three Single
                // values move to indices 4 to 6.
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                System.Int32 a2;
                checkType(l, 2, out a2);
                UnityEngine.AnimationClip a3;
                checkType<UnityEngine.AnimationClip>(l, 3, out a3);
                System.Single a4;
                checkType(l, 4, out a4);
                System.Single a5;
                checkType(l, 5, out a5);
                System.Single a6;
                checkType(l, 6, out a6);
                LuaOutputInterface.PlayFaceAnim(a1, a2, a3, a4, a5, a6);
                return 0;
            }
            // Raised for any count other than 5 or 6.
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// GameObject and Int32, forwarded to SetFaceIdleAndPlay; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetFaceIdleAndPlay_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.SetFaceIdleAndPlay(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// GameObject and Int32, forwarded to StopFaceAnim; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int StopFaceAnim_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.StopFaceAnim(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Five fixed arguments: GameObject, String, two Int32 values and a Single. It differs from the
    /// actor PlayAnimation forms by taking a String at index 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlayMonsterAnim_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.String a2;
            checkType(l, 2, out a2);
            System.Int32 a3;
            checkType(l, 3, out a3);
            System.Int32 a4;
            checkType(l, 4, out a4);
            System.Single a5;
            checkType(l, 5, out a5);
            LuaOutputInterface.PlayMonsterAnim(a1, a2, a3, a4, a5);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// GameObject and String, forwarded to SetMonsterFaceIdleAndPlay; the String here plays the
    /// role the Int32 plays in SetFaceIdleAndPlay_s.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetMonsterFaceIdleAndPlay_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.String a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.SetMonsterFaceIdleAndPlay(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// GameObject, String and three Single values, forwarded to PlayMonsterFaceAnim; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlayMonsterFaceAnim_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.String a2;
            checkType(l, 2, out a2);
            System.Single a3;
            checkType(l, 3, out a3);
            System.Single a4;
            checkType(l, 4, out a4);
            System.Single a5;
            checkType(l, 5, out a5);
            LuaOutputInterface.PlayMonsterFaceAnim(a1, a2, a3, a4, a5);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Accepts a value of any type at index 1, read as System.Object, and pushes the String that
    /// GetTypeName returns for it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetTypeName_s(System.IntPtr l)
    {
        try
        {
            System.Object a1;
            // Reading as System.Object means the conversion does not restrict the argument to a
            // Unity type.
            checkType<System.Object>(l, 1, out a1);
            System.String o;
            o = LuaOutputInterface.GetTypeName(a1);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// GameObject and String, forwarded to PlayCameraAnim; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlayCameraAnim_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.String a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.PlayCameraAnim(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Same arguments as PlayCameraAnim_s (GameObject, String) but calls ForcePlayCameraAnim.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ForcePlayCameraAnim_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.String a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.ForcePlayCameraAnim(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One GameObject, forwarded to StopAllAnimations; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int StopAllAnimations_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            LuaOutputInterface.StopAllAnimations(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Two Int32 values followed by two Lua functions, each wrapped as a parameterless Action; all
    /// four go to ShowMissionAcceptBox.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ShowMissionAcceptBox_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            System.Action a3;
            // The two callbacks are read in stack order, index 3 then index 4, and passed to
            // ShowMissionAcceptBox in that same order.
            SLua.LuaDelegation.checkDelegate(l, 3, out a3);
            System.Action a4;
            SLua.LuaDelegation.checkDelegate(l, 4, out a4);
            LuaOutputInterface.ShowMissionAcceptBox(a1, a2, a3, a4);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Int32 and Boolean in; pushes the GameObject returned by CreateStory.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int CreateStory_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.Boolean a2;
            checkType(l, 2, out a2);
            UnityEngine.GameObject o;
            o = LuaOutputInterface.CreateStory(a1, a2);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One GameObject, forwarded to PlayStory; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlayStory_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            LuaOutputInterface.PlayStory(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// GameObject and String in; pushes the Vector3 returned by GetWorldPos.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetWorldPos_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.String a2;
            checkType(l, 2, out a2);
            UnityEngine.Vector3 o;
            o = LuaOutputInterface.GetWorldPos(a1, a2);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// GameObject, String and Camera in; pushes the Vector3 that GetScreenPos returns. It differs
    /// from GetWorldPos_s by the Camera at index 3.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetScreenPos_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.String a2;
            checkType(l, 2, out a2);
            UnityEngine.Camera a3;
            checkType<UnityEngine.Camera>(l, 3, out a3);
            UnityEngine.Vector3 o;
            o = LuaOutputInterface.GetScreenPos(a1, a2, a3);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// One Int32, forwarded to DestroyStory; the story is identified by number, not by the
    /// GameObject CreateStory_s returned.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int DestroyStory_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.DestroyStory(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Five fixed arguments: Int32, two Lua functions as parameterless Actions, then two Booleans.
    /// It pushes the GameObject returned by CreateDialog.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int CreateDialog_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.Action a2;
            // The Lua function at index 3 becomes the second Action argument; the two callbacks
            // keep their stack order when passed to CreateDialog.
            SLua.LuaDelegation.checkDelegate(l, 2, out a2);
            System.Action a3;
            SLua.LuaDelegation.checkDelegate(l, 3, out a3);
            System.Boolean a4;
            checkType(l, 4, out a4);
            System.Boolean a5;
            checkType(l, 5, out a5);
            UnityEngine.GameObject o;
            o = LuaOutputInterface.CreateDialog(a1, a2, a3, a4, a5);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32, forwarded to DialogEntityEnter; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int DialogEntityEnter_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.DialogEntityEnter(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32, forwarded to DialogEntityExit; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int DialogEntityExit_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.DialogEntityExit(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes a DialogButtonType value from index 1 and passes it to SetDialogType; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetDialogType_s(System.IntPtr l)
    {
        try
        {
            DialogButtonType a1;
            // checkEnum reads the Lua value at index 1 and converts it to DialogButtonType, so
            // scripts pass the enum's numeric value.
            checkEnum<DialogButtonType>(l, 1, out a1);
            LuaOutputInterface.SetDialogType(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Boolean, forwarded to SetDialogButtonActive.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetDialogButtonActive_s(System.IntPtr l)
    {
        try
        {
            System.Boolean a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.SetDialogButtonActive(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One String, forwarded to SetDialogOKName.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetDialogOKName_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.SetDialogOKName(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One String, forwarded to SetDialogCancelName.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetDialogCancelName_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.SetDialogCancelName(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32, forwarded to PlayDialog.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlayDialog_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.PlayDialog(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32, forwarded to CloseDialog.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int CloseDialog_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.CloseDialog(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32 in; pushes the GameObject returned by SimpleDialog_Create.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SimpleDialog_Create_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            UnityEngine.GameObject o;
            o = LuaOutputInterface.SimpleDialog_Create(a1);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32, forwarded to SimpleDialog_ShowContent; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SimpleDialog_ShowContent_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.SimpleDialog_ShowContent(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32, forwarded to SimpleDialog_Close; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SimpleDialog_Close_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.SimpleDialog_Close(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One String, forwarded to CreateComic; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int CreateComic_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.CreateComic(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// A String and a Lua function, forwarded to PlayComic; nothing is returned.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlayComic_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            System.Action<System.String> a2;
            // The function at index 2 becomes an Action<String>, so C# can call back into Lua with
            // one string argument.
            SLua.LuaDelegation.checkDelegate(l, 2, out a2);
            LuaOutputInterface.PlayComic(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Same layout as PlayComic_s, a String and an Action&lt;String&gt;, but it calls
    /// CreateAndPlayComic.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int CreateAndPlayComic_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            System.Action<System.String> a2;
            SLua.LuaDelegation.checkDelegate(l, 2, out a2);
            LuaOutputInterface.CreateAndPlayComic(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One String, forwarded to StopComic.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int StopComic_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.StopComic(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// No arguments and no result; calls ShowOSUGuidePanel.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ShowOSUGuidePanel_s(System.IntPtr l)
    {
        try
        {
            LuaOutputInterface.ShowOSUGuidePanel();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Boolean, forwarded to OSUGuideSetRoleActive.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int OSUGuideSetRoleActive_s(System.IntPtr l)
    {
        try
        {
            System.Boolean a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.OSUGuideSetRoleActive(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32, forwarded to OSUGuideSetScore.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int OSUGuideSetScore_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.OSUGuideSetScore(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32, forwarded to OSUGuideSetCombo.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int OSUGuideSetCombo_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.OSUGuideSetCombo(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Eight fixed arguments, forwarded in stack order to OSUGuideLoadKey: an Int32, an
    /// OSUGuideKeyType, a Vector3 and two Booleans, then three Lua functions. The callbacks are
    /// wrapped as Action&lt;Int32&gt;, Action&lt;Int32, Int32&gt; and Action&lt;Int32&gt;.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int OSUGuideLoadKey_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            OSUGuideKeyType a2;
            // The key type at index 2 is read with checkEnum, so the script passes the numeric
            // value of OSUGuideKeyType.
            checkEnum<OSUGuideKeyType>(l, 2, out a2);
            UnityEngine.Vector3 a3;
            checkType(l, 3, out a3);
            System.Boolean a4;
            checkType(l, 4, out a4);
            System.Boolean a5;
            checkType(l, 5, out a5);
            System.Action<System.Int32> a6;
            // Index 7 is the only callback here taking two Int32 arguments; the ones at indices 6
            // and 8 take one.
            SLua.LuaDelegation.checkDelegate(l, 6, out a6);
            System.Action<System.Int32, System.Int32> a7;
            SLua.LuaDelegation.checkDelegate(l, 7, out a7);
            System.Action<System.Int32> a8;
            SLua.LuaDelegation.checkDelegate(l, 8, out a8);
            LuaOutputInterface.OSUGuideLoadKey(a1, a2, a3, a4, a5, a6, a7, a8);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32, forwarded to OUSStepKey; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int OUSStepKey_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.OUSStepKey(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// No arguments and no result; calls OSUGuideOver.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int OSUGuideOver_s(System.IntPtr l)
    {
        try
        {
            LuaOutputInterface.OSUGuideOver();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// No arguments and no result; calls ShowTaikoGuidePanel.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ShowTaikoGuidePanel_s(System.IntPtr l)
    {
        try
        {
            LuaOutputInterface.ShowTaikoGuidePanel();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32, forwarded to TaikoGuideSetScore.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int TaikoGuideSetScore_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.TaikoGuideSetScore(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Three Int32 values, a Boolean and one Lua function wrapped as Action&lt;Int32, Int32&gt;,
    /// forwarded to TaikoGuideLoadKey.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int TaikoGuideLoadKey_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            System.Int32 a3;
            checkType(l, 3, out a3);
            System.Boolean a4;
            checkType(l, 4, out a4);
            System.Action<System.Int32, System.Int32> a5;
            // The callback sits last, at index 5, so the four plain values must all be present
            // before it.
            SLua.LuaDelegation.checkDelegate(l, 5, out a5);
            LuaOutputInterface.TaikoGuideLoadKey(a1, a2, a3, a4, a5);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Boolean, forwarded to TaikoGuideShowKey.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int TaikoGuideShowKey_s(System.IntPtr l)
    {
        try
        {
            System.Boolean a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.TaikoGuideShowKey(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// No arguments and no result; calls TaikoGuideOver.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int TaikoGuideOver_s(System.IntPtr l)
    {
        try
        {
            LuaOutputInterface.TaikoGuideOver();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// No arguments and no result; calls ShowAUGuidePanel.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ShowAUGuidePanel_s(System.IntPtr l)
    {
        try
        {
            LuaOutputInterface.ShowAUGuidePanel();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Boolean, forwarded to AUGuideSetRoleActive.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int AUGuideSetRoleActive_s(System.IntPtr l)
    {
        try
        {
            System.Boolean a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.AUGuideSetRoleActive(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32, forwarded to AUGuideSetScore.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int AUGuideSetScore_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.AUGuideSetScore(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32, forwarded to AUGuideSetCombo.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int AUGuideSetCombo_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.AUGuideSetCombo(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Int32, two Booleans, then an Action&lt;Int32&gt; and an Action&lt;Int32, Int32&gt;,
    /// forwarded to AUGuideLoadKey. It has three fewer parameters than OSUGuideLoadKey_s: no key
    /// type, no Vector3 and no third callback.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int AUGuideLoadKey_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.Boolean a2;
            checkType(l, 2, out a2);
            System.Boolean a3;
            checkType(l, 3, out a3);
            System.Action<System.Int32> a4;
            SLua.LuaDelegation.checkDelegate(l, 4, out a4);
            System.Action<System.Int32, System.Int32> a5;
            SLua.LuaDelegation.checkDelegate(l, 5, out a5);
            LuaOutputInterface.AUGuideLoadKey(a1, a2, a3, a4, a5);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32, forwarded to AUStepKey.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int AUStepKey_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.AUStepKey(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// No arguments and no result; calls AUGuideOver.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int AUGuideOver_s(System.IntPtr l)
    {
        try
        {
            LuaOutputInterface.AUGuideOver();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes a single Lua function at index 1, wrapped as Action&lt;Int32&gt;, and passes it to
    /// AUGuideTrainStart.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int AUGuideTrainStart_s(System.IntPtr l)
    {
        try
        {
            System.Action<System.Int32> a1;
            SLua.LuaDelegation.checkDelegate(l, 1, out a1);
            LuaOutputInterface.AUGuideTrainStart(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One String, forwarded to DestroyPanel; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int DestroyPanel_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.DestroyPanel(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes a PlayType value and pushes the GameObject that PlayCourse returns.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlayCourse_s(System.IntPtr l)
    {
        try
        {
            PlayType a1;
            // checkEnum converts the Lua value at index 1 to PlayType, so the script passes the
            // numeric value of the enum member.
            checkEnum<PlayType>(l, 1, out a1);
            UnityEngine.GameObject o;
            o = LuaOutputInterface.PlayCourse(a1);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Same PlayType argument as PlayCourse_s, forwarded to StopCourse, with no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int StopCourse_s(System.IntPtr l)
    {
        try
        {
            PlayType a1;
            checkEnum<PlayType>(l, 1, out a1);
            LuaOutputInterface.StopCourse(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32, forwarded to StopMission.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int StopMission_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.StopMission(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// No arguments and no result; calls MissionAutoAccept.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int MissionAutoAccept_s(System.IntPtr l)
    {
        try
        {
            LuaOutputInterface.MissionAutoAccept();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// A String and a parameterless Action from the Lua function at index 2, forwarded to
    /// ShowMissionSkipPanel.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ShowMissionSkipPanel_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            System.Action a2;
            SLua.LuaDelegation.checkDelegate(l, 2, out a2);
            LuaOutputInterface.ShowMissionSkipPanel(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// No arguments and no result; calls HideMissionSkipPanel.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int HideMissionSkipPanel_s(System.IntPtr l)
    {
        try
        {
            LuaOutputInterface.HideMissionSkipPanel();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Int32 and an Action&lt;Int32&gt; in; pushes the Boolean that Fixup returns as one Lua
    /// boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int Fixup_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.Action<System.Int32> a2;
            SLua.LuaDelegation.checkDelegate(l, 2, out a2);
            System.Boolean o;
            o = LuaOutputInterface.Fixup(a1, a2);
            // The Boolean is pushed after Fixup returns; it is the only value the script receives.
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Two Int32 values, forwarded to AvatarMatchGuide; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int AvatarMatchGuide_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.AvatarMatchGuide(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Two ShowRewardsView overloads chosen by count; neither pushes a result. Four arguments mean
    /// (List&lt;RALSAVO.ItemBase&gt;, Single, Action, String). Five mean (List&lt;Int32&gt;,
    /// List&lt;UInt32&gt;, Single, Action, String). In both, the last three positions are the same
    /// Single, Action and String, so the five-argument form replaces the single item list with two
    /// lists.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ShowRewardsView_s(System.IntPtr l)
    {
        try
        {
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            if (argc == 4)
            {
                // The four-argument branch needs index 1 to convert to a List of RALSAVO.ItemBase;
                // a plain table of numbers belongs to the five-argument form instead.
                System.Collections.Generic.List<RALSAVO.ItemBase> a1;
                checkType<System.Collections.Generic.List<RALSAVO.ItemBase>>(l, 1, out a1);
                System.Single a2;
                checkType(l, 2, out a2);
                System.Action a3;
                SLua.LuaDelegation.checkDelegate(l, 3, out a3);
                System.String a4;
                checkType(l, 4, out a4);
                LuaOutputInterface.ShowRewardsView(a1, a2, a3, a4);
                return 0;
            }
            else if (argc == 5)
            {
                // Five-argument branch: index 1 is read as List<Int32> and index 2 as
                // List<UInt32>, and the trailing arguments shift one position right.
                System.Collections.Generic.List<System.Int32> a1;
                checkType<System.Collections.Generic.List<System.Int32>>(l, 1, out a1);
                System.Collections.Generic.List<System.UInt32> a2;
                checkType<System.Collections.Generic.List<System.UInt32>>(l, 2, out a2);
                System.Single a3;
                checkType(l, 3, out a3);
                System.Action a4;
                SLua.LuaDelegation.checkDelegate(l, 4, out a4);
                System.String a5;
                checkType(l, 5, out a5);
                LuaOutputInterface.ShowRewardsView(a1, a2, a3, a4, a5);
                return 0;
            }
            // Raised for any count other than 4 or 5.
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Two Int32 values, a Single and a parameterless Action, forwarded to ShowRewardView; this
    /// singular form passes no list.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ShowRewardView_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            System.Single a3;
            checkType(l, 3, out a3);
            System.Action a4;
            SLua.LuaDelegation.checkDelegate(l, 4, out a4);
            LuaOutputInterface.ShowRewardView(a1, a2, a3, a4);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Two Int32 values, forwarded to SendTaskAction; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SendTaskAction_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.SendTaskAction(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32, forwarded to SetDataFlag; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetDataFlag_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.SetDataFlag(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Int32 in; pushes the Boolean that IsMissionCompleted returns.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int IsMissionCompleted_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.Boolean o;
            o = LuaOutputInterface.IsMissionCompleted(a1);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// No arguments and no result; calls ShowLevelNotice.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ShowLevelNotice_s(System.IntPtr l)
    {
        try
        {
            LuaOutputInterface.ShowLevelNotice();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// No arguments and no result; calls ShowUnlockNotice.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ShowUnlockNotice_s(System.IntPtr l)
    {
        try
        {
            LuaOutputInterface.ShowUnlockNotice();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One Boolean, forwarded to SetGuideHelperPanelVisible.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetGuideHelperPanelVisible_s(System.IntPtr l)
    {
        try
        {
            System.Boolean a1;
            checkType(l, 1, out a1);
            LuaOutputInterface.SetGuideHelperPanelVisible(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes one RALSAVO.GuideStage value and passes it to SetGuidePoint.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetGuidePoint_s(System.IntPtr l)
    {
        try
        {
            RALSAVO.GuideStage a1;
            // checkEnum converts the Lua value at index 1 to RALSAVO.GuideStage, so scripts pass
            // its numeric value.
            checkEnum<RALSAVO.GuideStage>(l, 1, out a1);
            LuaOutputInterface.SetGuidePoint(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Three AdjustHeight overloads tried in order: (GameObject, Single) by matchType, one
    /// GameObject by count, then (GameObject, GameObject) by matchType. The two-argument forms
    /// share a count and are told apart by the type at index 2. AdjustHeight(obj, 1.5) matches the
    /// first branch, while AdjustHeight(obj, other) fails it and reaches the third.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int AdjustHeight_s(System.IntPtr l)
    {
        try
        {
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            // Tested first, so a two-argument call whose second value fits Single never reaches
            // the GameObject form.
            if (matchType(l, argc, 1, typeof(UnityEngine.GameObject), typeof(System.Single)))
            {
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                System.Single a2;
                checkType(l, 2, out a2);
                LuaOutputInterface.AdjustHeight(a1, a2);
                return 0;
            }
            else if (argc == 1)
            {
                // One-argument form, picked by count alone.
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                LuaOutputInterface.AdjustHeight(a1);
                return 0;
            }
            else if (matchType(l, argc, 1, typeof(UnityEngine.GameObject), typeof(UnityEngine.GameObject)))
            {
                // Two-GameObject form; reached only after the (GameObject, Single) check has
                // failed for a two-argument call.
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                UnityEngine.GameObject a2;
                checkType<UnityEngine.GameObject>(l, 2, out a2);
                LuaOutputInterface.AdjustHeight(a1, a2);
                return 0;
            }
            // Raised when the count is not 1 or 2, or when a two-argument call fits neither
            // two-argument signature.
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Two ResetHeight overloads chosen by count: one GameObject, or two GameObjects. Unlike
    /// AdjustHeight_s there is no Single form, so types are not checked when picking a branch.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ResetHeight_s(System.IntPtr l)
    {
        try
        {
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            if (argc == 1)
            {
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                LuaOutputInterface.ResetHeight(a1);
                return 0;
            }
            else if (argc == 2)
            {
                UnityEngine.GameObject a1;
                checkType<UnityEngine.GameObject>(l, 1, out a1);
                UnityEngine.GameObject a2;
                checkType<UnityEngine.GameObject>(l, 2, out a2);
                LuaOutputInterface.ResetHeight(a1, a2);
                return 0;
            }
            // Raised for any count other than 1 or 2.
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes an Animation component rather than a GameObject, plus a String and an Int32, and
    /// forwards them to SetAnimationStateLayer.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int SetAnimationStateLayer_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.Animation a1;
            // Index 1 must convert to UnityEngine.Animation itself; passing the owning GameObject
            // does not satisfy this conversion.
            checkType<UnityEngine.Animation>(l, 1, out a1);
            System.String a2;
            checkType(l, 2, out a2);
            System.Int32 a3;
            checkType(l, 3, out a3);
            LuaOutputInterface.SetAnimationStateLayer(a1, a2, a3);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// GameObject and Int32, forwarded to DisableDynamicBoneFrame; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int DisableDynamicBoneFrame_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.DisableDynamicBoneFrame(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Five StringFormat overloads that differ only in how many Strings they take, from 2 to 6. The
    /// count selects the overload; a call with three strings, for example, reaches StringFormat(a1,
    /// a2, a3). Every branch pushes the resulting String as one value. One string, or seven or
    /// more, ends in the 'No matched override' error.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int StringFormat_s(System.IntPtr l)
    {
        try
        {
            // Every position is read as a String, so the argument count is the only thing that
            // separates the branches.
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            if (argc == 2)
            {
                System.String a1;
                checkType(l, 1, out a1);
                System.String a2;
                checkType(l, 2, out a2);
                System.String o = LuaOutputInterface.StringFormat(a1, a2);
                pushValue(l, o);
                return 1;
            }
            else if (argc == 3)
            {
                System.String a1;
                checkType(l, 1, out a1);
                System.String a2;
                checkType(l, 2, out a2);
                System.String a3;
                checkType(l, 3, out a3);
                System.String o = LuaOutputInterface.StringFormat(a1, a2, a3);
                pushValue(l, o);
                return 1;
            }
            else if (argc == 4)
            {
                System.String a1;
                checkType(l, 1, out a1);
                System.String a2;
                checkType(l, 2, out a2);
                System.String a3;
                checkType(l, 3, out a3);
                System.String a4;
                checkType(l, 4, out a4);
                System.String o = LuaOutputInterface.StringFormat(a1, a2, a3, a4);
                pushValue(l, o);
                return 1;
            }
            else if (argc == 5)
            {
                System.String a1;
                checkType(l, 1, out a1);
                System.String a2;
                checkType(l, 2, out a2);
                System.String a3;
                checkType(l, 3, out a3);
                System.String a4;
                checkType(l, 4, out a4);
                System.String a5;
                checkType(l, 5, out a5);
                System.String o = LuaOutputInterface.StringFormat(a1, a2, a3, a4, a5);
                pushValue(l, o);
                return 1;
            }
            else if (argc == 6)
            {
                System.String a1;
                checkType(l, 1, out a1);
                System.String a2;
                checkType(l, 2, out a2);
                System.String a3;
                checkType(l, 3, out a3);
                System.String a4;
                checkType(l, 4, out a4);
                System.String a5;
                checkType(l, 5, out a5);
                System.String a6;
                checkType(l, 6, out a6);
                System.String o = LuaOutputInterface.StringFormat(a1, a2, a3, a4, a5, a6);
                pushValue(l, o);
                return 1;
            }
            // Raised for counts below 2 or above 6.
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// One String in; pushes the String that GetString returns as one result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetString_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            System.String o = LuaOutputInterface.GetString(a1);
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// GameObject and int, forwarded to PlayEffect; no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int PlayEffect_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            // Declared as int rather than System.Int32; both name the same type, so the conversion
            // matches the other integer reads.
            int a2;
            checkType(l, 2, out a2);
            LuaOutputInterface.PlayEffect(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Getter for the static startTime field, registered by name in reg. It pushes the current
    /// value as one result and reads no arguments.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_startTime(System.IntPtr l)
    {
        try
        {
            // The field is read at call time, so each Lua access sees the latest value assigned
            // from either C# or Lua.
            pushValue(l, LuaOutputInterface.startTime);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Setter for the static startTime field, paired with get_startTime in reg. It stores the
    /// number it receives into LuaOutputInterface.startTime and pushes nothing.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_startTime(System.IntPtr l)
    {
        try
        {
            System.Single v;
            // The new value is read from index 2, one slot past index 1, and converted to Single
            // before it is stored.
            checkType(l, 2, out v);
            LuaOutputInterface.startTime = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Getter for InGame. reg registers no setter for it, so this file gives Lua no way to assign
    /// InGame.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_InGame(System.IntPtr l)
    {
        try
        {
            pushValue(l, LuaOutputInterface.InGame);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Builds the Lua binding for LuaOutputInterface and must run before scripts use it. It opens
    /// the type table, registers each wrapper and both properties, and finishes with
    /// createTypeMetatable. Every addMember relies on the tables that getTypeTable left on the
    /// stack, so all of them must stay between that call and the final one.
    /// </summary>
    public static void reg(System.IntPtr l)
    {
        // Opens the tables for the Lua name LuaOutputInterface; this string is the global name
        // scripts use, independent of the wrapper's C# class name.
        getTypeTable(l, "LuaOutputInterface");
        // SLua's addMember takes the Lua-visible name from the C# method name. A name without _s,
        // like this one, is stored among instance members, so renaming a wrapper changes what
        // scripts must call.
        addMember(l, new LuaInterface.LuaCSFunction(BindDialogOKHandler));
        addMember(l, new LuaInterface.LuaCSFunction(BindDialogCancelHandler));
        // From here on the wrappers end in _s; addMember strips that suffix and stores them on the
        // static table, so scripts call LuaOutputInterface.GetSeverTime, not GetSeverTime_s.
        addMember(l, new LuaInterface.LuaCSFunction(GetSeverTime_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetCreateRoleTime_s));
        addMember(l, new LuaInterface.LuaCSFunction(IsNull_s));
        addMember(l, new LuaInterface.LuaCSFunction(onEffectEnd_s));
        addMember(l, new LuaInterface.LuaCSFunction(MissionExitRoom_s));
        addMember(l, new LuaInterface.LuaCSFunction(CreateMonster_s));
        addMember(l, new LuaInterface.LuaCSFunction(CreateMyPlayer_s));
        addMember(l, new LuaInterface.LuaCSFunction(CreatePlayerAvatarStyle_s));
        addMember(l, new LuaInterface.LuaCSFunction(CreatePlayer_s));
        addMember(l, new LuaInterface.LuaCSFunction(CreateDancePlayer_s));
        addMember(l, new LuaInterface.LuaCSFunction(SetActorHasSpecialIdle_s));
        addMember(l, new LuaInterface.LuaCSFunction(RemoveEntity_s));
        addMember(l, new LuaInterface.LuaCSFunction(Wear_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetBone_s));
        addMember(l, new LuaInterface.LuaCSFunction(SetShadow_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlayParticle_s));
        addMember(l, new LuaInterface.LuaCSFunction(ShowAskForFriend_s));
        addMember(l, new LuaInterface.LuaCSFunction(TakeOverMusicBox_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlayBG_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlayOtherBG_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlaySoundEffect_s));
        addMember(l, new LuaInterface.LuaCSFunction(StopSoundEffect_s));
        addMember(l, new LuaInterface.LuaCSFunction(ShowPlayerListPanel_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlayDanceIdle_s));
        addMember(l, new LuaInterface.LuaCSFunction(SetGameObjectLayer_s));
        addMember(l, new LuaInterface.LuaCSFunction(LoadActorAnimation_s));
        addMember(l, new LuaInterface.LuaCSFunction(RemoveActorAnimation_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetActorAnimation_s));
        addMember(l, new LuaInterface.LuaCSFunction(AddDance_s));
        addMember(l, new LuaInterface.LuaCSFunction(LoadDances_s));
        addMember(l, new LuaInterface.LuaCSFunction(RemoveAllDances_s));
        addMember(l, new LuaInterface.LuaCSFunction(LoadFaceAnimation_s));
        addMember(l, new LuaInterface.LuaCSFunction(RemoveFaceAnimation_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetFaceAnimation_s));
        addMember(l, new LuaInterface.LuaCSFunction(LoadOtherAnimation_s));
        addMember(l, new LuaInterface.LuaCSFunction(RemoveOtherAnimation_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetOtherAnimation_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetMainCameraObject_s));
        addMember(l, new LuaInterface.LuaCSFunction(LoadCameraAnimation_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetCameraAnimation_s));
        addMember(l, new LuaInterface.LuaCSFunction(RemoveCameraAnimation_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetMonsterName_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetActorName_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetMyName_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetMyGender_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetMyRoleId_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetGender_s));
        addMember(l, new LuaInterface.LuaCSFunction(SpawnAttachObjectByName_s));
        addMember(l, new LuaInterface.LuaCSFunction(SpawnAttachObjectByObject_s));
        addMember(l, new LuaInterface.LuaCSFunction(DestroyAttachObject_s));
        addMember(l, new LuaInterface.LuaCSFunction(DestroyObject_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetGameScene_s));
        addMember(l, new LuaInterface.LuaCSFunction(BGLoadStoryScene_s));
        addMember(l, new LuaInterface.LuaCSFunction(LoadStoryScene_s));
        addMember(l, new LuaInterface.LuaCSFunction(StoryFadeIn_s));
        addMember(l, new LuaInterface.LuaCSFunction(StoryFadeOut_s));
        addMember(l, new LuaInterface.LuaCSFunction(getPos_s));
        addMember(l, new LuaInterface.LuaCSFunction(setPos_s));
        addMember(l, new LuaInterface.LuaCSFunction(ResetRotate_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlayAnimation_s));
        addMember(l, new LuaInterface.LuaCSFunction(StopAnimation_s));
        addMember(l, new LuaInterface.LuaCSFunction(UpdateActorGroundEffect_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlayDance_s));
        addMember(l, new LuaInterface.LuaCSFunction(ActionCardBegin_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlayPlayerIdle_s));
        addMember(l, new LuaInterface.LuaCSFunction(ActionCardEnd_s));
        addMember(l, new LuaInterface.LuaCSFunction(SetSpeedBy_s));
        addMember(l, new LuaInterface.LuaCSFunction(SetSpeed_s));
        addMember(l, new LuaInterface.LuaCSFunction(SetCameraState_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlayCamera_s));
        addMember(l, new LuaInterface.LuaCSFunction(SetCameraSpeed_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlayFaceAnim_s));
        addMember(l, new LuaInterface.LuaCSFunction(SetFaceIdleAndPlay_s));
        addMember(l, new LuaInterface.LuaCSFunction(StopFaceAnim_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlayMonsterAnim_s));
        addMember(l, new LuaInterface.LuaCSFunction(SetMonsterFaceIdleAndPlay_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlayMonsterFaceAnim_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetTypeName_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlayCameraAnim_s));
        addMember(l, new LuaInterface.LuaCSFunction(ForcePlayCameraAnim_s));
        addMember(l, new LuaInterface.LuaCSFunction(StopAllAnimations_s));
        addMember(l, new LuaInterface.LuaCSFunction(ShowMissionAcceptBox_s));
        addMember(l, new LuaInterface.LuaCSFunction(CreateStory_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlayStory_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetWorldPos_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetScreenPos_s));
        addMember(l, new LuaInterface.LuaCSFunction(DestroyStory_s));
        addMember(l, new LuaInterface.LuaCSFunction(CreateDialog_s));
        addMember(l, new LuaInterface.LuaCSFunction(DialogEntityEnter_s));
        addMember(l, new LuaInterface.LuaCSFunction(DialogEntityExit_s));
        addMember(l, new LuaInterface.LuaCSFunction(SetDialogType_s));
        addMember(l, new LuaInterface.LuaCSFunction(SetDialogButtonActive_s));
        addMember(l, new LuaInterface.LuaCSFunction(SetDialogOKName_s));
        addMember(l, new LuaInterface.LuaCSFunction(SetDialogCancelName_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlayDialog_s));
        addMember(l, new LuaInterface.LuaCSFunction(CloseDialog_s));
        addMember(l, new LuaInterface.LuaCSFunction(SimpleDialog_Create_s));
        addMember(l, new LuaInterface.LuaCSFunction(SimpleDialog_ShowContent_s));
        addMember(l, new LuaInterface.LuaCSFunction(SimpleDialog_Close_s));
        addMember(l, new LuaInterface.LuaCSFunction(CreateComic_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlayComic_s));
        addMember(l, new LuaInterface.LuaCSFunction(CreateAndPlayComic_s));
        addMember(l, new LuaInterface.LuaCSFunction(StopComic_s));
        addMember(l, new LuaInterface.LuaCSFunction(ShowOSUGuidePanel_s));
        addMember(l, new LuaInterface.LuaCSFunction(OSUGuideSetRoleActive_s));
        addMember(l, new LuaInterface.LuaCSFunction(OSUGuideSetScore_s));
        addMember(l, new LuaInterface.LuaCSFunction(OSUGuideSetCombo_s));
        addMember(l, new LuaInterface.LuaCSFunction(OSUGuideLoadKey_s));
        addMember(l, new LuaInterface.LuaCSFunction(OUSStepKey_s));
        addMember(l, new LuaInterface.LuaCSFunction(OSUGuideOver_s));
        addMember(l, new LuaInterface.LuaCSFunction(ShowTaikoGuidePanel_s));
        addMember(l, new LuaInterface.LuaCSFunction(TaikoGuideSetScore_s));
        addMember(l, new LuaInterface.LuaCSFunction(TaikoGuideLoadKey_s));
        addMember(l, new LuaInterface.LuaCSFunction(TaikoGuideShowKey_s));
        addMember(l, new LuaInterface.LuaCSFunction(TaikoGuideOver_s));
        addMember(l, new LuaInterface.LuaCSFunction(ShowAUGuidePanel_s));
        addMember(l, new LuaInterface.LuaCSFunction(AUGuideSetRoleActive_s));
        addMember(l, new LuaInterface.LuaCSFunction(AUGuideSetScore_s));
        addMember(l, new LuaInterface.LuaCSFunction(AUGuideSetCombo_s));
        addMember(l, new LuaInterface.LuaCSFunction(AUGuideLoadKey_s));
        addMember(l, new LuaInterface.LuaCSFunction(AUStepKey_s));
        addMember(l, new LuaInterface.LuaCSFunction(AUGuideOver_s));
        addMember(l, new LuaInterface.LuaCSFunction(AUGuideTrainStart_s));
        addMember(l, new LuaInterface.LuaCSFunction(DestroyPanel_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlayCourse_s));
        addMember(l, new LuaInterface.LuaCSFunction(StopCourse_s));
        addMember(l, new LuaInterface.LuaCSFunction(StopMission_s));
        addMember(l, new LuaInterface.LuaCSFunction(MissionAutoAccept_s));
        addMember(l, new LuaInterface.LuaCSFunction(ShowMissionSkipPanel_s));
        addMember(l, new LuaInterface.LuaCSFunction(HideMissionSkipPanel_s));
        addMember(l, new LuaInterface.LuaCSFunction(Fixup_s));
        addMember(l, new LuaInterface.LuaCSFunction(AvatarMatchGuide_s));
        addMember(l, new LuaInterface.LuaCSFunction(ShowRewardsView_s));
        addMember(l, new LuaInterface.LuaCSFunction(ShowRewardView_s));
        addMember(l, new LuaInterface.LuaCSFunction(SendTaskAction_s));
        addMember(l, new LuaInterface.LuaCSFunction(SetDataFlag_s));
        addMember(l, new LuaInterface.LuaCSFunction(IsMissionCompleted_s));
        addMember(l, new LuaInterface.LuaCSFunction(ShowLevelNotice_s));
        addMember(l, new LuaInterface.LuaCSFunction(ShowUnlockNotice_s));
        addMember(l, new LuaInterface.LuaCSFunction(SetGuideHelperPanelVisible_s));
        addMember(l, new LuaInterface.LuaCSFunction(SetGuidePoint_s));
        addMember(l, new LuaInterface.LuaCSFunction(AdjustHeight_s));
        addMember(l, new LuaInterface.LuaCSFunction(ResetHeight_s));
        addMember(l, new LuaInterface.LuaCSFunction(SetAnimationStateLayer_s));
        addMember(l, new LuaInterface.LuaCSFunction(DisableDynamicBoneFrame_s));
        addMember(l, new LuaInterface.LuaCSFunction(StringFormat_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetString_s));
        addMember(l, new LuaInterface.LuaCSFunction(PlayEffect_s));
        // Properties are registered with an explicit name, so get_startTime and set_startTime can
        // be renamed without affecting scripts. The final false marks startTime as static rather
        // than per instance.
        addMember(l, "startTime", get_startTime, set_startTime, false);
        // Passing null as the setter leaves InGame readable but with no registered setter.
        addMember(l, "InGame", get_InGame, null, false);
        // Closes the registration and installs constructor as the Lua-side constructor for
        // typeof(LuaOutputInterface); it must be the last call, after every member has been added.
        createTypeMetatable(l, constructor, typeof(LuaOutputInterface));
    }
}
