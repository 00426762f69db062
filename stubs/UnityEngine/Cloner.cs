// Stand-in for the Unity engine: the copy that Object.Instantiate makes of a template object, its
// children and its components. Script fields are copied as Unity serializes them (public or
// [SerializeField], not [NonSerialized]); references into the template point at the copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    static class Cloner
    {
        internal static GameObject Copy(GameObject template, Dictionary<Object, Object> map)
        {
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject copy = CopyTree(template, null, map, pairs);
            foreach (KeyValuePair<Component, Component> p in pairs)
            {
                CopyFields(p.Key, p.Value, map);
                p.Value.AfterCopy();
            }
            foreach (KeyValuePair<Component, Component> p in pairs) PlayerLoop.ComponentAdded(p.Value);
            return copy;
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var go = new GameObject(src.name) { layer = src.layer, tag = src.tag, isStatic = src.isStatic };
            go.m_active = src.m_active;
            map[src] = go;
            map[src.transform] = go.transform;
            if (parent != null) go.transform.SetParent(parent, false);
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (Component c in src.m_components)
            {
                if (c is Transform || c.m_destroyed) continue;
                var c2 = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(c2);
                if (c is Behaviour b) ((Behaviour)c2).m_enabled = b.m_enabled;
                map[c] = c2;
                pairs.Add(new KeyValuePair<Component, Component>(c, c2));
            }
            foreach (Transform child in src.transform.m_children)
                CopyTree(child.gameObject, go.transform, map, pairs);
            return go;
        }

        static readonly object Skip = new object();

        static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth = 0)
        {
#pragma warning disable SYSLIB0050
            for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!engine && (f.IsInitOnly || (f.Attributes & FieldAttributes.NotSerialized) != 0 || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true)))) continue;
                    object v = CopyValue(f.GetValue(from), map, engine, depth);
                    if (v != Skip) f.SetValue(to, v);
                }
            }
        }

        static object CopyValue(object v, Dictionary<Object, Object> map, bool engine, int depth)
        {
            // A struct comes back whole, so object references inside a serializable struct still
            // point at the template's objects. Unity's Instantiate redirects those references to
            // the copies as well.
            if (v == null || v is string || v.GetType().IsValueType) return v;
            if (v is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
            // Jagged arrays and nested lists are copied too, though Unity does not serialize them.
            if (v is Array a)
            {
                var copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++)
                {
                    object e = CopyValue(a.GetValue(i), map, engine, depth + 1);
                    copy.SetValue(e == Skip ? a.GetValue(i) : e, i);
                }
                return copy;
            }
            Type type = v.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (object e in (IList)v)
                {
                    object c = CopyValue(e, map, engine, depth + 1);
                    list.Add(c == Skip ? e : c);
                }
                return list;
            }
            if (engine) return v;
            // The check and the copy use the value's runtime type, so a derived instance stays
            // derived. Unity serializes a plain class field by its declared type.
            if (!type.IsDefined(typeof(SerializableAttribute), false) || depth > 7 || typeof(Delegate).IsAssignableFrom(type)) return Skip;
            if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null) return Skip;
            object clone = Activator.CreateInstance(type, true);
            CopyFields(v, clone, map, depth + 1);
            return clone;
        }
    }
}
