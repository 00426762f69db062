using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The couple keepsake page of the role screen: the pair's keepsake level and one BadgeItem per
/// badge kind (LoveTokenData), which shows preview, wear or take-off for the badge.
/// </summary>
public class LoveTokenPanel : MonoBehaviour
{
    public CustomGrid badgeGrid;
    public UILabel levelLabel;
    public UILabel descLabel;

    void Awake()
    {
        if (badgeGrid == null) badgeGrid = GetComponentInChildren<CustomGrid>();
        if (levelLabel == null) levelLabel = GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, "levelLabel");
        if (descLabel == null) descLabel = GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, "descLabel");
    }

    /// <summary>
    /// Shows the keepsake of the role's couple; the level is the lover pair's (0 without a lover).
    /// </summary>
    public void SetRoleInfo(PlayerPublicInfo role)
    {
        if (role == null)
            return;

        LoverVO lover = FriendManager.instance.lover;
        int level = (lover != null && lover.loverInfo != null) ? lover.loverInfo.nKeepsakeLevel : 0;
        LoveToken.TInfo info;
        Singleton<LoveToken>.instance.datas.TryGetValue(level, out info);
        if (levelLabel != null) levelLabel.text = info != null ? info.name : level.ToString();
        if (descLabel != null) descLabel.text = info != null ? info.desc : string.Empty;

        refreshBadgeHandler();
    }

    /// <summary>
    /// Redraws every badge, one per badge kind in kind order, so a new preview, wear or level shows.
    /// </summary>
    public void refreshBadgeHandler()
    {
        if (badgeGrid == null)
            return;
        List<int> typeIds = new List<int>();
        foreach (LoveToken.EffectInfo effect in Singleton<LoveToken>.instance.effectDatas.Values)
        {
            if (!typeIds.Contains(effect.typeId)) typeIds.Add(effect.typeId);
        }
        typeIds.Sort();

        List<LoveTokenData> badges = new List<LoveTokenData>();
        foreach (int typeId in typeIds)
        {
            LoveTokenData data = new LoveTokenData();
            data.typeId = typeId;
            badges.Add(data);
        }
        badgeGrid.replaceItemList(badges);
    }
}
