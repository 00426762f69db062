/*
 * Drives the stage-mode score box: a score label, a progress bar and three stars that light as the
 * bar passes each grade. Awake takes the current mode control from GamePlayManager and subscribes
 * OnScoreChangeHandler to its score-change action. Start hides the box outside stage games;
 * otherwise it loads the stage's three dance grades, picks the star thresholds and paints once. On
 * each score change, CalculateProgress maps the score onto the bar and the stars are greyed again.
 */
using UnityEngine;

public class StageGameControlBox : MonoBehaviour
{
    public bool FixStarPos = true;
    public SmoothProgressBar ProgressBar;
    public ScoreLabel ScoreLabel;
    public GameObject Star1;
    public GameObject Star2;
    public GameObject Star3;

    private NormalModeControl control;

    int danceGrade1;
    /// <summary>
    /// These defaults apply when the stage has no StageReader entry. The star thresholds then stay
    /// 0, so every star is lit for any non-negative score.
    /// </summary>
    int danceGrade2 = 200;
    int danceGrade3 = 400;

    /// <summary>
    /// Bar positions of the three stars when FixStarPos is set. CalculateProgress always maps
    /// grades onto these positions, however the stars are placed.
    /// </summary>
    public static readonly float UIProgressGrade1 = 0.62f;
    public static readonly float UIProgressGrade2 = 0.83f;
    public static readonly float UIProgressGrade3 = 1f;

    float progressGrade1;
    float progressGrade2;
    float progressGrade3;

    void Awake()
    {
        // The explicit cast requires the current mode control to be a NormalModeControl.
        control = (NormalModeControl)SingletonMonoBehaviour<GamePlayManager>.instance.modeControl;
        WeakAction.Add(control.OnScoreChangeAction, OnScoreChangeHandler);
    }

    void Start()
    {
        // Outside stage games the box hides itself, but the score-change subscription from Awake
        // stays in place.
        if (SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.source != GameSource.game_source_stage)
        {
            Utility.Hide(this.gameObject);
            return;
        }
        StageReader.TInfo info = Singleton<StageReader>.instance.GetItem(SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.stageId);
        if (info != null)
        {
            // Only the second element of each grade array is used.
            danceGrade1 = info.DanceGrade1[1];
            danceGrade2 = info.DanceGrade2[1];
            danceGrade3 = info.DanceGrade3[1];
            if (FixStarPos)
            {
                progressGrade1 = UIProgressGrade1;
                progressGrade2 = UIProgressGrade2;
                progressGrade3 = UIProgressGrade3;
            }
            else
            {
                // Grades are read as hundredths of the bar: a grade of 50 puts its star threshold
                // at 0.5.
                progressGrade1 = danceGrade1 / 100f;
                progressGrade2 = danceGrade2 / 100f;
                progressGrade3 = danceGrade3 / 100f;
                SetStartPosition();
            }
        }
        OnScoreChangeHandler();
    }

    void SetStartPosition()
    {
        CSTransform.SetLocalX(Star1.transform, 503f * progressGrade1);
        CSTransform.SetLocalX(Star2.transform, 503f * progressGrade2);
        CSTransform.SetLocalX(Star3.transform, 503f * progressGrade3);
    }
    void SetScore(int score)
    {
        if (this.ScoreLabel != null)
        {
            this.ScoreLabel.Score = score;
        }

        if (ProgressBar)
        {
            float progress = CalculateProgress(score);
            ProgressBar.Value = progress;

            // With FixStarPos set, a score equal to danceGrade1 maps to exactly 0.62, so the first
            // star lights at that score.
            if (progress >= progressGrade1)
                UIGrayWidget.Get(Star1).Gray = false;
            else
                UIGrayWidget.Get(Star1).Gray = true;

            if (progress >= progressGrade2)
                UIGrayWidget.Get(Star2).Gray = false;
            else
                UIGrayWidget.Get(Star2).Gray = true;

            if (progress >= progressGrade3)
                UIGrayWidget.Get(Star3).Gray = false;
            else
                UIGrayWidget.Get(Star3).Gray = true;
        }
    }

    void OnScoreChangeHandler()
    {
        if (control != null)
        {
            SetScore(control.myScore);
        }
    }


    public float CalculateProgress(int score)
    {
        // In PK mode the bar follows the red team's share and the score argument is ignored.
        if (control is PKModeControl)
        {
            return ((PKModeControl)control).redPercent;
        }
        if (danceGrade3 <= 0)
        {
            //progress out of range
            return 0;
        }

        // The mapping is piecewise linear. With grades 100, 200 and 400: score 50 gives 50/100 ×
        // 0.62 = 0.31, score 150 gives 0.62 + 0.5 × 0.21 = 0.725, score 300 gives 0.83 + 0.5 ×
        // 0.17 = 0.915, and 400 or more gives 1.
        if (score >= danceGrade3)
        {
            return UIProgressGrade3;
        }
        else if (score >= danceGrade2)
        {
            return (score - danceGrade2) / (float)(danceGrade3 - danceGrade2) * (UIProgressGrade3 - UIProgressGrade2) + UIProgressGrade2;
        }
        else if (score >= danceGrade1)
        {
            return (score - danceGrade1) / (float)(danceGrade2 - danceGrade1) * (UIProgressGrade2 - UIProgressGrade1) + UIProgressGrade1;
        }
        else
        {
            return score / (float)danceGrade1 * UIProgressGrade1;
        }
    }
}
