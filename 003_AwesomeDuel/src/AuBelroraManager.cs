using AwesomeDuel;

/// <summary>
/// The first Au play type: the AuNew rules with the full arrow set (AuKeyBuilder); the Au viewers
/// raise ready-go and show time through it.
/// </summary>
public class AuBelroraManager : BasePlayTypeManager<AuBelroraManager>
{
    public AuMainCore core = new AuMainCore();
    private IAUViewer mView;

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

    /// <summary>The arrow panel, added by the mode control, is this play type's viewer too: it drives the core.</summary>
    public override void StartGame()
    {
        core.m_RoundEndAction = RoundEndAction;
        core.m_ComboAction = ComboChangeAction;
        foreach (AuNewBelroraPanel panel in FindObjectsOfType<AuNewBelroraPanel>())
        {
            mView = panel;
            core.setView(panel);
            mView.setCore(core);
        }
        core.startUp();
    }

    public override void StopGame()
    {
        core.stop();
        if (mView != null)
        {
            mView.hide();
        }
        mView = null;
    }

    public override string UIName
    {
        get { return AuNewBelroraPanel.ms_PanelName; }
    }

    public override string HumanName
    {
        get { return LanguageManager.Get("AuMode"); }
    }

    /// <summary>
    /// The dancer's combo effect by the combo's tier, as the ring mode picks it: 30 and up effect
    /// 5, 20 effect 4, 10 effect 3, below that none (-1).
    /// </summary>
    public override int GetComboEffectId(int combo)
    {
        return combo >= 30 ? 5 : combo >= 20 ? 4 : combo >= 10 ? 3 : -1;
    }
}
