

/// <summary>
/// Tracks duel health, mana and a special meter. Start subscribes to GamePlayManager score changes,
/// and each score moves health from the neutral pool to red and adds 0.03 to red mana and sp.
/// Update pushes all values to the view while dataChanged is set.
/// </summary>
public class PKGamePlayProxy : BaseProxy<IPKGamePlayProxy>
{
    public static int sp1Skill1 = 1;
    public static int sp1Skill2 = 2;

    public static int sp2Skill1 = 3;
    public static int sp2Skill2 = 4;

    float sp = 0;
    float blueMana = 0;
    float redMana = 0;

    int redHealth = 0;
    int blueHeath = 0;
    int neutralHealth = 0;
    int MaxHealth = 9999;

    void Start()
    {
        SingletonMonoBehaviour<GamePlayManager>.instance.ScoreChange += ScoreChangeHandler;
        neutralHealth = MaxHealth;
    }

    void ScoreChangeHandler(int score)
    {
        // Example: a score of 50 gives red 50 and neutral 9949; sp first reaches 1 after 34
        // scores, and the tip then shows.
        redHealth += score;
        neutralHealth -= score;
        redMana += 0.03f;
        sp += 0.03f;
        if (sp >= 1)
        {
            view.ShowSpTip(true);
        }
        else
            view.ShowSpTip(false);
        dataChanged = true;
    }

    public void UseSp()
    {
        // A meter of 2 or more plays effect 2, and a meter from 1 plays effect 1; below 1 nothing
        // plays, yet every call empties the meter.
        if (sp >= 2)
        {
            SingletonMonoBehaviour<EffectManager>.instance.PlayEffect(2, null, null, 0, "Gcard.level = 10", null);
        }
        else if (sp >= 1)
        {
            SingletonMonoBehaviour<EffectManager>.instance.PlayEffect(1, null, null, 0, "Gcard.level = 20", null);
        }
        sp = 0;
        view.SetSp(sp);
    }

    void OnDestroy()
    {
        SingletonMonoBehaviour<GamePlayManager>.instance.ScoreChange -= ScoreChangeHandler;
    }

    bool dataChanged = true;

    void Update()
    {
        if (dataChanged)
        {
            view.SetHeath(redHealth, blueHeath, neutralHealth, MaxHealth);
            view.SetMana(redMana, blueMana);

            view.SetSp(sp);
        }
    }
}
