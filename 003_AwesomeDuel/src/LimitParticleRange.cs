using UnityEngine;

/// <summary>
/// Keeps an effect inside a list item's visible rectangle, given by two corner objects: the
/// effect shows only while its position lies between them.
/// </summary>
public class LimitParticleRange : MonoBehaviour
{
    public GameObject m_LeftTop;
    public GameObject m_RightBottom;

    void LateUpdate()
    {
        if (m_LeftTop == null || m_RightBottom == null)
        {
            return;
        }
        Vector3 lt = m_LeftTop.transform.position;
        Vector3 rb = m_RightBottom.transform.position;
        Vector3 p = transform.position;
        bool inside = p.x >= lt.x && p.x <= rb.x && p.y <= lt.y && p.y >= rb.y;
        foreach (Renderer r in GetComponentsInChildren<Renderer>(true))
        {
            r.enabled = inside;
        }
    }
}
