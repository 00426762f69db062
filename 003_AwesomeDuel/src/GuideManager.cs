/*
 * Optionally adds a guide panel whenever the create-room panel is added. When isGuide is set,
 * Awake subscribes to UIManager's panel-added action.
 */
#region
using UnityEngine;
#endregion

public class GuideManager : NetSingletonMonoBehaviour<GuideManager>
{
    /// <summary>
    /// 是否开启
    /// </summary>
    public bool isGuide = false;

    protected override void Awake()
    {
        base.Awake();
        if (isGuide)
        {
            WeakAction.Add<string>(SingletonBehaviour<UIManager>.instance.OnPanelAddAction, PanelAddActionHandler);
        }
    }

    /// <summary>
    /// Only the create-room panel triggers a guide; other panel names are ignored.
    /// </summary>
    private void PanelAddActionHandler(string panelName)
    {
        switch (panelName)
        {
            case "UI/CreateRoomPanel":
                SingletonBehaviour<UIManager>.instance.AddPanelAsync("UI/guide/Guide1Panel");
                break;
        }
    }

    public void StartGuide()
    {
    }

    public void StartGuide(int guideId)
    {
    }
}
