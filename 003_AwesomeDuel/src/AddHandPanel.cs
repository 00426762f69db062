using System;

/// <summary>The guide hand over the daily panel; showDailyPanelCompleteHandler hears whether the daily-panel guide is still to be shown.</summary>
public class AddHandPanel : BasePanel
{
    public static Action<bool> showDailyPanelCompleteHandler;

    protected override void Awake()
    {
        base.Awake();
        showDailyPanelCompleteHandler = gameObject.SetActive;
    }

    void OnDestroy()
    {
        showDailyPanelCompleteHandler = null;
    }
}
