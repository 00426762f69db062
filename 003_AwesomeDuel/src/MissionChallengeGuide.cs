/*
 * Guides the player to one mission level and then to its challenge button. The static ms_Stage and
 * ms_Level pick the target and must be set before the guide runs. Step Finished ends the guide by
 * clearing GuideProxy.curType.
 */
using UnityEngine;
using RALSAVO;

public class MissionChallengeGuide : IGuideImpl
{
    public static int ms_Stage;
    public static int ms_Level;

    public MissionChallengeGuide()
    {
    }

    public void Next2(ref int step, bool atuoStep)
    {
        Vector2 size = new Vector2();
        Vector3 pos = new Vector3();

        MissionPanel missionPanel =
        SingletonBehaviour<UIManager>.instance.GetPanelComp<MissionPanel>(UIPath.MissionPanel);

        // With atuoStep true, the step is advanced before it is read, so the caller's ref value
        // moves on.
        if (atuoStep)
            step++;
        MissionChallengeStep mStep = (MissionChallengeStep)step;

        //第1步
        if (mStep == MissionChallengeStep.Level)
        {
            if (missionPanel == null)
            {
                // Undoes the increment so a later call retries Level once ShowStage has opened the
                // mission panel.
                step--;
                Singleton<MissionProxy>.instance.ShowStage(ms_Stage);

                return;
            }

            missionPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MissionPanel>(UIPath.MissionPanel);
            if (missionPanel == null)
                return;

            int levelIndex = Singleton<MissionProxy>.instance.GetLevelIndex(ms_Stage, ms_Level);

            // For example, stage 2, level 7 and index 0 give
            // "root/MissionLevel2/content/levels/1/1/7".
            if (missionPanel.GetWidgetScreenPos(string.Format("root/MissionLevel{0}/content/levels/{1}/{2}/{3}", ms_Stage, levelIndex + 1,
            levelIndex + 1, ms_Level), ref pos, ref size))
                Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos, new Vector3(), size);
        }
        else if (mStep == MissionChallengeStep.Challenge)
        {
            MissionChallengePanel challengePanel =
            SingletonBehaviour<UIManager>.instance.GetPanelComp<MissionChallengePanel>(UIPath.MissionChallengePanel);
            // Does nothing until the challenge panel is open.
            if (challengePanel == null)
                return;

            if (challengePanel.GetWidgetScreenPos("root/Challenge/", ref pos, ref size))
                Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos, new Vector3(), size);
        }
        else if (mStep == MissionChallengeStep.Finished)
        {
            Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
        }
    }
}
