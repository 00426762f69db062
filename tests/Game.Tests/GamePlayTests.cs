using System.Collections.Generic;
using System.Reflection;
using RALSAVO;
using UnityEngine;
using Xunit;

// The play modes as the game runs them: GamePlayManager.LoadGame picks the play type, the mode
// control loads it (LoadGame) and starts it (StartGame), the viewer feeds the keys, and each judged
// round comes back through GamePlayManager.RoundEnd, whose KeyResults CommitRoundResult sends
// (nKeyInfo = combineKey, arrOption = combo).
[Collection("player loop")]
public class GamePlayTests
{
    const int TaikoSong = 41001, OsuSong = 51001, AuSong = 61001;
    // The songs the charts below are played to (the shipped music table: 120 bpm, a beat is 500 ms,
    // first accent at 1 s), loaded by the game's start.
    static void Songs()
    {
        TestGame.Boot();
    }

    static KeyGoal Goal(int keyInfo, int pos = 0, BeatType beat = BeatType.enmBeatType_Normal)
    {
        return new KeyGoal { nKeyInfo = keyInfo, nPos = pos, beatType = beat };
    }

    static RoundGoal Round(params KeyGoal[] keys)
    {
        var round = new RoundGoal();
        round.arrKeyList.AddRange(keys);
        return round;
    }

    static GamePlayManager Gpm()
    {
        Songs();
        if (GamePlayManager.instance == null)
        {
            new GameObject("GamePlayManager").AddComponent<GamePlayManager>();
        }
        GamePlayManager.instance.clearLoadError();
        return GamePlayManager.instance;
    }

    [Fact]
    public void LoadGameRefusesASongNotInTheTableAndAPlayTypeWithNoManager()
    {
        GamePlayManager gpm = Gpm();
        Assert.False(gpm.LoadGame(new GameInfo { nSongID = 49999, playType = PlayType.Taiko, playerInfos = new PlayerPublicInfo[0] }));
        Assert.False(gpm.LoadGame(new GameInfo { nSongID = TaikoSong, playType = PlayType.None, playerInfos = new PlayerPublicInfo[0] }));
        Assert.Equal(new[] { "LoadGame: Don't found song (49999)", "LoadGame: PlayType is error (None)" }, gpm.GetLoadErrors());
        gpm.clearLoadError();
    }

    // GamePlayManager.LoadGame for a normal game of the song, then the play type's LoadGame as the
    // mode control's LoadAssets calls it. The rounds judged from here on are collected.
    static GamePlayManager Load(PlayType type, int song, List<RoundResult> rounds, params RoundGoal[] goals)
    {
        GamePlayManager gpm = Gpm();
        var game = new GameInfo
        {
            nSongID = song, playType = type, gameMode = GamePlayMode.Normal,
            playerInfos = new PlayerPublicInfo[0], round = new List<RoundGoal>(goals),
        };
        Assert.True(gpm.LoadGame(game), string.Join(";", gpm.GetLoadErrors()));
        gpm.RoundEnd += rounds.Add;
        gpm.gamePlayContrl.LoadGame(gpm.mGameInfo);
        return gpm;
    }

    // The mode control's StartGameAction for the local player: no cheat, then the play type starts.
    static void Start(GamePlayManager gpm)
    {
        gpm.gamePlayContrl.SetCheatType(CheatType.None);
        gpm.gamePlayContrl.StartGame();
    }

    static void Unload(GamePlayManager gpm, List<RoundResult> rounds)
    {
        gpm.RoundEnd -= rounds.Add;
        gpm.StopGame();
    }

    static T Manager<T>() where T : SingletonBehaviour<T>
    {
        if (SingletonBehaviour<T>.instance == null)
        {
            new GameObject(typeof(T).Name).AddComponent<T>();
        }
        return SingletonBehaviour<T>.instance;
    }

    // The play panel as its prefab lays it out: every widget and prefab field the inspector fills
    // gets an object of its own under the panel (named as the field), and the given children are
    // made along their paths (then lay adds the rest). Awake runs once everything is in place.
    static T Panel<T>(System.Action<GameObject> lay, params string[] children) where T : MonoBehaviour
    {
        T panel = null;
        PlayerLoop.LayOut(() =>
        {
            var go = new GameObject(typeof(T).Name);
            panel = go.AddComponent<T>();
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if ((f.GetValue(panel) != null && f.FieldType != typeof(GameObject[])) || f.FieldType.IsAbstract) continue;
                if (f.FieldType == typeof(GameObject))
                {
                    f.SetValue(panel, Child(go, f.Name));
                }
                else if (f.FieldType == typeof(GameObject[]))
                {
                    var prefabs = (GameObject[])f.GetValue(panel);
                    for (int i = 0; i < prefabs.Length; i++) prefabs[i] = prefabs[i] ?? Child(go, f.Name + i);
                }
                else if (typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType != typeof(Transform))
                {
                    GameObject child = Child(go, f.Name);
                    f.SetValue(panel, child.GetComponent(f.FieldType) ?? child.AddComponent(f.FieldType));
                }
            }
            foreach (string path in children) Child(go, path);
            if (lay != null) lay(go);
        });
        return panel;
    }

    // An object at path under root (made if missing), with a sprite and a tween as the panels'
    // widgets have.
    static GameObject Child(GameObject root, string path)
    {
        Transform t = root.transform;
        foreach (string name in path.Split('/'))
        {
            Transform next = t.Find(name);
            if (next == null)
            {
                var go = new GameObject(name);
                go.AddComponent<UISprite>();
                go.AddComponent<UIPlayTween>();
                go.transform.parent = t;
                next = go.transform;
            }
            t = next;
        }
        return t.gameObject;
    }

    // Plays the song's music from now on (the play types judge against the music clock).
    static void PlayMusic()
    {
        Manager<AudioManager>().PlayBG(AudioClip.Create("song", 44100 * 60, 1, 44100, false), false);
    }

    static void RunTo(float startedAt, float ms)
    {
        while ((Time.time - startedAt) * 1000f < ms - 0.01f)
        {
            PlayerLoop.RunFrame(Mathf.Min(0.02f, ms / 1000f - (Time.time - startedAt)));
        }
    }

    // ---- Taiko ----

    static TaikoBelroRa TaikoPanel()
    {
        Manager<PoolAdmin>();
        return Panel<TaikoBelroRa>(null, "Box/Label", "Box/TimeLabel", "Box/bar/keyContainer", "Box/juddeUIContainer",
            "CountDown", "Combo", "ComboNum", "ComboBox");
    }

    // A left drum press and release on the panel's left button.
    static void Left(TaikoBelroRa panel)
    {
        panel.onBtnPress(panel.LeftBtn, true);
        panel.onBtnPress(panel.LeftBtn, false);
    }

    [Fact]
    public void TaikoDrumsHitAtTheirBeatsAreJudgedByTimingCountComboAndCommitTheRound()
    {
        var rounds = new List<RoundResult>();
        var combos = new List<int>();
        // Round 0 of the server's chart: a left drum (1) at step 40 and a right drum (2) at step 48;
        // the round ends at step 63. A step is 62.5 ms and the clock starts one step ahead, so the
        // drums are due at 2562.5 and 3062.5 ms; the right one is hit 100 ms late.
        GamePlayManager gpm = Load(PlayType.Taiko, TaikoSong, rounds, Round(Goal(1, 40), Goal(2, 48)));
        gpm.ComboChange += combos.Add;
        TaikoBelroRa panel = TaikoPanel();
        try
        {
            PlayerLoop.RunFrame(0.02f);
            float start = Time.time;
            PlayMusic();
            Start(gpm);

            RunTo(start, 2562.5f);
            Left(panel);
            RunTo(start, 3162.5f);
            panel.onBtnPress(panel.RightBtn, true);
            panel.onBtnPress(panel.RightBtn, false);
            RunTo(start, 4300);

            Assert.Equal(new[] { 1, 2 }, combos);
            RoundResult round = Assert.Single(rounds);
            Assert.Equal(0u, round.index);
            Assert.Equal(new[] { (int)(KeyInfo.KEY_LTAIKO | KeyInfo.RESULT_PERFECT), (int)(KeyInfo.KEY_RTAIKO | KeyInfo.RESULT_GOOD) },
                System.Array.ConvertAll(round.results, r => (int)r.combineKey));
            Assert.All(round.results, r => Assert.Equal(1, r.combo));
        }
        finally
        {
            gpm.ComboChange -= combos.Add;
            Unload(gpm, rounds);
            Object.Destroy(panel.gameObject);
        }
    }

    [Fact]
    public void TaikoGradesUnder80And140And200MsOfErrorEarlyOrLateAndIgnoresAPressMoreThan200MsEarly()
    {
        var rounds = new List<RoundResult>();
        // Five left drums at steps 16, 24, 32, 40 and 48: due at 1062.5 ms and every 500 ms on.
        GamePlayManager gpm = Load(PlayType.Taiko, TaikoSong, rounds,
            Round(Goal(1, 16), Goal(1, 24), Goal(1, 32), Goal(1, 40), Goal(1, 48)));
        TaikoBelroRa panel = TaikoPanel();
        try
        {
            PlayerLoop.RunFrame(0.02f);
            float start = Time.time;
            PlayMusic();
            Start(gpm);

            float[] errors = { -79f, 81f, -139f, 141f, -199f };
            for (int i = 0; i < errors.Length; i++)
            {
                float due = 1062.5f + 500f * i;
                if (i == 4)
                {
                    RunTo(start, due - 205f);
                    Left(panel);
                    Assert.Equal(SoundEffectEnum.MISS, TaikoWayManager.instance.roundDic[0][4].destroyType);
                }
                RunTo(start, due + errors[i]);
                Left(panel);
            }

            Assert.Equal(new[] { SoundEffectEnum.PERFECT_1, SoundEffectEnum.GREAT, SoundEffectEnum.GREAT, SoundEffectEnum.GOOD, SoundEffectEnum.GOOD },
                TaikoWayManager.instance.roundDic[0].ConvertAll(k => k.destroyType));
        }
        finally
        {
            Unload(gpm, rounds);
            Object.Destroy(panel.gameObject);
        }
    }

    [Fact]
    public void TaikoWrongDrumAndADrumLeftToPassAreMissesThatResetTheCombo()
    {
        var rounds = new List<RoundResult>();
        var combos = new List<int>();
        // Left, right, left, right drums due at 1062.5, 1562.5, 2062.5 and 2562.5 ms.
        GamePlayManager gpm = Load(PlayType.Taiko, TaikoSong, rounds,
            Round(Goal(1, 16), Goal(2, 24), Goal(1, 32), Goal(2, 40)));
        gpm.ComboChange += combos.Add;
        TaikoBelroRa panel = TaikoPanel();
        try
        {
            PlayerLoop.RunFrame(0.02f);
            float start = Time.time;
            PlayMusic();
            Start(gpm);

            RunTo(start, 1062.5f);
            Left(panel);
            RunTo(start, 1562.5f);
            Left(panel); // on the right drum
            RunTo(start, 2062.5f);
            Left(panel);
            RunTo(start, 4300f); // the last right drum passes unplayed

            Assert.Equal(new[] { 1, 0, 1, 0 }, combos);
            RoundResult round = Assert.Single(rounds);
            Assert.Equal(new[] { KeyInfo.KEY_LTAIKO | KeyInfo.RESULT_PERFECT, KeyInfo.KEY_RTAIKO | KeyInfo.RESULT_MISS,
                KeyInfo.KEY_LTAIKO | KeyInfo.RESULT_PERFECT, KeyInfo.KEY_RTAIKO | KeyInfo.RESULT_MISS },
                System.Array.ConvertAll(round.results, r => r.combineKey));
        }
        finally
        {
            gpm.ComboChange -= combos.Add;
            Unload(gpm, rounds);
            Object.Destroy(panel.gameObject);
        }
    }

    // ---- OSU ----

    static KeyGoal OsuNote(int frame)
    {
        // A tap ring (key bits 0); options: frame, x, y, x1, y1, bpm_4x4, wayAngle, showFrame, offsetFrame.
        KeyGoal goal = Goal(0);
        goal.arrOption.AddRange(new[] { frame, 300, 220, 0, 0, 0, 0, 8, 0 });
        return goal;
    }

    static OSUViewer OsuViewer()
    {
        Manager<PoolAdmin>();
        return Panel<OSUViewer>(go => Child(go, "key/keyui").AddComponent<TweenScale>(), "key/zoom", "key/handArrow");
    }

    [Fact]
    public void OsuRingTappedOnItsFrameIsPerfectAndARingLeftAloneMissesResettingTheCombo()
    {
        var rounds = new List<RoundResult>();
        var combos = new List<int>();
        // Two rings of the server's chart, at frames 16 and 24: a frame is a quarter beat
        // (125 ms), so they are due at 2 s and 3 s of the music.
        GamePlayManager gpm = Load(PlayType.OSUpiapia, OsuSong, rounds, Round(OsuNote(16), OsuNote(24)));
        gpm.ComboChange += combos.Add;
        OSUViewer viewer = null;
        try
        {
            float start = Time.time;
            PlayMusic();
            Start(gpm);
            viewer = OsuViewer();

            RunTo(start, 2000);
            var ring = (RingNormalKey)viewer.keyHash[16];
            ring.OnClickKeyHandler(null, true);
            Assert.Equal(1, combos[combos.Count - 1]);
            RunTo(start, 4000);

            Assert.Equal(0, combos[combos.Count - 1]);
            RoundResult round = Assert.Single(rounds);
            Assert.Equal(0u, round.index);
            Assert.Equal(new[] { (int)(KeyInfo.KEY_COMBINATION_NONE | KeyInfo.PERFECT), (int)(KeyInfo.KEY_COMBINATION_NONE | KeyInfo.MISS) },
                System.Array.ConvertAll(round.results, r => (int)r.combineKey));
            Assert.All(round.results, r => Assert.Equal(1, r.combo));
        }
        finally
        {
            gpm.ComboChange -= combos.Add;
            Unload(gpm, rounds);
            if (viewer != null) Object.Destroy(viewer.gameObject);
        }
    }

    [Fact]
    public void OsuRingGradesWithin125And187And250MsOfItsFrameEarlyOrLateAndATapEarlierIsAMiss()
    {
        var rounds = new List<RoundResult>();
        // Rings at frames 16, 24 ... 56: due at 2 s and every second on.
        GamePlayManager gpm = Load(PlayType.OSUpiapia, OsuSong, rounds,
            Round(OsuNote(16), OsuNote(24), OsuNote(32), OsuNote(40), OsuNote(48), OsuNote(56)));
        OSUViewer viewer = null;
        try
        {
            float start = Time.time;
            PlayMusic();
            Start(gpm);
            viewer = OsuViewer();

            float[] errors = { -120f, 130f, -185f, 190f, -245f, -255f };
            for (int i = 0; i < errors.Length; i++)
            {
                RunTo(start, 2000f + 1000f * i + errors[i]);
                ((RingNormalKey)viewer.keyHash[16 + 8 * i]).OnClickKeyHandler(null, true);
            }
            RunTo(start, 8500f);

            var results = new List<KeyInfo>();
            foreach (RoundResult round in rounds) results.AddRange(System.Array.ConvertAll(round.results, r => r.result));
            Assert.Equal(new[] { KeyInfo.PERFECT, KeyInfo.GREAT, KeyInfo.GREAT, KeyInfo.GOOD, KeyInfo.GOOD, KeyInfo.MISS }, results);
        }
        finally
        {
            Unload(gpm, rounds);
            if (viewer != null) Object.Destroy(viewer.gameObject);
        }
    }

    // ---- Au / AuNew ----

    static AuNewBelroraPanel AuPanel()
    {
        Manager<PoolAdmin>();
        Manager<AudioManager>();
        return Panel<AuNewBelroraPanel>(go =>
        {
            Child(go, "resultUI/resultPX/value").AddComponent<UILabel>();
            Child(go, "keyArea").AddComponent<TweenAlpha>();
            Child(go, "keyContainer").AddComponent<MissEffect>();
        }, "resultUI/result", "KeyUI/auKeyBg");
    }

    static void Press(GameObject button)
    {
        UIEventListener.Get(button).onPress(button, true);
        UIEventListener.Get(button).onPress(button, false);
    }

    [Fact]
    public void AuNewRoundOfServerKeysEnteredOnThePanelWithTheBeatOnTimeCommitsEachKeyAsPerfect()
    {
        var rounds = new List<RoundResult>();
        // Round 1: up (5), left (1), the beat (4); round 2: down (6). Round 1 starts at 1000 ms,
        // its beat is due 4 beats later, at 3000 ms.
        GamePlayManager gpm = Load(PlayType.AuNew, AuSong, rounds,
            Round(Goal(5), Goal(1), Goal(4)), Round(Goal(6)));
        AuNewBelroraPanel panel = AuPanel();
        try
        {
            float start = Time.time;
            Start(gpm);

            RunTo(start, 1100);
            Press(panel.hitUp);
            Press(panel.hitLeft);
            RunTo(start, 3030);
            Press(panel.beat);

            RoundResult round = Assert.Single(rounds);
            Assert.Equal(1u, round.index);
            Assert.Equal(new[] { (int)(KeyInfo.k8 | KeyInfo.PERFECT), (int)(KeyInfo.k4 | KeyInfo.PERFECT) },
                System.Array.ConvertAll(round.results, r => (int)r.combineKey));
            Assert.All(round.results, r => Assert.Equal(1, r.combo));
        }
        finally
        {
            Unload(gpm, rounds);
            Object.Destroy(panel.gameObject);
        }
    }

    [Fact]
    public void AuNewShowTimeRoundRaisesShowTimeOnThePanelAndTheNextRoundEndsIt()
    {
        // The show time's end restores the UI camera through these; the UI manager's boot (its
        // Start: splash and version check) is not run here.
        Manager<UIManager>().enabled = false;
        Manager<CameraManager>();
        var rounds = new List<RoundResult>();
        var shows = new List<bool>();
        // Round 1 is the dancers' show time (a scene beat), round 2 starts at 5000 ms.
        GamePlayManager gpm = Load(PlayType.AuNew, AuSong, rounds,
            Round(Goal(0, 0, BeatType.secen)), Round(Goal(5)));
        gpm.ShowTime += shows.Add;
        AuNewBelroraPanel panel = AuPanel();
        try
        {
            float start = Time.time;
            Start(gpm);

            RunTo(start, 1100);
            Assert.Equal(new[] { true }, shows);
            Assert.Equal(1000f, panel.transform.position.x);
            RunTo(start, 5100);
            Assert.Equal(new[] { true, false }, shows);
            Assert.Equal(0f, panel.transform.position.x);
        }
        finally
        {
            gpm.ShowTime -= shows.Add;
            Unload(gpm, rounds);
            Object.Destroy(panel.gameObject);
        }
    }

    [Fact]
    public void AuBeatGradesWithin60And110And160MsOfItsMomentEarlyOrLate()
    {
        var rounds = new List<RoundResult>();
        var goals = new RoundGoal[6];
        for (int i = 0; i < goals.Length; i++) goals[i] = Round(Goal(5));
        GamePlayManager gpm = Load(PlayType.AuNew, AuSong, rounds, goals);
        AuNewBelroraPanel panel = AuPanel();
        try
        {
            float start = Time.time;
            Start(gpm);
            AuNewMainCore core = ((AuNewBelroraManager)gpm.gamePlayContrl).core;

            // Round i (from 1) starts at 1000 + (i - 1) * 4000 ms; its beat is due 2000 ms later.
            float[] errors = { -59f, 62f, -109f, 112f, -158f, 162f };
            for (int i = 0; i < errors.Length; i++)
            {
                float due = 3000f + 4000f * i;
                RunTo(start, due - 1500f);
                Press(panel.hitUp);
                RunTo(start, due + errors[i]);
                Press(panel.beat);
            }

            Assert.Equal(new[] { KeyInfo.PERFECT, KeyInfo.GREAT, KeyInfo.GREAT, KeyInfo.GOOD, KeyInfo.GOOD, KeyInfo.MISS },
                rounds.ConvertAll(r => Assert.Single(r.results).result));
        }
        finally
        {
            Unload(gpm, rounds);
            Object.Destroy(panel.gameObject);
        }
    }

    [Fact]
    public void AuWrongKeyStartsTheRowOverAndARoundWithKeysMissingOrNoBeatIsAMiss()
    {
        var rounds = new List<RoundResult>();
        // Rounds of up-left: entered with a wrong key in between; entered only in part; entered
        // with no beat.
        GamePlayManager gpm = Load(PlayType.AuNew, AuSong, rounds,
            Round(Goal(5), Goal(1)), Round(Goal(5), Goal(1)), Round(Goal(5), Goal(1)));
        AuNewBelroraPanel panel = AuPanel();
        try
        {
            float start = Time.time;
            Start(gpm);
            AuNewMainCore core = ((AuNewBelroraManager)gpm.gamePlayContrl).core;

            RunTo(start, 1500f);
            Press(panel.hitUp);
            Press(panel.hitDown);
            Press(panel.hitLeft);
            Assert.Empty(core.matchKeys);
            Press(panel.hitUp);
            Press(panel.hitLeft);
            RunTo(start, 3000f);
            Press(panel.beat);

            RunTo(start, 5500f);
            Press(panel.hitUp);
            RunTo(start, 7000f);
            Press(panel.beat);

            RunTo(start, 9500f);
            Press(panel.hitUp);
            Press(panel.hitLeft);
            RunTo(start, 11200f);

            Assert.Equal(new[] { RoundHitState.PERFECT, RoundHitState.MISS, RoundHitState.MISS },
                System.Array.ConvertAll(core.rounds.rounds, r => r.state)[1..]);
            Assert.Equal(new[] { KeyInfo.PERFECT, KeyInfo.MISS, KeyInfo.MISS }, rounds.ConvertAll(r => r.results[0].result));
        }
        finally
        {
            Unload(gpm, rounds);
            Object.Destroy(panel.gameObject);
        }
    }
}
