/*
 * Dialog panel with a background mask choice: Awake turns a set HasMask flag with no mask type
 * into Blur, and SetHasMask asks UIManager to recheck masks only when the flag actually changes.
 */
using SLua;
using UnityEngine;


[CustomLuaClass]
public class BaseDialogPanel : BasePanel {

    public enum MaskType { None, Blur, BlackBlur, Hide, Black}

    public MaskType maskType;
    public bool HasMask;

    public bool BeMask{
        get{ return maskType != MaskType.None;}
    }

    protected override void Awake()
    {
        if (HasMask && maskType == MaskType.None) maskType = MaskType.Blur;

        base.Awake();
    }

    public void SetHasMask(bool mask)
    {
        if(HasMask == mask) return;

        HasMask = mask;

        SingletonBehaviour<UIManager>.instance.CheckMask();
    }
}
