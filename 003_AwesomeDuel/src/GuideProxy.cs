using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs the new-player guides: curType is the guide under way (TypeNull when none) and step its
/// step; Next hands both to that guide's IGuideImpl, which points at widgets through
/// TriggerGuidePointScreen and moves step on from the player's clicks.
/// </summary>
public class GuideProxy : Singleton<GuideProxy>
{
    /// <summary>
    /// Other names the panels use for guide types.
    /// </summary>
    public static class Type
    {
        public const GuideType Mission = GuideType.MissionChallenge;
    }

    public GuideType curType = GuideType.TypeNull;
    public int step = 0;

    public Action<GuideType> m_GuideBegin;
    public Action m_GuideOver;

    private Dictionary<GuideType, IGuideImpl> m_Guides = new Dictionary<GuideType, IGuideImpl>();

    public GuideProxy()
    {
    }

    /// <summary>
    /// Builds the guides once (several subscribe to panel events in their constructors) and
    /// lets the guide helper panel's exit and skip buttons end the guide under way.
    /// </summary>
    public void RegisterEvent()
    {
        if (m_Guides.Count == 0)
        {
            m_Guides.Add(GuideType.BuyAvatar, new BuyAvatarGuide());
            m_Guides.Add(GuideType.AvatarMatch, new AvatarMatchGuide());
            m_Guides.Add(GuideType.MissionChallenge, new MissionChallengeGuide());
            m_Guides.Add(GuideType.AvatarExperience, new AvatarExperienceGuide());
            m_Guides.Add(GuideType.MaintaskGui, new MaintaskGuide());
            m_Guides.Add(GuideType.ActiveGuide, new ActiveGuide());
            m_Guides.Add(GuideType.FateGuide, new FateGuide());
            m_Guides.Add(GuideType.CompositeGuide, new CompositeGuide());
            m_Guides.Add(GuideType.AvatarLevelUpGuide, new AvatarLevelUpGuide());
            m_Guides.Add(GuideType.GardenGuide, new GardenGuide());
            m_Guides.Add(GuideType.AddPlayerInfo, new AddPlayerInfoGuide());
            m_Guides.Add(GuideType.HornWord, new HornWordGuide());
            m_Guides.Add(GuideType.InfoTabelGuide, new InfoTabelGuide());
            m_Guides.Add(GuideType.GetFriend, new GetFriendGuide());
            m_Guides.Add(GuideType.GetLover, new GetLoverGuide());
            m_Guides.Add(GuideType.CreateRoom, new CreateRoomGuide());
            m_Guides.Add(GuideType.HasGuild, new HasGuildGuide());
            GotoMissionGuide gotoMission = new GotoMissionGuide();
            m_Guides.Add(GuideType.GotoMission1, gotoMission);
            m_Guides.Add(GuideType.GotoMission2, gotoMission);
            m_Guides.Add(GuideType.GotoMission3, gotoMission);
            m_Guides.Add(GuideType.GameSetGuide, new GameSetGuide());
            m_Guides.Add(GuideType.SentGift, new SentGiftGuide());
            m_Guides.Add(GuideType.ChatWord, new ChatWordGuide());
        }
        GuideHelperPanel.Action_Exit -= ExitGuide;
        GuideHelperPanel.Action_Exit += ExitGuide;
        GuideHelperPanel.Action_Skip -= ExitGuide;
        GuideHelperPanel.Action_Skip += ExitGuide;
    }

    /// <summary>
    /// Starts a guide from its first step.
    /// </summary>
    public void BeginGuide(GuideType type)
    {
        ForceGuide(type, 0, true);
    }

    /// <summary>
    /// Starts the guide of a daily task; a task with no guide of its own is walked to the task in
    /// the daily panel.
    /// </summary>
    public void taskGuide(GuideType type)
    {
        if (type != GuideType.TypeNull && type != GuideType.RaffTenCion && !m_Guides.ContainsKey(type))
        {
            m_Guides.Add(type, new PlayModeGuide(type));
        }
        BeginGuide(type);
    }

    public void ForceGuide(GuideType type, int guideStep, bool autoStep)
    {
        curType = type;
        step = guideStep;
        if (m_GuideBegin != null)
        {
            m_GuideBegin(type);
        }
        Next(autoStep);
    }

    public void Next(bool autoStep = true)
    {
        IGuideImpl guide;
        if (m_Guides.TryGetValue(curType, out guide))
        {
            guide.Next2(ref step, autoStep);
        }
    }

    public void ExitGuide()
    {
        DisableGuidePoint(0);
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.SuperiorGuidePanel, false);
        Clear();
        if (m_GuideOver != null)
        {
            m_GuideOver();
        }
    }

    public void Clear()
    {
        curType = GuideType.TypeNull;
        step = 0;
    }

    /// <summary>
    /// Goes to the world map (changing state if needed), closes every other panel and runs done
    /// once the world map panel is up.
    /// </summary>
    public void gotoWorldMapAndCloseAll(Action done)
    {
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(GotoWorldMap(done));
    }

    private IEnumerator GotoWorldMap(Action done)
    {
        GameManager game = SingletonBehaviour<GameManager>.instance;
        if (game.state != GameState.WorldMap || game.statePending)
        {
            yield return game.StartCoroutine(game.WaitForSetState(GameState.WorldMap));
        }
        SingletonBehaviour<UIManager>.instance.DestroyAllPanel(new string[] { UIPath.WorldMapPanel, UIPath.SuperiorGuidePanel });
        while (SingletonBehaviour<UIManager>.instance.GetPanelComp<WorldMapPanel>(UIPath.WorldMapPanel) == null)
        {
            yield return null;
        }
        if (done != null)
        {
            done();
        }
    }

    /// <summary>
    /// Shows the guide pointer at a screen position; index -1 is the placeholder shown while a
    /// position is still being worked out. lockScreen keeps taps off the rest of the screen.
    /// </summary>
    public void TriggerGuidePointScreen(int index, Vector3 screenPos, Vector3 rotation, Vector2 size, bool lockScreen = false)
    {
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<SuperiorGuidePanel>(UIPath.SuperiorGuidePanel, (SuperiorGuidePanel panel) =>
        {
            if (panel != null)
            {
                panel.TriggerPointScreen(index, screenPos, rotation, lockScreen, 0);
            }
        });
    }

    public void TriggerGuidePointScreen(GuideTriggerType trigger, Vector3 screenPos, Vector3 rotation, Vector2 size, bool lockScreen = false)
    {
        TriggerGuidePointScreen((int)trigger, screenPos, rotation, size, lockScreen);
    }

    /// <summary>
    /// Locks the screen except for an area around center (3333 by 3333 leaves nothing open).
    /// </summary>
    public void TriggerGuideHollowAreaScreen(Vector3 center, Vector2 size)
    {
        TriggerGuidePointScreen(-1, center, Vector3.zero, size, true);
    }

    public void TryLockAllScreen()
    {
        TriggerGuideHollowAreaScreen(Vector3.zero, new Vector2(3333, 3333));
    }

    public void DisableGuidePoint(int index)
    {
        SuperiorGuidePanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<SuperiorGuidePanel>(UIPath.SuperiorGuidePanel, false);
        if (panel != null)
        {
            panel.DisablePoint(index);
        }
    }

    /// <summary>
    /// A panel reports that the chat guide's next step (guideStep) has happened; StepNull only
    /// asks whether the guide is under way.
    /// </summary>
    public bool task_ChatWord(GuideStep guideStep, BasePanel panel = null)
    {
        return TaskStep(GuideType.ChatWord, guideStep);
    }

    public bool task_HornWord(GuideStep guideStep, BasePanel panel, bool? onHornTab = null)
    {
        if (onHornTab == false)
        {
            return false;
        }
        return TaskStep(GuideType.HornWord, guideStep);
    }

    public bool task_GetFriend(GuideStep guideStep, BasePanel panel = null, bool? option = null)
    {
        return TaskStep(GuideType.GetFriend, guideStep);
    }

    private bool TaskStep(GuideType type, GuideStep guideStep)
    {
        if (curType != type)
        {
            return false;
        }
        if (guideStep == GuideStep.StepNull)
        {
            return true;
        }
        if ((int)guideStep != step + 1)
        {
            return false;
        }
        DisableGuidePoint(0);
        step++;
        Next(false);
        return true;
    }
}
