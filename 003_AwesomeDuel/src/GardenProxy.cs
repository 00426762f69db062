/// <summary>
/// Opens the garden; guide true also starts the garden guide (when the garden is unlocked).
/// </summary>
public class GardenProxy : Singleton<GardenProxy>
{
    public GardenProxy()
    {
    }

    public void ShowGardenPanel(bool guide)
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GardenPanel, (go) =>
        {
            if (guide)
            {
                Singleton<GuideProxy>.instance.BeginGuide(GuideType.GardenGuide);
            }
        });
    }
}
