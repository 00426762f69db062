/// <summary>
/// The LW play type. The tree holds no chart reader, viewer or judge of this mode (only its
/// key values), so it loads and plays nothing and reports no rounds.
/// </summary>
public class LwBelroraManager : BasePlayTypeManager<LwBelroraManager>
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
        get { return LanguageManager.Get("LWMode"); }
    }

    public override int GetComboEffectId(int combo)
    {
        return -1;
    }
}
