using System;
using System.Collections.Generic;

/// <summary>
/// The game's events are plain lists of delegates (List&lt;Action&gt;, List&lt;Action&lt;T&gt;&gt;...) that
/// listeners join with Add and leave with Remove. Execute calls every listener that is still alive:
/// a listener whose target is an engine object that has been destroyed (a closed panel, a removed
/// actor) is dropped from the list instead of being called. Listeners may add or remove themselves
/// while being called; they are called from a copy of the list.
/// </summary>
public static class WeakAction
{
    public static void Add(List<Action> list, Action action) { AddTo(list, action); }
    public static void Add<T>(List<Action<T>> list, Action<T> action) { AddTo(list, action); }
    public static void Add<T1, T2>(List<Action<T1, T2>> list, Action<T1, T2> action) { AddTo(list, action); }
    public static void Add<T1, T2, T3>(List<Action<T1, T2, T3>> list, Action<T1, T2, T3> action) { AddTo(list, action); }

    public static void Remove(List<Action> list, Action action) { RemoveFrom(list, action); }
    public static void Remove<T>(List<Action<T>> list, Action<T> action) { RemoveFrom(list, action); }
    public static void Remove<T1, T2>(List<Action<T1, T2>> list, Action<T1, T2> action) { RemoveFrom(list, action); }
    public static void Remove<T1, T2, T3>(List<Action<T1, T2, T3>> list, Action<T1, T2, T3> action) { RemoveFrom(list, action); }

    public static void Execute(List<Action> list)
    {
        foreach (Action a in Live(list)) a();
    }

    public static void Execute<T>(List<Action<T>> list, T arg)
    {
        foreach (Action<T> a in Live(list)) a(arg);
    }

    public static void Execute<T1, T2>(List<Action<T1, T2>> list, T1 arg1, T2 arg2)
    {
        foreach (Action<T1, T2> a in Live(list)) a(arg1, arg2);
    }

    public static void Execute<T1, T2, T3>(List<Action<T1, T2, T3>> list, T1 arg1, T2 arg2, T3 arg3)
    {
        foreach (Action<T1, T2, T3> a in Live(list)) a(arg1, arg2, arg3);
    }

    // A listener is added once; adding it again leaves one entry.
    static void AddTo<T>(List<T> list, T action) where T : Delegate
    {
        if (list == null || action == null) return;
        if (!list.Contains(action)) list.Add(action);
    }

    static void RemoveFrom<T>(List<T> list, T action) where T : Delegate
    {
        if (list == null || action == null) return;
        list.Remove(action);
    }

    // Drops the listeners of destroyed objects and returns a copy of the rest.
    static List<T> Live<T>(List<T> list) where T : Delegate
    {
        if (list == null) return new List<T>();
        list.RemoveAll(d => d == null || IsDead(d.Target));
        return new List<T>(list);
    }

    static bool IsDead(object target)
    {
        UnityEngine.Object o = target as UnityEngine.Object;
        return !ReferenceEquals(o, null) && o == null;
    }
}
