using UnityEngine;
using AwesomeDuel;

/// <summary>
/// The AuNew play type: builds the rounds (from the server's round goals, or at random from the
/// key patterns for a song played alone), runs them on an AuNewMainCore and sends each judged
/// round on as RoundEnd.
/// </summary>
public class AuNewBelroraManager : BasePlayTypeManager<AuNewBelroraManager>
{
    /// <summary>Key patterns of the random rounds, one group a round (see AuKeyBuilder).</summary>
    public const string KeyPatterns = "111,1111,11111";
    /// <summary>A round: keys entered over availableBMPCount beats, then waitBMPCount beats.</summary>
    public const int AvailableBMPCount = 4;
    public const int WaitBMPCount = 4;

    public AuNewMainCore core = new AuNewMainCore();
    private SongInfo mSong;
    private IAUNewViewer mView;

    protected virtual AuKeyBuilder CreateBuilder()
    {
        return new AuNewKeyBuilder(KeyPatterns, DifficultyEnum.NORMAL);
    }

    /// <summary>Random rounds for the song, as many as the song table gives.</summary>
    public void LoadSong(SongInfo song)
    {
        mSong = song;
        RoundCollector rounds = CreateBuilder().build((int)song.bpm, song.firstaccent, song.roundCount + 1,
            AvailableBMPCount, WaitBMPCount, song.duration * 1000f);
        core = new AuNewMainCore();
        core.init(rounds);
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
        if (game.round == null)
        {
            LoadSong(song);
            return;
        }
        mSong = song;
        RoundCollector rounds = CreateBuilder().buildByServer(game.round, (int)song.bpm, song.firstaccent,
            AvailableBMPCount, WaitBMPCount, song.duration * 1000f);
        core = new AuNewMainCore();
        core.init(rounds);
    }

    public void setIView(IAUNewViewer view, InteractController ic)
    {
        mView = view;
        core.setView(view);
        if (view != null)
        {
            view.setCore(core);
        }
    }

    /// <summary>Starts the loaded song; teaching lets the guide drive the rounds.</summary>
    public void StartGameX(bool teaching)
    {
        core.IsTeaching = teaching;
        StartGame();
    }

    /// <summary>Starts the loaded song as training: rounds run on the clock, nothing goes to the server.</summary>
    public void StartGameXX()
    {
        core.IsTeachGuide = true;
        StartGame();
    }

    public override void StartGame()
    {
        if (!core.IsTeachGuide)
        {
            core.m_RoundEndAction = SendKeysResultToServer;
        }
        core.m_ComboAction = ComboChangeAction;
        // The play panel, already added by the mode control or the guide, takes the core (AuStart).
        foreach (AuNewBelroraPanel panel in FindObjectsOfType<AuNewBelroraPanel>())
        {
            panel.AuStart();
        }
        setIView(mView, null);
        core.startUp();
    }

    public void SendKeysResultToServer(RoundResult result)
    {
        RoundEndAction(result);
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
