using UnityEngine;

/// <summary>
/// One reused row of a WrapContentImpl list: root is the row's object, index the data place it shows.
/// SetItem fills it from its WrapVo.
/// </summary>
public class WrapItem : MonoBehaviour
{
    GameObject m_Root;
    public int index = -1;

    public GameObject root
    {
        get { return m_Root != null ? m_Root : gameObject; }
        set { m_Root = value; }
    }

    /// <summary>Binds the row's widgets; called once when the row is made.</summary>
    public virtual void InitX() { }

    public virtual void SetItem(WrapVo vo) { }

    public virtual void SelectX(bool selected) { }
}
