using UnityEngine;

/// <summary>
/// Helpers on game objects that the whole client uses: show and hide, attach one object under
/// another, and null-safe component lookup. Show, Hide and IsVisible are extension methods as well,
/// so they can be called on the object itself (go.Hide()). A null object is left alone.
/// </summary>
public static class Utility
{
    public static void Show(this GameObject go, bool show = true)
    {
        if (go != null) go.SetActive(show);
    }

    public static void Hide(this GameObject go)
    {
        if (go != null) go.SetActive(false);
    }

    /// <summary>
    /// True when the object is active in the scene: it and all its parents are active.
    /// </summary>
    public static bool IsVisible(this GameObject go)
    {
        return go != null && go.activeInHierarchy;
    }

    /// <summary>
    /// Puts child under parent with an identity local transform (callers that need another pose set
    /// it afterwards); false when either is missing.
    /// </summary>
    public static bool Attach(GameObject parent, GameObject child)
    {
        if (parent == null || child == null) return false;
        child.transform.parent = parent.transform;
        CSTransform.Reset(child.transform);
        return true;
    }

    public static T GetSafeComponent<T>(GameObject go) where T : Component
    {
        return go != null ? go.GetComponent<T>() : null;
    }

    /// <summary>
    /// Scales the renderer's local bounds about their centre, so a scaled-up avatar is not culled
    /// too early.
    /// </summary>
    public static void SkinnedMeshRenderer_LocalBounds_Scale(SkinnedMeshRenderer renderer, float scale)
    {
        if (renderer == null) return;
        Bounds bounds = renderer.localBounds;
        bounds.size = bounds.size * scale;
        renderer.localBounds = bounds;
    }

    /// <summary>
    /// The skeleton's bones are the ones named "Bip..." ("Bip01 Head").
    /// </summary>
    public static bool IsBipBone(string name)
    {
        return !string.IsNullOrEmpty(name) && name.StartsWith("Bip");
    }
}
