using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The guide's pointing hand over all other panels: TriggerPointScreen shows pointer index at a
/// screen position (index -1 is the placeholder while a place is worked out), turned by rotation,
/// and with lockScreen a mask that keeps taps off the rest of the screen; DisablePoint hides it.
/// </summary>
public class SuperiorGuidePanel : BasePanel
{
    /// <summary>A pointer, the first child when there is one; copies of it serve further indices.</summary>
    public GameObject m_PointTemplate;
    public GameObject m_LockMask;

    readonly Dictionary<int, GameObject> m_Points = new Dictionary<int, GameObject>();

    GameObject GetPoint(int index)
    {
        GameObject point;
        if (m_Points.TryGetValue(index, out point) && point != null) return point;
        point = m_PointTemplate != null ? NGUITools.AddChild(gameObject, m_PointTemplate) : NGUITools.AddChild(gameObject);
        point.name = "point" + index;
        m_Points[index] = point;
        return point;
    }

    public void TriggerPointScreen(int index, Vector3 screenPos, Vector3 rotation, bool lockScreen = false, float duration = 0f)
    {
        GameObject point = GetPoint(index);
        point.SetActive(true);
        Vector3 world = m_kCamera != null ? m_kCamera.ScreenToWorldPoint(screenPos) : screenPos;
        Vector3 local = transform.InverseTransformPoint(world);
        local.z = 0f;
        if (duration > 0f) TweenPosition.Begin(point, duration, local);
        else point.transform.localPosition = local;
        point.transform.localEulerAngles = rotation;
        if (m_LockMask != null) m_LockMask.SetActive(lockScreen);
    }

    public void DisablePoint(int index)
    {
        GameObject point;
        if (m_Points.TryGetValue(index, out point) && point != null) point.SetActive(false);
        if (m_LockMask != null)
        {
            bool anyShown = false;
            foreach (GameObject p in m_Points.Values) anyShown |= p != null && p.activeSelf;
            if (!anyShown) m_LockMask.SetActive(false);
        }
    }
}
