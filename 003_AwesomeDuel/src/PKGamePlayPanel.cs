/*
 * Shows a red-versus-blue PK match: team score labels and bars, a neutral total, one row per
 * player in each team's grid, and a one-time clash effect. Awake attaches a PKGamePlayProxy and
 * registers both grids as score lists. Each UpdateScore pass runs the base refresh, then the team
 * totals, the local player's SP and the effect check. The IPKGamePlayProxy methods write straight
 * onto the same bars and rows, so whichever path runs last decides what is shown.
 */
using UnityEngine;
using RALSAVO;

public class PKGamePlayPanel : RPGGamePlayPanel, IPKGamePlayProxy
{
    public SmoothProgressBar redScoreProgress;
    public SmoothProgressBar blueScoreProgress;
    public ScoreLabel redScore;
    public ScoreLabel blueScore;
    public ScoreLabel neutralScore;
    public EffectTrigger hitEffect;
    public EffectTrigger pkEffect;

    public UIGrid redScoreList;
    public UIGrid blueScoreList;

    bool effectPlayed = false;


    /// <summary>
    /// Null whenever modeControl is not a PKModeControl, since as yields null instead of throwing.
    /// </summary>
    private PKModeControl control
    {
        get
        {
            return modeControl as PKModeControl;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        gameObject.AddComponent<PKGamePlayProxy>();
        RegisterScoreList(redScoreList.gameObject);
        RegisterScoreList(blueScoreList.gameObject);
    }

    protected override void Update()
    {
        base.Update();
    }

    protected override void Start()
    {
        base.Start();
        Utility.Hide(spTips);
    }

    protected override void UpdateScore()
    {
        base.UpdateScore();

        // Setting repositionNow makes each NGUI grid lay out its children again on its next
        // update, so rows activated by AddPlayer take their places.
        redScoreList.repositionNow = true;
        blueScoreList.repositionNow = true;
        neutralScore.Score = control.totalScore;
        UpdateRedScore();
        UpdateRedMana();
        UpdateBlueScore();
        UpdateBlueMana();
        UpdateMySp();
        CheckEffect();
    }

    int redPlayerCount = 0;
    int bluePlayerCount = 0;
    /// <summary>
    /// Takes the next unused pre-built row of the player's team grid. A grid needs at least as many
    /// children as that team has players, or GetChild throws. A null score leaves go null and the
    /// player gets no row.
    /// </summary>
    protected override void AddPlayer(PlayerPublicInfo info)
    {
        RPGGameModeScore score = control.GetRPGScore(info.roleKey);
        GameObject go = null;
        if (score != null)
        {
            // Any team other than red takes a row from the blue grid, and the counter moves on so
            // that team's next player gets the next child.
            if(score.team == Team.Team_Red)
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
        // The bound score is what UpdateScoreRender later reads back through UserData to fill the
        // row's mana bar.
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

    private void CheckEffect()
    {
        // Fires once. With redPercent 0.6 and bluePercent 0.4 the sum reaches 1 and both effects
        // play; effectPlayed then stays true, so later passes skip the effects even if the sum
        // drops and rises again.
        if(effectPlayed == false && (control.redPercent + control.bluePercent) >= 1f)
        {
            effectPlayed = true;
            hitEffect.Play();
            pkEffect.Play();
        }
    }

    protected override void UpdateScoreRender(GameObject go, int rank)
    {
        base.UpdateScoreRender(go, rank);
        if (go == null)
        {
            return;
        }
        //show mana
        RPGGameModeScore score = UserData.Get(go).obj as RPGGameModeScore;
        // Rows that AddPlayer never bound carry no RPGGameModeScore and keep what the base render
        // set.
        if (score == null)
        {
            return;
        }
        SmoothProgressBar spb = GameUtils.GetComponentInChildrenByName<SmoothProgressBar>(go, "Mana");
        if (spb)
        {
            spb.Value = score.manaPercent;
        }
    }

    private void UpdateRedScore()
    {
        // Returns early when modeControl is not a PKModeControl, and skips any label or bar left
        // unassigned.
        if (control == null)
        {
            return;
        }

        if (redScore)
        {
            redScore.Score = control.redScore;
        }

        if (redScoreProgress)
        {
            redScoreProgress.Value = control.redPercent;
        }
    }

    private void UpdateBlueScore()
    {
        if (control == null)
        {
            return;
        }

        if (blueScore)
        {
            blueScore.Score = control.blueScore;
        }

        if (blueScoreProgress)
        {
            blueScoreProgress.Value = control.bluePercent;
        }
    }

    private void UpdateRedMana()
    {
    }

    private void UpdateBlueMana()
    {
    }


    public void ShowSkill(int skillId)
    {

    }

    /// <summary>
    /// The proxy's gauges: each side's health as a share of the full health on the team bars.
    /// </summary>
    public void SetHeath(int red, int blue, int neutral, int maxHealth)
    {
        // The float cast keeps the division from truncating: red 30 of maxHealth 120 gives 0.25,
        // where integer division would give 0.
        redScoreProgress.Value = (float)red / maxHealth;
        blueScoreProgress.Value = (float)blue / maxHealth;
    }

    /// <summary>
    /// A team's mana on the mana bars of its players' rows.
    /// </summary>
    public void SetMana(float red, float blue)
    {
        // GetComponentsInChildren without includeInactive skips inactive objects, so rows
        // AddPlayer never activated are left alone. Every active SmoothProgressBar under a grid is
        // set, not only the ones named Mana.
        foreach (SmoothProgressBar bar in redScoreList.GetComponentsInChildren<SmoothProgressBar>())
        {
            bar.Value = red;
        }
        foreach (SmoothProgressBar bar in blueScoreList.GetComponentsInChildren<SmoothProgressBar>())
        {
            bar.Value = blue;
        }
    }

    /// <summary>
    /// Special power fills the first bar up to 1 and the second from 1 to 2 (UseSp's two levels).
    /// </summary>
    public void SetSp(float sp)
    {
        // For sp 1.4 the first bar shows 1 and the second 0.4; for sp 0.5 they show 0.5 and 0.
        sp1Slider.Value = Mathf.Clamp01(sp);
        sp2Slider.Value = Mathf.Clamp01(sp - 1f);
    }
}
