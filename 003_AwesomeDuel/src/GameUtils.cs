using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Finding named objects and components under a root, colours from 0xRRGGBBAA values, text and
/// bytes (UTF-8), distances as text, adding an instance of a prefab under a parent, and playing an
/// animation on real time. The lookups are extension methods as well (go.GetComponentInChildrenByName).
/// </summary>
public static class GameUtils
{
    /// <summary>
    /// The first object named name at any depth under root (root itself included), or at the path
    /// name (a/b) under one, or null.
    /// </summary>
    public static GameObject FindGameObjectInChildrenByName(this GameObject root, string name)
    {
        if (root == null) return null;
        Transform t = FindChild(root.transform, name);
        return t != null ? t.gameObject : null;
    }

    public static GameObject FindGameObjectInChildrenByName(string name, GameObject root)
    {
        return FindGameObjectInChildrenByName(root, name);
    }

    /// <summary>
    /// The component T on the first object named name under root, or null.
    /// </summary>
    public static T GetComponentInChildrenByName<T>(this GameObject root, string name) where T : Component
    {
        GameObject go = FindGameObjectInChildrenByName(root, name);
        return go != null ? go.GetComponent<T>() : null;
    }

    public static T GetComponentInChildrenByName<T>(this Component root, string name) where T : Component
    {
        return root != null ? GetComponentInChildrenByName<T>(root.gameObject, name) : null;
    }

    static Transform FindChild(Transform t, string name)
    {
        if (t.name == name) return t;
        // A path ("a/b") is found under the first object that holds it.
        Transform path = name.IndexOf('/') >= 0 ? t.Find(name) : null;
        if (path != null) return path;
        for (int i = 0; i < t.childCount; i++)
        {
            Transform found = FindChild(t.GetChild(i), name);
            if (found != null) return found;
        }
        return null;
    }

    /// <summary>
    /// Util.TryAddValue called on the dictionary (dict.TryAddValue(key, value)).
    /// </summary>
    public static bool TryAddValue<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, TValue value)
    {
        return Util.TryAddValue(dict, key, value);
    }

    /// <summary>
    /// 0xRRGGBBAA to a colour, e.g. 0xff0000ff is opaque red.
    /// </summary>
    public static Color IntToColor(uint rgba)
    {
        return new Color(((rgba >> 24) & 0xff) / 255f, ((rgba >> 16) & 0xff) / 255f,
            ((rgba >> 8) & 0xff) / 255f, (rgba & 0xff) / 255f);
    }

    public static string BytesToString(byte[] bytes)
    {
        return bytes == null ? string.Empty : Encoding.UTF8.GetString(bytes);
    }

    public static byte[] StringToBytes(string text)
    {
        return text == null ? new byte[0] : Encoding.UTF8.GetBytes(text);
    }

    /// <summary>
    /// A distance in metres as "850m", or as "1.2km" from 1000 m on.
    /// </summary>
    public static string GetDistanceStr(double meters)
    {
        if (meters < 1000) return (int)meters + "m";
        return (meters / 1000).ToString("0.0") + "km";
    }

    /// <summary>
    /// An instance of prefab under parent, with an identity local transform and the parent's layer.
    /// </summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab) as GameObject;
        if (go != null && parent != null)
        {
            go.transform.parent = parent.transform;
            CSTransform.Reset(go.transform);
            go.layer = parent.layer;
        }
        return go;
    }

    /// <summary>
    /// Plays the clip by real time, so it runs while the time scale is 0: each frame the clip is set
    /// to the real time passed since the start and sampled, until its end.
    /// </summary>
    public static IEnumerator PlayIgnoreTimeScale(Animation animation, string clipName)
    {
        AnimationState state = animation[clipName];
        if (state == null) yield break;
        float start = Time.realtimeSinceStartup;
        while (true)
        {
            float t = Time.realtimeSinceStartup - start;
            state.time = Mathf.Min(t, state.length);
            animation.Sample();
            if (t >= state.length) yield break;
            yield return null;
        }
    }
}
