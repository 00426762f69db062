// Stand-in for SLua's LuaVar, LuaTable and LuaFunction: C# handles on Lua values, held by a reference in
// the Lua registry until Dispose.
using System;
using System.Collections;
using System.Collections.Generic;
using KeraLua;

namespace SLua
{
    public class LuaVar : IDisposable
    {
        protected LuaState state;
        protected int valueref;

        public LuaVar()
        {
        }

        /// <summary>Holds the value at index p of the stack of l.</summary>
        public LuaVar(IntPtr l, int p)
        {
            state = LuaState.get(l);
            Lua L = Lua.FromIntPtr(l);
            L.PushCopy(p);
            valueref = L.Ref(LuaRegistry.Index);
        }

        public void push(IntPtr l)
        {
            Lua.FromIntPtr(l).RawGetInteger(LuaRegistry.Index, valueref);
        }

        protected Lua L
        {
            get { return state.L; }
        }

        public virtual void Dispose()
        {
            // The registry reference is released here at once; SLua's LuaVar instead hands it to
            // the state's queue of references, which frees them later on the main thread.
            if (valueref != 0 && state != null && state.L != null)
                state.L.Unref(LuaRegistry.Index, valueref);
            valueref = 0;
        }

        bool isNull
        {
            get { return valueref == 0 || state == null || state.L == null; }
        }

        /// <summary>Two handles are equal when they hold the same Lua value; a disposed handle equals null.</summary>
        public static bool operator ==(LuaVar x, LuaVar y)
        {
            bool xn = (object)x == null || x.isNull;
            bool yn = (object)y == null || y.isNull;
            if (xn || yn)
                return xn && yn;
            if (x.state != y.state)
                return false;
            Lua l = x.L;
            x.push(l.Handle);
            y.push(l.Handle);
            bool same = l.RawEqual(-1, -2);
            l.Pop(2);
            return same;
        }

        public static bool operator !=(LuaVar x, LuaVar y)
        {
            return !(x == y);
        }

        public override bool Equals(object obj)
        {
            LuaVar v = obj as LuaVar;
            return v == this;
        }

        public override int GetHashCode()
        {
            return valueref;
        }
    }

    public class LuaTable : LuaVar, IEnumerable<LuaTable.TablePair>
    {
        public struct TablePair
        {
            public object key;
            public object value;
        }

        public LuaTable(IntPtr l, int p) : base(l, p)
        {
        }

        public object this[string key]
        {
            get { return get(key); }
            set { set(key, value); }
        }

        public object this[int index]
        {
            get { return get(index); }
            set { set(index, value); }
        }

        object get(object key)
        {
            Lua l = L;
            int top = l.GetTop();
            push(l.Handle);
            LuaObject.pushValue(l.Handle, key);
            l.GetTable(-2);
            object v = LuaObject.checkVar(l.Handle, -1);
            l.SetTop(top);
            return v;
        }

        void set(object key, object value)
        {
            Lua l = L;
            int top = l.GetTop();
            push(l.Handle);
            LuaObject.pushValue(l.Handle, key);
            LuaObject.pushValue(l.Handle, value);
            l.SetTable(-3);
            l.SetTop(top);
        }

        public int length()
        {
            Lua l = L;
            push(l.Handle);
            int n = (int)l.RawLen(-1);
            l.Pop(1);
            return n;
        }

        /// <summary>The values at 1..length.</summary>
        public List<object> list()
        {
            List<object> items = new List<object>();
            int n = length();
            for (int i = 1; i <= n; i++)
                items.Add(get(i));
            return items;
        }

        public IEnumerator<TablePair> GetEnumerator()
        {
            List<TablePair> pairs = new List<TablePair>();
            Lua l = L;
            int top = l.GetTop();
            push(l.Handle);
            l.PushNil();
            while (l.Next(-2))
            {
                TablePair pair;
                pair.key = LuaObject.checkVar(l.Handle, -2);
                pair.value = LuaObject.checkVar(l.Handle, -1);
                pairs.Add(pair);
                l.Pop(1);
            }
            l.SetTop(top);
            return pairs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class LuaFunction : LuaVar
    {
        public LuaFunction(IntPtr l, int p) : base(l, p)
        {
        }

        public object call()
        {
            return call(new object[0]);
        }

        public object call(object a)
        {
            return call(new object[] { a });
        }

        /// <summary>Calls the function; null, its one result, or object[] of its results. Errors are logged and give null.</summary>
        public object call(params object[] args)
        {
            Lua l = L;
            int top = l.GetTop();
            state.pushSlua(l, "traceback");
            push(l.Handle);
            if (args != null)
                foreach (object a in args)
                    LuaObject.pushValue(l.Handle, a);
            return state.pcall(l, top, args == null ? 0 : args.Length);
        }
    }
}
