using UnityEngine;

/// <summary>
/// Transform helpers: reset to identity, set the position (world) or one local coordinate, set a
/// layer down the hierarchy, and destroy all children. Reset, SetXYZ and ClearChild are extension
/// methods as well (transform.Reset()).
/// </summary>
public static class CSTransform
{
    public static void Reset(this Transform t)
    {
        if (t == null) return;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
    }

    public static void SetXYZ(this Transform t, Vector3 position)
    {
        t.position = position;
    }

    /// <summary>
    /// Sets x and y of the world position and keeps z.
    /// </summary>
    public static void SetXY(Transform t, float x, float y)
    {
        t.position = new Vector3(x, y, t.position.z);
    }

    public static void SetLocalX(Transform t, float x)
    {
        Vector3 p = t.localPosition;
        p.x = x;
        t.localPosition = p;
    }

    public static void SetLocalY(Transform t, float y)
    {
        Vector3 p = t.localPosition;
        p.y = y;
        t.localPosition = p;
    }

    /// <summary>
    /// Sets the layer of the object, and of all objects under it when recursive.
    /// </summary>
    public static void SetLayer(Transform t, int layer, bool recursive = false)
    {
        if (t == null) return;
        t.gameObject.layer = layer;
        if (!recursive) return;
        for (int i = 0; i < t.childCount; i++)
        {
            SetLayer(t.GetChild(i), layer, true);
        }
    }

    public static void SetLayer(GameObject go, int layer, bool recursive = false)
    {
        if (go != null) SetLayer(go.transform, layer, recursive);
    }

    /// <summary>
    /// Destroys every child of the transform.
    /// </summary>
    public static void ClearChild(this Transform t)
    {
        if (t == null) return;
        for (int i = t.childCount - 1; i >= 0; i--)
        {
            Object.Destroy(t.GetChild(i).gameObject);
        }
    }
}
