using UnityEngine;

/// <summary>
/// The part of Utility that works on renderers (called from Lua); kept apart so that the rest of
/// Utility builds while the engine stand-in lacks SkinnedMeshRenderer.localBounds.
/// </summary>
public static partial class Utility
{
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
}
