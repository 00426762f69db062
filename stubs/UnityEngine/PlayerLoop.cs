// Stand-in for the Unity engine: the stand-in's own player loop (not a Unity API). It keeps the live
// objects, sends the engine messages (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate,
// OnDisable, OnDestroy), runs coroutines and Invoke, carries out Destroy at the end of the frame,
// destroys every object at the end of the frame of Application.Quit and lays out the scenes that the
// player program registers for Application.LoadLevel.
// The player program calls Run(); a test steps frames with RunFrame(deltaTime).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        static readonly List<GameObject> s_all = new List<GameObject>();
        static readonly List<GameObject> s_roots = new List<GameObject>();
        static readonly List<MonoBehaviour> s_scripts = new List<MonoBehaviour>();
        static readonly List<Component> s_pending = new List<Component>();
        static readonly List<Coroutine> s_routines = new List<Coroutine>();
        static readonly List<Invocation> s_invokes = new List<Invocation>();
        static readonly List<KeyValuePair<Object, float>> s_destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<int, KeyValuePair<string, Action>> s_scenes = new Dictionary<int, KeyValuePair<string, Action>>();
        static readonly Dictionary<string, Func<Object>> s_prefabBuilders = new Dictionary<string, Func<Object>>();
        static readonly Dictionary<string, Object> s_prefabs = new Dictionary<string, Object>();
        static readonly Dictionary<(Type, string, int), MethodInfo> s_messages = new Dictionary<(Type, string, int), MethodInfo>();
        static readonly HashSet<MonoBehaviour> s_awoken = new HashSet<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> s_enabled = new HashSet<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> s_started = new HashSet<MonoBehaviour>();
        static int s_layOutDepth;
        static int s_assetDepth;
        static int s_levelToLoad = -1;
        static bool s_quit;
        static readonly Stopwatch s_clock = Stopwatch.StartNew();
        static double s_lastFrameAt;

        class Invocation
        {
            public MonoBehaviour Owner;
            public string Method;
            public float At;
            public float Repeat;
        }

        // ---- what the player program and tests call ----

        /// <summary>Registers the builder of scene <paramref name="index"/>: it creates the scene's root
        /// objects with their values, as the scene file would. Application.LoadLevel runs it.</summary>
        public static void RegisterScene(int index, string name, Action layOut)
        {
            s_scenes[index] = new KeyValuePair<string, Action>(name, layOut);
        }

        /// <summary>Registers the builder of the prefab that Resources.Load finds under <paramref name="resourcePath"/>
        /// (the path below Assets/Resources, without extension): it creates the prefab's objects and components with
        /// their values. The prefab is built once, on first load, as an asset: it is not in the scene and gets no
        /// messages; Instantiate makes live copies of it.</summary>
        public static void RegisterPrefab(string resourcePath, Func<GameObject> build)
        {
            RegisterAsset(resourcePath, build);
        }

        /// <summary>Registers the builder of another asset (an audio clip, a bundle's manifest...) that an
        /// asset bundle holds under <paramref name="resourcePath"/>; it is built once, on first load.</summary>
        public static void RegisterAsset(string resourcePath, Func<Object> build)
        {
            s_prefabBuilders[resourcePath] = build;
            s_prefabs.Remove(resourcePath);
        }

        internal static string[] PrefabNames(string prefix)
        {
            List<string> names = new List<string>();
            foreach (string path in s_prefabBuilders.Keys)
                if (path.StartsWith(prefix)) names.Add(path.Substring(prefix.Length));
            return names.ToArray();
        }

        internal static GameObject LoadPrefab(string resourcePath)
        {
            return LoadAsset(resourcePath) as GameObject;
        }

        internal static Object LoadAsset(string resourcePath)
        {
            if (s_prefabs.TryGetValue(resourcePath, out Object asset)) return asset;
            if (!s_prefabBuilders.TryGetValue(resourcePath, out Func<Object> build)) return null;
            s_assetDepth++;
            try { asset = build(); }
            finally { s_assetDepth--; }
            s_prefabs[resourcePath] = asset;
            return asset;
        }

        /// <summary>Builds a prefab, as for an inspector field that refers to one: the objects that
        /// <paramref name="build"/> creates are an asset, not in the scene and getting no messages; Instantiate
        /// makes live copies of it.</summary>
        public static GameObject BuildPrefab(Func<GameObject> build)
        {
            s_assetDepth++;
            try { return build(); }
            finally { s_assetDepth--; }
        }

        /// <summary>Runs <paramref name="build"/> with Awake and OnEnable held back until every object and
        /// component it creates exists, as when a scene or prefab is loaded.</summary>
        public static void LayOut(Action build)
        {
            s_layOutDepth++;
            try { build(); }
            finally { s_layOutDepth--; }
            if (s_layOutDepth > 0) return;
            while (s_pending.Count > 0)
            {
                Component[] woken = s_pending.ToArray();
                s_pending.Clear();
                foreach (Component c in woken)
                    if (c is MonoBehaviour mb && !mb.m_destroyed) Wake(mb);
            }
        }

        /// <summary>Moves the mouse pointer to the screen point and holds its left button down, from the
        /// next frame on (Input.GetMouseButtonDown is true in that frame).</summary>
        public static void PressPointer(Vector3 screenPoint) { Input.SetPointer(screenPoint, true); }

        /// <summary>Lets the left button go where the pointer is, from the next frame on.</summary>
        public static void ReleasePointer() { Input.SetPointer(Input.mousePosition, false); }

        /// <summary>Presses the key for the next frame and lets it go on the one after.</summary>
        public static void PressKey(KeyCode key) { Input.PressKey(key); }

        static readonly List<Vector2> s_touches = new List<Vector2>();

        /// <summary>A finger touches the screen at that point (pixels): the touch begins on the next frame and
        /// ends on the one after (Input.touches).</summary>
        public static void Touch(Vector2 screenPosition)
        {
            s_touches.Add(screenPosition);
        }

        /// <summary>Runs one frame with the real time elapsed since the last one.</summary>
        public static void RunFrame()
        {
            double now = s_clock.Elapsed.TotalSeconds;
            float dt = s_lastFrameAt == 0 ? 0.02f : (float)(now - s_lastFrameAt);
            RunFrame(Math.Min(dt, Time.maximumDeltaTime));
        }

        /// <summary>Runs one frame that advances the game clock by <paramref name="deltaTime"/> seconds (scaled by Time.timeScale).</summary>
        public static void RunFrame(float deltaTime)
        {
            s_lastFrameAt = s_clock.Elapsed.TotalSeconds;
            Time.Advance(deltaTime);
            Input.NextFrame(s_touches);
            int frame = Time.frameCount;
            foreach (MonoBehaviour mb in s_scripts.ToArray())
            {
                if (s_started.Contains(mb) || !s_awoken.Contains(mb) || !mb.isActiveAndEnabled) continue;
                s_started.Add(mb);
                object r = Send(mb, "Start");
                if (r is IEnumerator routine && mb.isActiveAndEnabled) StartCoroutine(mb, routine, "Start");
            }
            Pass("FixedUpdate");
            Pass("Update");
            foreach (Invocation inv in s_invokes.ToArray())
            {
                if (inv.At > Time.time || !s_invokes.Contains(inv)) continue;
                if (inv.Repeat > 0f) inv.At += inv.Repeat; else s_invokes.Remove(inv);
                if (inv.Owner.gameObject.activeInHierarchy) Send(inv.Owner, inv.Method, null, 0);
            }
            Resume(frame, false);
            Pass("LateUpdate");
            Resume(frame, true);
            foreach (KeyValuePair<Object, float> d in s_destroys.ToArray())
            {
                if (d.Value > Time.time) continue;
                s_destroys.Remove(d);
                if (d.Key) d.Key.DestroyNow();
            }
            if (s_levelToLoad >= 0) LoadPendingLevel();
            // As Unity's player quits after the frame of Application.Quit, every object is destroyed, those kept on load too.
            if (s_quit)
                foreach (GameObject root in Roots())
                    if (!root.m_destroyed) root.DestroyNow();
        }

        /// <summary>Runs frames until <paramref name="done"/> holds (true) or <paramref name="maxFrames"/> have run (false).</summary>
        public static bool RunUntil(Func<bool> done, int maxFrames, float deltaTime = 0f)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (done()) return true;
                if (deltaTime > 0f) RunFrame(deltaTime); else RunFrame();
            }
            return done();
        }

        /// <summary>The player: runs frames at Application.targetFrameRate (60 when unset) until Application.Quit, whose frame
        /// ends with every object destroyed.</summary>
        public static void Run()
        {
            s_quit = false;
            while (!s_quit)
            {
                double start = s_clock.Elapsed.TotalSeconds;
                RunFrame();
                int fps = Application.targetFrameRate > 0 ? Application.targetFrameRate : 60;
                double wait = 1.0 / fps - (s_clock.Elapsed.TotalSeconds - start);
                if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
            }
        }

        /// <summary>Sends OnApplicationPause(paused) to every script, as the player does when the app goes to the background and back.</summary>
        public static void ApplicationPause(bool paused) { SendToAll("OnApplicationPause", paused); }

        /// <summary>Sends OnApplicationFocus(focus) to every script.</summary>
        public static void ApplicationFocus(bool focus) { SendToAll("OnApplicationFocus", focus); }

        // ---- the object model's hooks ----

        internal static void Quit()
        {
            SendToAll("OnApplicationQuit", null);
            s_quit = true;
        }

        internal static void Register(GameObject go)
        {
            go.m_asset = s_assetDepth > 0;
            if (go.m_asset) return;
            s_all.Add(go);
            s_roots.Add(go);
        }

        internal static void Unregister(GameObject go)
        {
            s_all.Remove(go);
            s_roots.Remove(go);
        }

        internal static void RootChanged(GameObject go, bool isRoot)
        {
            if (go.m_asset) return;
            if (isRoot) { if (!go.m_destroyed && !s_roots.Contains(go)) s_roots.Add(go); }
            else s_roots.Remove(go);
        }

        internal static List<GameObject> Roots() { return new List<GameObject>(s_roots); }

        internal static List<Object> FindObjects(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject go in s_all.ToArray())
            {
                if (go.m_destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.m_components)
                    if (!c.m_destroyed && type.IsInstanceOfType(c)) found.Add(c);
            }
            return found;
        }

        internal static void ComponentAdded(Component c)
        {
            if (!(c is MonoBehaviour mb) || c.gameObject.m_asset) return;
            s_scripts.Add(mb);
            if (s_layOutDepth > 0) s_pending.Add(mb);
            else Wake(mb);
        }

        static void Wake(MonoBehaviour mb)
        {
            if (mb.m_destroyed || !mb.gameObject.activeInHierarchy) return;
            if (s_awoken.Add(mb)) Send(mb, "Awake");
            if (!mb.m_destroyed && mb.enabled && mb.gameObject.activeInHierarchy && s_enabled.Add(mb)) Send(mb, "OnEnable");
        }

        static void Sleep(MonoBehaviour mb)
        {
            if (s_enabled.Remove(mb)) Send(mb, "OnDisable");
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            if (go.m_asset) return;
            var scripts = new List<MonoBehaviour>();
            foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>(true))
                if (mb.gameObject.activeInHierarchy == nowActive && !s_pending.Contains(mb)) scripts.Add(mb);
            foreach (MonoBehaviour mb in scripts)
            {
                if (nowActive) Wake(mb);
                else
                {
                    Sleep(mb);
                    StopCoroutines(mb, c => true);
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!(b is MonoBehaviour mb) || mb.gameObject.m_asset || !mb.gameObject.activeInHierarchy || s_pending.Contains(mb)) return;
            if (mb.enabled) Wake(mb); else Sleep(mb);
        }

        internal static void Teardown(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                Sleep(mb);
                StopCoroutines(mb, r => true);
                CancelInvoke(mb, null);
                if (s_awoken.Remove(mb)) Send(mb, "OnDestroy");
                s_scripts.Remove(mb);
                s_started.Remove(mb);
                s_pending.Remove(mb);
            }
            c.m_destroyed = true;
            c.gameObject.m_components.Remove(c);
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            s_destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        internal static void LoadLevel(int index)
        {
            if (!s_scenes.ContainsKey(index))
            {
                Debug.LogError("Level " + index + " couldn't be loaded because it has not been registered with PlayerLoop.RegisterScene.");
                return;
            }
            s_levelToLoad = index;
        }

        internal static int LevelIndex(string name)
        {
            foreach (KeyValuePair<int, KeyValuePair<string, Action>> s in s_scenes)
                if (s.Value.Key == name) return s.Key;
            return -1;
        }

        static void LoadPendingLevel()
        {
            int index = s_levelToLoad;
            s_levelToLoad = -1;
            foreach (GameObject root in Roots())
                if (!root.m_keepOnLoad && !root.m_destroyed) root.DestroyNow();
            LayOut(s_scenes[index].Value);
            SendToAll("OnLevelWasLoaded", index);
        }

        // ---- messages ----

        static void Pass(string message)
        {
            foreach (MonoBehaviour mb in s_scripts.ToArray())
                if (s_started.Contains(mb) && mb.isActiveAndEnabled) Send(mb, message);
        }

        static void SendToAll(string message, object value)
        {
            foreach (MonoBehaviour mb in s_scripts.ToArray())
                if (!mb.m_destroyed && mb.gameObject.activeInHierarchy) Send(mb, message, value);
        }

        static MethodInfo Message(Type type, string name, int parameters)
        {
            var key = (type, name, parameters);
            if (!s_messages.TryGetValue(key, out MethodInfo m))
            {
                m = MonoBehaviour.FindMethod(type, name, parameters);
                s_messages[key] = m;
            }
            return m;
        }

        static object Send(MonoBehaviour mb, string message, object value = null, int parameters = 1)
        {
            MethodInfo m = Message(mb.GetType(), message, parameters);
            if (m == null || mb.m_destroyed) return null;
            try
            {
                return m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var co = new Coroutine { Owner = owner, Routine = routine, MethodName = methodName };
            co.Stack.Push(routine);
            s_routines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine co in s_routines.ToArray())
                if (co.Owner == (object)owner && which(co)) Finish(co);
        }

        static void Finish(Coroutine co)
        {
            co.Done = true;
            co.Stack.Clear();
            s_routines.Remove(co);
        }

        static void Resume(int frame, bool endOfFrame)
        {
            foreach (Coroutine co in s_routines.ToArray())
            {
                if (co.Done) continue;
                if (co.Owner.m_destroyed || !co.Owner.gameObject.activeInHierarchy) { Finish(co); continue; }
                object w = co.Waiting;
                bool ready;
                if (w is WaitForEndOfFrame) ready = endOfFrame;
                else if (endOfFrame) ready = false;
                else if (w is WaitForSeconds) ready = Time.time >= co.ResumeAt;
                else if (w is Coroutine other) ready = other.Done;
                else if (w is AsyncOperation op) ready = op.isDone;
                else if (w is WWW www) ready = www.isDone;
                else ready = frame > co.YieldFrame;
                if (ready) Step(co);
            }
        }

        static void Step(Coroutine co)
        {
            while (!co.Done && co.Stack.Count > 0)
            {
                IEnumerator top = co.Stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish(co);
                    return;
                }
                if (co.Done) return;
                if (!more)
                {
                    co.Stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { co.Stack.Push(nested); continue; }
                if (y is Coroutine other && other.Done) continue;
                co.Waiting = y;
                co.YieldFrame = Time.frameCount;
                if (y is WaitForSeconds wait) co.ResumeAt = Time.time + wait.m_Seconds;
                return;
            }
            if (!co.Done) Finish(co);
        }

        // ---- Invoke ----

        internal static void Invoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            s_invokes.Add(new Invocation { Owner = owner, Method = method, At = Time.time + time, Repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            s_invokes.RemoveAll(i => i.Owner == (object)owner && (method == null || i.Method == method));
        }
    }
}
