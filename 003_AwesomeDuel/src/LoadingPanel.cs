/*
 * Three loading-screen behaviours: one picks a background texture by language, one mirrors
 * LoadingManager's progress and message on a bar and label, and one picks day and prize sprites
 * from the number of days since the role was created.
 */
using UnityEngine;

public class ChangeLanguageLoadingBg : MonoBehaviour
{
    public UITexture logo;
    // Use this for initialization
    void Start()
    {
        if(SingletonBehaviour<LanguageManager>.instance.Language == LanguageEnum.CN)
        {
            // Integer Random.Range excludes the upper bound, so this gives 0–99; odd values pick
            // "1", even values pick "2", e.g. 37 → loading_Game1, 40 → loading_Game2.
            string path = string.Format("Icon/tex/loading_Game{0}",Random.Range(0, 100) % 2 == 1 ? "1" : "2");
            UISetUITexturePath.Get(logo.gameObject).SetPath(path, true);
        }
        else
        {
            UISetUITexturePath.Get(logo.gameObject).SetPath("Icon/tex/loading_Game1", true);
        }
    }
}

public class GameLoadingPanel : BasePanel
{
    public SmoothProgressBar progress;
    public UILabel label;
    public UITexture logo;
    // Use this for initialization
    void Start()
    {
        WeakAction.Add<float>(Singleton<LoadingManager>.instance.onProgressChangeAction, ProgressHandler);
        WeakAction.Add<string>(Singleton<LoadingManager>.instance.onMessageChangeAction, MessageChangeHandler);
        // Seeds the bar at zero and the label with the current message, so the panel shows a state
        // before the first event arrives.
        ProgressHandler(0.0f);
        MessageChangeHandler(Singleton<LoadingManager>.instance.CurrentMessage);
        if(logo != null)
        {
            UISetUITexturePath.Get(logo.gameObject).SetPath("Icon/activity/LOGO_1", true);
        }
    }
    /// <summary>
    /// Exactly 0 and exactly 1.0 go through SetValue; every value in between is assigned to Value.
    /// </summary>
    void ProgressHandler(float p)
    {
        if (p == 0)
            progress.SetValue(p);
        else if (p == 1.0f)
            progress.SetValue(p);
        else
            progress.Value = p;
    }

    void MessageChangeHandler(string message)
    {
        if (label != null)
            label.text = message;
    }
}

public class GameLoginLoadingPanel : MonoBehaviour
{
    public UISprite daySprite;
    public UISprite prizeSprite;

    // Use this for initialization
    void Start()
    {
        int day = SingletonMonoBehaviour<RoleManager>.instance.CreateRoleDays;

        // 0 days → "2"/"icon1", 1 day → "3"/"icon2", 2 or more → "7"/"icon3"; a negative count
        // also takes the first branch.
        if (day < 1)
        {
            daySprite.spriteName = "2";
            prizeSprite.spriteName = "icon1";
        }
        else if (day < 2)
        {
            daySprite.spriteName = "3";
            prizeSprite.spriteName = "icon2";
        }
        else
        {
            daySprite.spriteName = "7";
            prizeSprite.spriteName = "icon3";
        }
    }
}
