using UnityEngine;

/// <summary>
/// Points on Bezier curves.
/// </summary>
public static class Bezier
{
    /// <summary>
    /// The quadratic curve from p0 through control p1 to p2 at t (0 gives p0, 1 gives p2).
    /// </summary>
    public static Vector3 SecondOrder(Vector3 p0, Vector3 p1, Vector3 p2, float t)
    {
        float u = 1 - t;
        return p0 * (u * u) + p1 * (2 * u * t) + p2 * (t * t);
    }
}
