using RALSAVO;

/// <summary>
/// Queued by LevelGiftProxy: opens the share activity's panel with its title, text and first
/// prize; the panel resumes the hint queue when it closes.
/// </summary>
public class SharePanelHint : HintBase
{
    public ActVo actvo;
    public ActivityInfo info;

    public override void Show()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<SharePanel>(UIPath.SharePanel, (SharePanel panel) =>
        {
            if (panel != null && actvo != null && actvo.PrizeList != null && actvo.PrizeList.Count > 0)
            {
                panel.SetActInfo(actvo.OptionDesc, (int)actvo.ID, actvo.Mainttl, actvo.Subttl, actvo.PrizeList[0]);
            }
        });
    }
}
