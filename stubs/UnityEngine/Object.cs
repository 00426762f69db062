// Stand-in for the Unity engine: Object, the base of everything the engine owns. A destroyed object
// compares equal to null and converts to false; Instantiate copies a template object and its
// components' fields; Destroy runs at the end of the frame, DestroyImmediate at once.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static int s_nextId = 1;
        internal bool m_destroyed;
        readonly int m_id = s_nextId++;
        string m_name;

        public virtual string name { get { return m_name; } set { m_name = value; } }
        public HideFlags hideFlags { get; set; }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && !this; }
        public override int GetHashCode() { return m_id; }

        static bool Alive(Object o) { return (object)o != null && !o.m_destroyed; }

        public static implicit operator bool(Object exists) { return Alive(exists); }

        public static bool operator ==(Object x, Object y)
        {
            bool ax = Alive(x), ay = Alive(y);
            if (!ax || !ay) return !ax && !ay && ((object)x == null || (object)y == null || ReferenceEquals(x, y));
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) { return !(x == y); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if (!Alive(obj)) return;
            PlayerLoop.ScheduleDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }

        /// <summary>
        /// allowDestroyingAssets is ignored, so any live object is destroyed at once. Unity refuses
        /// to destroy an asset unless the argument is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (!Alive(obj)) return;
            obj.DestroyNow();
        }

        internal virtual void DestroyNow() { m_destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.m_keepOnLoad = true;
        }

        public static Object Instantiate(Object original)
        {
            return Instantiate(original, null, false, null);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Instantiate(original, null, false, t => { t.position = position; t.rotation = rotation; });
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            return Instantiate(original, parent, false, null);
        }

        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            return Instantiate(original, parent, instantiateInWorldSpace, null);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Instantiate((Object)original, parent);
        }

        static Object Instantiate(Object original, Transform parent, bool worldSpace, Action<Transform> place)
        {
            if (!Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject template = original as GameObject ?? (original as Component)?.gameObject;
            if (template == null)
            {
                // MemberwiseClone also copies the readonly m_id, so the copy has the same
                // GetHashCode as the original, whereas Unity gives every new object its own
                // instance ID. The copy's reference fields point at the same objects as the
                // original's.
                Object copy = (Object)original.MemberwiseClone();
                copy.m_destroyed = false;
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject clone = null;
            PlayerLoop.LayOut(() =>
            {
                clone = Cloner.Copy(template, map);
                clone.name = template.name + "(Clone)";
                if (parent != null) clone.transform.SetParent(parent, worldSpace);
                place?.Invoke(clone.transform);
            });
            return original is GameObject ? clone : map[original];
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            return PlayerLoop.FindObjects(type).ToArray();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return PlayerLoop.FindObjects(typeof(T)).ConvertAll(o => (T)o).ToArray();
        }

    }

    [Flags]
    public enum HideFlags
    {
        None = 0, HideInInspector = 2, DontSave = 52, HideAndDontSave = 61
    }
}
