/*
 * Shows a red-versus-blue survival match. Each team has a progress bar, a trailing effect bar that
 * catches up half a second later, a "score/full" label and a grid of player rows. UpdateScore does
 * not call the base, so each pass only re-lays the grids and refreshes the team displays. Player
 * rows are handed out in join order and bound to their scores through UserData.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using RALSAVO;

public class SuviveGamePlayPanel : RPGGamePlayPanel
{
    public UIProgressBar redProgress;
    public UIProgressBar blueProgress;
    public SmoothProgressBar redProgressEffct;
    public SmoothProgressBar blueProgressEffect;
    public UILabel redScoreLabel;
    public UILabel blueScoreLabel;

    public UIGrid redScoreList;
    public UIGrid blueScoreList;

    private SuviveModeControl control
    {
        get
        {
            return modeControl as SuviveModeControl;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        RegisterScoreList(redScoreList.gameObject);
        RegisterScoreList(blueScoreList.gameObject);
    }

    protected override void UpdateScore()
    {
        // Setting repositionNow makes each NGUI grid lay out its active rows again on its next
        // update.
        redScoreList.repositionNow = true;
        blueScoreList.repositionNow = true;
        UpdateTeamScore();
    }

    int redPlayerCount = 0;
    int bluePlayerCount = 0;
    protected override void AddPlayer(PlayerPublicInfo info)
    {
        RPGGameModeScore score = control.GetRPGScore(info.roleKey);
        GameObject go = null;
        if (score != null)
        {
            // Any team other than red takes a row from the blue grid. Each grid needs a pre-built
            // child per player, or GetChild throws.
            if (score.team == Team.Team_Red)
            {
                go = redScoreList.transform.GetChild(redPlayerCount).gameObject;
                ++redPlayerCount;
            }
            else
            {
                go = blueScoreList.transform.GetChild(bluePlayerCount).gameObject;
                ++bluePlayerCount;
            }
        }
        if (go == null)
        {
            return;
        }
        go.SetActive(true);
        UserData userData = UserData.Get(go);
        // UserData ties the row to its score so the base UpdateScoreRender can read it back.
        userData.obj = score;
        UILabel labelName = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleName");
        if (labelName)
        {
            labelName.text = info.Nick;
        }

        UITexture texture = GameUtils.GetComponentInChildrenByName<UITexture>(go, "RoleIcon");
        if (texture)
        {
            NGUIUtil.SetRolePhotoIcon(texture, info.roleKey);
        }
    }

    private void UpdateTeamScore()
    {
        if (control)
        {
            // Each progress bar's GameObject must carry an EffectTrigger, because Play is called
            // without a null check.
            EffectTrigger redTrigger = redProgress.GetComponent<EffectTrigger>();
            EffectTrigger blueTrigger = blueProgress.GetComponent<EffectTrigger>();
            // The comparison runs before the bars are overwritten. A bar at 0.8 given a new value
            // of 0.6 plays the effect; a rise or no change does not.
            if(control.redProgress < redProgress.value)
            {
                redTrigger.Play();
            }
            if(control.blueProgress < blueProgress.value)
            {
                blueTrigger.Play();
            }
            redProgress.value = control.redProgress;
            blueProgress.value = control.blueProgress;
            redScoreLabel.text = string.Format("{0}/{1}",control.redScore,control.redFullScore);
            blueScoreLabel.text = string.Format("{0}/{1}", control.blueScore, control.blueFullScore);

            // Every pass starts its own coroutine. Each one reads the control only after its 0.5 s
            // wait, so the effect bars lag the main bars and end on the latest values.
            StartCoroutine(SetProgressEffect());
        }
    }

    private IEnumerator SetProgressEffect()
    {
       yield return new WaitForSeconds(0.5f);
       blueProgressEffect.Value = control.blueProgress;
       redProgressEffct.Value = control.redProgress;
    }

    protected override void UpdateScoreRender(GameObject go, int rank)
    {
        base.UpdateScoreRender(go, rank);
    }

    protected void UpdateMyMana()
    {
        if (control == null)
        {
            return;
        }
    }

    protected void UpdateMyScore()
    {
        if (control == null)
        {
            return;
        }
    }

    private void UpdateOtherScore()
    {
        if (control == null)
        {
            return;
        }
    }

    private void UpdateBossBuff()
    {
       
    }

    protected void UpdateMyBuff()
    {
       
    }

    protected override void Start()
    {
        base.Start();
        Utility.Hide(spTips);
    }

    /// <summary>
    /// The override has no body, so score calls on this panel show nothing.
    /// </summary>
    public override void ShowScore(int score)
    {
    }

    public void ShowSkill(int skillId)
    {

    }
}
