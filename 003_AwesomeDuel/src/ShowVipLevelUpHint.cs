using UnityEngine;

/// <summary>Queued when the role's VIP level goes up: opens the VIP level-up panel showing the new level.</summary>
public class ShowVipLevelUpHint : HintBase
{
    private int vipLevel;

    public ShowVipLevelUpHint(int newVipLevel)
    {
        vipLevel = newVipLevel;
    }

    public override void Show()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<VipLevelUpPanel>(UIPath.VipLevelUpPanel, (VipLevelUpPanel panel) =>
        {
            if (panel != null)
                panel.SetVipLabel(vipLevel.ToString());
        });
    }
}
