using AwesomeDuel;

/// <summary>
/// The first Au play type: the AuNew rules with the full arrow set (AuKeyBuilder); the Au viewers
/// raise ready-go and show time through it.
/// </summary>
public class AuBelroraManager : BasePlayTypeManager<AuBelroraManager>
{
    public AuMainCore core = new AuMainCore();

    public void RealReadyGo()
    {
        ReadyGoAction();
    }

    public void RealShowTime(bool b)
    {
        ShowTimeAction(b);
    }

    public override void LoadGame(GameInfo game)
    {
        if (game == null)
        {
            return;
        }
        SongInfo song = Singleton<MusicInfoManager>.instance.GetSongInfo(game.nSongID);
        if (song == null)
        {
            return;
        }
        AuKeyBuilder builder = new AuKeyBuilder(AuNewBelroraManager.KeyPatterns, DifficultyEnum.NORMAL);
        RoundCollector rounds = game.round != null
            ? builder.buildByServer(game.round, (int)song.bpm, song.firstaccent,
                AuNewBelroraManager.AvailableBMPCount, AuNewBelroraManager.WaitBMPCount, song.duration * 1000f)
            : builder.build((int)song.bpm, song.firstaccent, song.roundCount + 1,
                AuNewBelroraManager.AvailableBMPCount, AuNewBelroraManager.WaitBMPCount, song.duration * 1000f);
        core = new AuMainCore();
        core.init(rounds);
    }

    public override void StartGame()
    {
        core.m_RoundEndAction = RoundEndAction;
        core.startUp();
    }

    /// <summary>No viewer drives this core, so the manager runs it on the fixed step.</summary>
    void FixedUpdate()
    {
        core.update();
    }

    public override void StopGame()
    {
        core.stop();
    }

    public override string UIName
    {
        get { return string.Empty; }
    }

    public override string HumanName
    {
        get { return LanguageManager.Get("AuMode"); }
    }

    public override int GetComboEffectId(int combo)
    {
        return -1;
    }
}
