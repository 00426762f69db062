/// <summary>
/// The LoveBeat play type. The tree holds no chart reader, viewer or judge of this mode (only its
/// key values and PlayRound), so it loads and plays nothing and reports no rounds.
/// </summary>
public class LoveBeatManager : BasePlayTypeManager<LoveBeatManager>
{
    public override void LoadGame(GameInfo game)
    {
    }

    public override void StartGame()
    {
    }

    public override void StopGame()
    {
    }

    public override string UIName
    {
        get { return string.Empty; }
    }

    public override string HumanName
    {
        get { return LanguageManager.Get("LoveBeatMode"); }
    }

    public override int GetComboEffectId(int combo)
    {
        return -1;
    }
}
