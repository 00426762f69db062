/*
 * Reacts to module unlocks by starting the matching tutorial or panel. RegisterEvent hooks LockGui
 * to UnLock.Action_UnlockGui, and LockGui switches on the unlocked module. Each RegisterEvent call
 * adds the handler again, with no removal first.
 */
using UnityEngine;

public class LockGuiProxy : Singleton<LockGuiProxy>
{
    public LockGuiProxy()
    {
    }

    public void RegisterEvent()
    {
        UnLock.Action_UnlockGui += LockGui;
    }
    void LockGui(LockIndex type)
    {
        switch (type)
        {
            case LockIndex.Maintask:
                 // The mission data is cleared before the main-task guide starts.
                 Singleton<MissionProxy>.instance.Clear();
                MaintaskGui();
                break;
            case LockIndex.Achievementtask:
                 AchievementGui();
                break;
            case LockIndex.Dailytask:
                 DailytaskGui();
                break;
            case LockIndex.Raff:
                Singleton<GuideProxy>.instance.taskGuide(GuideType.RaffTenCion);
                break;
            case LockIndex.Garden:
                Singleton<GardenProxy>.instance.ShowGardenPanel(true);
                // Opens the garden panel and adds the garden entry to the world-map menu.
                SingletonMonoBehaviour<WorldMapManager>.instance.AddMenu(WorldMapManager.MenuType.Garden);
                break;
            default:
                break;
        }
    }

    void MaintaskGui()
    {
        // When FreshType is 1, the daily panel opens on tab 0; otherwise the current guide moves
        // to its next step.
        if (SingletonMonoBehaviour<RoleManager>.instance.FreshType == 1)
        {
            Singleton<DailyActiveProxy>.instance.ShowPanel(0);
        }
        else
        {
            Singleton<GuideProxy>.instance.Next();
        }
    }
    void AchievementGui()
    {
    }
    void DailytaskGui()
    {
        Singleton<DailyActiveProxy>.instance.ShowPanel(0);
    }
}
