// Stand-in for the Loom threading script (the game's copy, with OnDestroyAction): RunAsync runs work
// on a thread-pool thread; Current is the one Loom object, made on first use and kept across scenes,
// and OnDestroyAction fires when it is destroyed (at quit), so pending work can stop. Once it is
// destroyed, Current is null.
using System;
using System.Threading;
using UnityEngine;

public class Loom : MonoBehaviour
{
    private static Loom current;
    private static bool initialized;

    public event Action OnDestroyAction;

    public static Loom Current
    {
        get
        {
            if (!initialized)
            {
                initialized = true;
                GameObject go = new GameObject("Loom");
                DontDestroyOnLoad(go);
                current = go.AddComponent<Loom>();
            }
            return current;
        }
    }

    public static void RunAsync(Action action)
    {
        ThreadPool.QueueUserWorkItem(state => action());
    }

    void OnDestroy()
    {
        if (current == this)
        {
            current = null;
        }
        if (OnDestroyAction != null)
        {
            OnDestroyAction();
        }
    }
}
