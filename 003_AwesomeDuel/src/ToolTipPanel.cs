using UnityEngine;
using System.Collections.Generic;

#if DUPLICATE_DECLARATION_DISABLED // the copy built is Enum.cs's ToolTipType (README: Left out of the build)
public enum ToolTipType
{
    /// <summary>
    /// The enum values from 0 upwards double as indexes into tipPrefabs, so the prefab array must
    /// keep this order.
    /// </summary>
    T_Null = -1,
    T_GameSkill,
    T_Stamina,
    T_RoomPlayerList
}
#endif

public class ToolTipPanel : BasePanel
{
    public GameObject[] tipPrefabs;
    Dictionary<ToolTipType, UIBaseTooltips> cacheTips = new Dictionary<ToolTipType, UIBaseTooltips>();

    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {
    }

    public UIBaseTooltips GetTips(ToolTipType eType)
    {
        if (cacheTips.ContainsKey(eType))
            return cacheTips[eType];
        return null;
    }

    /// <summary>
    /// Each tooltip type is instantiated at most once under this panel and then reused from the
    /// cache.
    /// </summary>
    public UIBaseTooltips CreateTips(ToolTipType eType)
    {
        if (cacheTips.ContainsKey(eType))
            return cacheTips[eType];
        int index = (int)eType;
        // T_Null and any type without a prefab give null, and the caller has to check for it.
        if (index < 0 || index >= tipPrefabs.Length)
        {
            return null;
        }
        UIBaseTooltips tips = NGUITools.AddChild(gameObject,tipPrefabs[index]).GetComponent<UIBaseTooltips>();
        Util.TryAddValue(cacheTips, eType, tips);
        return tips;
    }
}
