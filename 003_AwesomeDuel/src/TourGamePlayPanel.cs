/*
 * Shows a single player's tour run on the RPG panel. Each UpdateScore runs the base refresh, then
 * UpdateMySp, which updates the local player's SP bars and label.
 */
using UnityEngine;
using RALSAVO;

public class TourGamePlayPanel : RPGGamePlayPanel
{
    public SmoothProgressBar myScoreProgress;
    public ScoreLabel myScoreLabel;
    public UISprite Star1;
    public UISprite Star2;
    public UISprite Star3;

    private TourModeControl control
    {
        get
        {
            return modeControl as TourModeControl;
        }
    }

    protected override void Awake()
    {
        base.Awake();
    }

    protected override void UpdateScore()
    {
        base.UpdateScore();
        UpdateMyScore();
        UpdateMySp();
    }

    protected override void UpdateScoreRender(GameObject go, int rank)
    {
        base.UpdateScoreRender(go, rank);
    }


    protected void UpdateMyScore()
    {
    }

    public override void ShowScore(int score)
    {
    }

    public void ShowSkill(int skillId)
    {

    }
}
