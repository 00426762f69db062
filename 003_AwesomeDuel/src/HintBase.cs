/*
 * Base type for hints: Show does nothing and IsShow returns true, so subclasses override them to
 * add behaviour or conditions.
 */
using UnityEngine;

public class HintBase
{
    public NoticType m_eHintType;
    public bool IsOnce;
    public GameUIStack vo;    

    public HintBase()
    {
    }

    virtual public void Show()
    {

    }

    virtual public bool IsShow()
    {
        return true;
    }
}
