using System.Collections.Generic;
using RALSAVO;
using UnityEngine;
using Xunit;

// Songs played as a user plays them, through the player's prefabs: the host of a room made from
// the hall sets its song and mode and starts it, the server loads the song with its round goals
// and starts play, the mode's and the play type's panels come up, the player presses
// the play panel's widgets on the music clock (or touches the screen), each judged round goes to
// the server (GASCommitOperationReq: nKeyInfo = key | result, arrOption = combo), and after the
// server's round and match ends the settlement lists its result; closing it goes back to the room.
[Collection("player loop")]
public class GamePlayTests : System.IDisposable
{
    const int TaikoSong = 41011, OsuSong = 51012, AuNewSong = 61013, AuSong = 21008, NoteSong = 31007;
    const long Bob = 90001;

    static GameManager Game { get { return SingletonBehaviour<GameManager>.instance; } }
    static long Me { get { return SingletonMonoBehaviour<RoleManager>.instance.RoleId; } }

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

    // The rounds the client commits, as the server receives them.
    class Commits
    {
        readonly List<GASCommitOperationReq> reqs = new List<GASCommitOperationReq>();

        public Commits()
        {
            TestGame.Server.AddToAnswers<GASCommitOperationReq, GASCommitOperationResp>((req, resp) => { lock (reqs) reqs.Add(req); });
        }

        public int Count { get { lock (reqs) return reqs.Count; } }

        public GASCommitOperationReq this[int i] { get { lock (reqs) return reqs[i]; } }

        public int[] Keys(int i) { return this[i].arrKeyCommit.ConvertAll(k => k.nKeyInfo).ToArray(); }
    }

    static WaitingRoomManager Rooms { get { return SingletonMonoBehaviour<WaitingRoomManager>.instance; } }

    // The item of the room settings' list showing data, clicked (a frame on, when a list drawn
    // again has dropped its old rows).
    static void Pick(SelectList list, object data)
    {
        TestGame.RunUntil(() => list.datas.Contains(data), data + " listed");
        PlayerLoop.RunFrame();
        TestGame.Click(list.transform.Find(list.datas.IndexOf(data).ToString()).gameObject);
    }

    // The room settings, opened from the room's button, changed by pick and confirmed.
    static void Settings(WaitingRoomPanel room, System.Action<WaitringRoomChangePanel> pick)
    {
        TestGame.Click(room.RoomSettingBtn.gameObject);
        TestGame.RunUntil(() => TestGame.Panel<WaitringRoomChangePanel>(UIPath.WaitringRoomChangePanel) != null, "the room settings");
        WaitringRoomChangePanel settings = TestGame.Panel<WaitringRoomChangePanel>(UIPath.WaitringRoomChangePanel);
        pick(settings);
        TestGame.Click(settings.ComfirmBtn.gameObject);
        TestGame.RunUntil(() => TestGame.Panel<WaitringRoomChangePanel>(UIPath.WaitringRoomChangePanel) == null, "the settings confirmed");
    }

    // The player's room, made from the hall (in the versus modes Bob, ready, joins it on the blue
    // team), set in one visit to the song's play type (which lists its songs), the song, the stage
    // hall (scene 1) and the mode. Its start
    // button: the server has the room load the song with the round goals, the room counts down
    // into the game, and once the client reports it loaded the server starts play. The room offers
    // the normal and team modes and the drum, ring and AuNew songs; the server decides on PK or
    // survival, and on a (classic) Au or a note song.
    static Commits Start(int song, GamePlayMode mode, params RoundGoal[] rounds)
    {
        GamePlayMode asked = mode == GamePlayMode.Normal ? mode : GamePlayMode.Team;
        int askedSong = song == AuSong || song == NoteSong ? AuNewSong : song;
        WaitingRoomPanel room = RoomJobTests.CreateRoom("Dance room");
        var commits = new Commits();
        bool loaded = false;
        TestGame.Server.AddToAnswers<GASLoadPercentReq, GASLoadPercentResp>((req, resp) => loaded |= req.nPercent == 100);
        var start = new MatchStartInfo();
        if (mode != GamePlayMode.Normal)
        {
            // What the server knows of Bob.
            TestGame.Server.AddToAnswers<PDBGetRoleInfoReq, PDBGetRoleInfoResp>((req, resp) =>
            {
                if (req.arrRoleID.Contains(Bob))
                    foreach (long id in req.arrRoleID)
                        resp.arrRolePublicInfo.Add(new RolePublicInfo { nRoleID = id, szRoleName = id == Bob ? "Bob" : "" });
            });
            TestGame.Server.Push(new COSJoinRoomNoti
            {
                stRolePublicInfo = new RolePublicInfo { nRoleID = Bob, szRoleName = "Bob", gender = Gender.enmGender_Male },
                stRoleRoomDetailInfo = new RoleRoomDetailInfo { stRoleRoomGeneralInfo = new RoleRoomGeneralInfo { nRoleID = Bob, team = Team.Blue, playerRoomState = PlayerRoomState.Complete } },
            });
            TestGame.RunUntil(() => Rooms.roomInfo.nRoomPlayers.Count == 2, "Bob in the room");
            foreach (long id in new[] { Me, Bob })
                start.arrRoleMatchStatus.Add(new RoleMatchStatus { nRoleID = id, team = id == Me ? Team.Red : Team.Blue, nMaxMP = 100, nMP = 100 });
        }
        TestGame.Server.AddToAnswers<GASStartLoadingNoti>(loading =>
        {
            loading.arrRoundGoal.AddRange(rounds);
            loading.stMatchStartInfo = start;
            if (mode != asked) loading.gameMode = (GameMode)mode;
            if (song != askedSong) loading.nMusicID = song;
        });
        Settings(room, settings =>
        {
            Pick(settings.playTypeList, SongInfo.GetPlayTypeBySongId(askedSong));
            Pick(settings.musicList, Singleton<MusicInfoManager>.instance.GetSongInfo(askedSong));
            Pick(settings.sceneList, 1);
            Pick(settings.modeList, asked);
        });
        TestGame.RunUntil(() => Rooms.roomInfo.nSongId == askedSong && Rooms.roomInfo.mode == asked, "the room's song and mode");
        TestGame.Click(room.StartBtn.gameObject);
        TestGame.RunUntil(() => Game.state == GameState.GamePlay && loaded, "the song loaded");
        TestGame.RunUntil(() => MusicTime.time > 0, "the music");
        return commits;
    }

    // Frames of the game clock until the music is at ms (a frame at least a millisecond long: a
    // float clock long running loses shorter steps).
    static void RunToMusic(float ms)
    {
        System.DateTime end = System.DateTime.UtcNow.AddMinutes(1);
        while (MusicTime.time * 1000f < ms - 0.01f)
        {
            Assert.True(SingletonBehaviour<AudioManager>.instance.IsBGPlaying(), "the music stopped before " + ms + " ms");
            Assert.True(System.DateTime.UtcNow < end, "timed out waiting for the music at " + ms + " ms");
            PlayerLoop.RunFrame(Mathf.Clamp(ms / 1000f - MusicTime.time, 0.001f, 0.02f));
        }
    }

    // Frames a tenth of a second of the game clock apart until done (the game's own waits pass
    // sooner than in real time).
    internal static void RunFast(System.Func<bool> done, string what)
    {
        System.DateTime end = System.DateTime.UtcNow.AddMinutes(1);
        while (!done())
        {
            Assert.True(System.DateTime.UtcNow < end, "timed out waiting for " + what);
            PlayerLoop.RunFrame(0.1f);
            System.Threading.Thread.Sleep(2);
        }
    }

    // A press and release of the widget, as NGUI hands them to it.
    static void Press(GameObject widget)
    {
        widget.SendMessage("OnPress", true);
        widget.SendMessage("OnPress", false);
    }

    static T Panel<T>(string path) where T : Component
    {
        RunFast(() => TestGame.Panel<T>(path) != null, path);
        return TestGame.Panel<T>(path);
    }

    // The server ends the match with its result for each player; the settlement lists it, and
    // its button leaves the game.
    static SettlementPanel EndMatch(params BalanceResult[] results)
    {
        var end = new GASMatchEndNoti { stMatchEndInfo = new MatchEndInfo() };
        end.stMatchEndInfo.arrBalanceResult.AddRange(results);
        TestGame.Server.Push(end);
        TestGame.Server.Push(new GASGameEndNoti { nRoleID = Me, nRoomIndex = Rooms.roomInfo.nRoomIndex });
        return Panel<SettlementPanel>(UIPath.SettlementPanel);
    }

    static string[] Row(SettlementPanel settlement, int i)
    {
        Transform row = settlement.transform.Find("List/" + i);
        TestGame.RunUntil(() => row.Find("name").GetComponent<UILabel>().text != "", "the settlement's row " + i);
        return System.Array.ConvertAll(new[] { "name", "exp", "perfectLabel", "missLabel" }, n => row.Find(n).GetComponent<UILabel>().text);
    }

    // The game's state asked for is set at once, the state it leaves quits when the new one is
    // entered: a next game started sooner would be quit with it.
    static void Left(string what)
    {
        TestGame.RunUntil(() => Game.state != GameState.GamePlay && !Game.statePending, what);
    }

    // The settlement's button: back in the room, which the player leaves.
    static void Leave(SettlementPanel settlement)
    {
        TestGame.Click(settlement.ReceiveBtn.gameObject);
        Left("the game left");
        TestGame.RunUntil(() => TestGame.Panel<SettlementPanel>(UIPath.SettlementPanel) == null, "the settlement closed");
        RoomJobTests.Leave(RoomJobTests.EnteredRoom());
    }

    // A test that failed inside a song: the server ends the game early (a forced end), so the
    // next tests find the game out of it.
    public void Dispose()
    {
        if (Game.state == GameState.GamePlay)
        {
            TestGame.Server.Push(new GASGameEndNoti { nRoleID = Me, reason = GameEndReason.GER_Forceout });
            Left("the game forced out");
        }
        if (Game.state == GameState.WaitingRoom)
            RoomJobTests.Leave(RoomJobTests.EnteredRoom());
    }

    // A room set to the drum song whose play type a later visit changes to the ring, its song not
    // picked: the room shows the ring and Random, and its start plays the server's ring song.
    [Fact]
    public void RoomWhosePlayTypeIsChangedPlaysTheServersSongOfTheNewType()
    {
        WaitingRoomPanel room = RoomJobTests.CreateRoom("Drum room");
        Settings(room, settings =>
        {
            Pick(settings.playTypeList, PlayType.Taiko);
            Pick(settings.musicList, Singleton<MusicInfoManager>.instance.GetSongInfo(TaikoSong));
        });
        TestGame.RunUntil(() => Rooms.roomInfo.nSongId == TaikoSong, "the drum song set");
        Settings(room, settings => Pick(settings.playTypeList, PlayType.OSUpiapia));
        TestGame.RunUntil(() => Rooms.roomInfo.playType == PlayType.OSUpiapia, "the ring play type set");
        Assert.Equal("OSUpiapiaMode", room.PlayTypeLabel.text);
        Assert.Equal(0, Rooms.roomInfo.nSongId);
        TestGame.Click(room.StartBtn.gameObject);
        TestGame.RunUntil(() => Game.state == GameState.GamePlay && TestGame.Panel<OSUViewer>("UI/OSUViewer") != null, "the ring song");
        Assert.Equal(OsuSong, SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.nSongID);
        Leave(EndMatch(new BalanceResult { nRoleID = Me, nRank = 1 }));
    }

    // ---- Taiko ----

    static void Drum(GameObject button, float ms)
    {
        RunToMusic(ms);
        Press(button);
    }

    // Job 19: a drum song in the normal mode. Round 0 (a step is 62.5 ms, the clock a step ahead):
    // a left drum hit on its beat and a right drum 100 ms late; round 1: the left drum's button
    // pressed for a right drum and a left drum left to pass.
    [Fact]
    public void DrumSongIsPlayedJudgedCommittedAndSettled()
    {
        Commits commits = Start(TaikoSong, GamePlayMode.Normal, Round(Goal(1, 16), Goal(2, 24)), Round(Goal(2, 16), Goal(1, 24)));
        TaikoBelroRa drums = Panel<TaikoBelroRa>(UIPath.TaikoBelroraPanel);
        Drum(drums.LeftBtn, 1062.5f);
        Drum(drums.RightBtn, 1662.5f);
        Drum(drums.LeftBtn, 5062.5f);
        RunToMusic(8500f);
        TestGame.RunUntil(() => commits.Count == 2, "the two rounds at the server");

        Assert.Equal(0u, commits[0].nRoundIndex);
        Assert.Equal(new[] { (int)(KeyInfo.KEY_LTAIKO | KeyInfo.RESULT_PERFECT), (int)(KeyInfo.KEY_RTAIKO | KeyInfo.RESULT_GOOD) }, commits.Keys(0));
        Assert.Equal(new[] { (int)(KeyInfo.KEY_RTAIKO | KeyInfo.RESULT_MISS), (int)(KeyInfo.KEY_LTAIKO | KeyInfo.RESULT_MISS) }, commits.Keys(1));
        Assert.Equal(Me, commits[1].nRoleID);

        SettlementPanel settlement = EndMatch(new BalanceResult { nRoleID = Me, nRank = 1, nScore = 1200, nKeyPerfect = 1, nKeyMiss = 2, danceGrade = DanceGrade.DG_BGood });
        Assert.Equal(new[] { "Ada", "1200", "1", "2" }, Row(settlement, 0));
        Assert.Equal("Drum Steps", settlement.SongNameLabel.text);
        Leave(settlement);
    }

    // A drum song whose round goals open a fever window (its first end beat) and close it (the
    // second): the drums show fever within it and not after it.
    [Fact]
    public void DrumSongsFeverWindowEndsAtItsSecondEndBeat()
    {
        Start(TaikoSong, GamePlayMode.Normal, Round(Goal(0, 8, BeatType.eEnd), Goal(1, 16), Goal(0, 24, BeatType.eEnd)));
        TaikoBelroRa drums = Panel<TaikoBelroRa>(UIPath.TaikoBelroraPanel);
        RunToMusic(1062.5f);
        Assert.Equal("bg_fever", drums.bigBG_Left.spriteName);
        RunToMusic(1800f);
        Assert.Equal("bg", drums.bigBG_Left.spriteName);
        Leave(EndMatch(new BalanceResult { nRoleID = Me, nRank = 1 }));
    }

    // The server's round end: each player's total score and Bob's combo (and in the versus modes
    // its state).
    static void EndRound(int mine, int bobs, int bobsCombo = 0)
    {
        var end = new GASRoundEndNoti { stRoundEndInfo = new RoundEndInfo() };
        end.stRoundEndInfo.arrRoundResult.Add(new RALSAVO.RoundResult { nRoleID = Me, nTotalScore = mine, nRank = mine >= bobs ? 1 : 2 });
        end.stRoundEndInfo.arrRoundResult.Add(new RALSAVO.RoundResult { nRoleID = Bob, nTotalScore = bobs, nRank = mine >= bobs ? 2 : 1, nComb = bobsCombo });
        end.stRoundEndInfo.arrRoleMatchStatus.Add(new RoleMatchStatus { nRoleID = Me, team = Team.Red, nTotalScore = mine, nMaxMP = 100, nMP = 100 });
        end.stRoundEndInfo.arrRoleMatchStatus.Add(new RoleMatchStatus { nRoleID = Bob, team = Team.Blue, nTotalScore = bobs, nMaxMP = 100, nMP = 100 - mine / 10 });
        TestGame.Server.Push(end);
    }

    static string Shown(UILabel label, string text)
    {
        RunFast(() => label.text == text, label.name + " showing " + text);
        return label.text;
    }

    // The versus modes the server decides on, Ada (red) against Bob (blue) in a drum song: after
    // the server's round end the PK panel shows the teams' scores, the survival panel the mana
    // each team has left of its full mana; the tour panel (an arrow song) lists the players, and
    // Bob's combo of 10 plays his dancer's combo effect, gone when his combo breaks.
    [Fact]
    public void PKSurvivalAndTourPanelsShowTheServersScores()
    {
        Start(TaikoSong, GamePlayMode.PK, Round(Goal(1, 16)));
        PKGamePlayPanel pk = Panel<PKGamePlayPanel>(UIPath.PKGamePlayPanel);
        EndRound(600, 450);
        Assert.Equal("600", Shown(pk.redScore.GetComponent<UILabel>(), "600"));
        Assert.Equal("450", Shown(pk.blueScore.GetComponent<UILabel>(), "450"));
        Leave(EndMatch(new BalanceResult { nRoleID = Me, nTeamRank = 1 }, new BalanceResult { nRoleID = Bob, nTeamRank = 2 }));

        Start(TaikoSong, GamePlayMode.Suvive, Round(Goal(1, 16)));
        SuviveGamePlayPanel survival = Panel<SuviveGamePlayPanel>("UI/gameMode/SuviveGamePlayPanel");
        EndRound(600, 450);
        Assert.Equal("100/100", Shown(survival.redScoreLabel, "100/100"));
        Assert.Equal("40/100", Shown(survival.blueScoreLabel, "40/100"));
        Leave(EndMatch(new BalanceResult { nRoleID = Me, nTeamRank = 1 }, new BalanceResult { nRoleID = Bob, nTeamRank = 2 }));

        Start(AuNewSong, GamePlayMode.Tour, Round(Goal(5), Goal(1)));
        TourGamePlayPanel tour = Panel<TourGamePlayPanel>(UIPath.TourGamePlayPanel);
        Assert.Equal("Bob", Shown(tour.transform.Find("ScoreList/1/RoleName").GetComponent<UILabel>(), "Bob"));
        EndRound(600, 450, 10);
        Player bob = SingletonMonoBehaviour<StageManager>.instance.GetPlayer(Bob);
        RunFast(() => bob.shadowType == Actor.ShadowType.NoShadow && System.Array.Exists(Object.FindObjectsOfType<Effect>(), e => e.name.StartsWith("combo1")), "Bob's combo effect (effect 3) played, his shadow off");
        EndRound(900, 450);
        float broke = Time.time;
        TestGame.RunUntil(() => bob.shadowType != Actor.ShadowType.NoShadow && !System.Array.Exists(Object.FindObjectsOfType<Effect>(), e => e.name.StartsWith("combo1")), "Bob's combo effect gone after his combo broke");
        Assert.True(Time.time - broke < 2f, "Bob's combo effect gone a second after his combo broke");
        Leave(EndMatch(new BalanceResult { nRoleID = Me, nRank = 1 }, new BalanceResult { nRoleID = Bob, nRank = 2 }));
    }

    // ---- OSU ----

    // A ring of the server's chart at frame (a quarter beat, 125 ms) and a point of the play area;
    // options: frame, x, y, x1, y1, bpm_4x4, wayAngle, showFrame, offsetFrame.
    static KeyGoal Ring(int frame, int x, int y)
    {
        KeyGoal goal = Goal(0);
        goal.arrOption.AddRange(new[] { frame, x, y, 0, 0, 0, 0, 8, 0 });
        return goal;
    }

    // A finger on the screen where the ring at x, y of the play area shows, at ms of the music.
    static void Touch(OSUViewer rings, int x, int y, float ms)
    {
        RunToMusic(ms - 20f);
        Vector3 at = rings.osuContainer.transform.TransformPoint(new Vector3(x, y, 1f));
        PlayerLoop.Touch(rings.theCamera.WorldToScreenPoint(at));
        PlayerLoop.RunFrame(0.02f);
    }

    // Job 18: a ring song in the team mode, Ada (red) against Bob (blue). Round 0: two rings
    // touched on their frames; round 1: a ring left alone and one touched 130 ms late. The team
    // panel shows the server's team scores.
    [Fact]
    public void RingSongInTeamModeIsTouchedJudgedCommittedAndShowsTheTeamsScores()
    {
        Commits commits = Start(OsuSong, GamePlayMode.Team,
            Round(Ring(16, 300, 220), Ring(24, -300, 220)), Round(Ring(48, 300, -220), Ring(56, -300, -220)));
        TeamGamePlayPanel team = Panel<TeamGamePlayPanel>(UIPath.TeamGamePlayPanel);
        OSUViewer rings = Panel<OSUViewer>("UI/OSUViewer");
        Touch(rings, 300, 220, 2000f);
        Touch(rings, -300, 220, 3000f);
        Touch(rings, -300, -220, 7130f);
        RunToMusic(8500f);
        TestGame.RunUntil(() => commits.Count == 2, "the two rounds at the server");

        Assert.Equal(new[] { (int)(KeyInfo.KEY_COMBINATION_NONE | KeyInfo.PERFECT), (int)(KeyInfo.KEY_COMBINATION_NONE | KeyInfo.PERFECT) }, commits.Keys(0));
        Assert.Equal(new[] { (int)(KeyInfo.KEY_COMBINATION_NONE | KeyInfo.MISS), (int)(KeyInfo.KEY_COMBINATION_NONE | KeyInfo.GREAT) }, commits.Keys(1));
        EndRound(600, 450);
        Assert.Equal("600", Shown(team.redScore.GetComponent<UILabel>(), "600"));
        Assert.Equal("450", Shown(team.blueScore.GetComponent<UILabel>(), "450"));

        SettlementPanel settlement = EndMatch(new BalanceResult { nRoleID = Me, nRank = 1, nTeamRank = 1, nScore = 600, nKeyPerfect = 2, nKeyMiss = 1 },
            new BalanceResult { nRoleID = Bob, nRank = 2, nTeamRank = 2, nScore = 450, nKeyPerfect = 1, nKeyMiss = 2 });
        Assert.Equal(new[] { "Ada", "600", "2", "1" }, Row(settlement, 0));
        Assert.Equal(new[] { "Bob", "450", "1", "2" }, Row(settlement, 1));
        Leave(settlement);
    }

    // ---- AuNew and Au ----

    // Job 20: an arrow song (AuNew, and the classic Au on the same panel) in the normal mode. Round 1 (from 1000 ms, its beat at 3000 ms, a beat
    // 500 ms): up and left entered, then the beat on time; round 2 (from 5000 ms, beat at 7000
    // ms): down, then left for up, and no beat: the player's combo 1, then 0. The settlement counts
    // an arrow song's rounds.
    [Theory]
    [InlineData(AuNewSong, "Arrow Steps")]
    [InlineData(AuSong, "Arrow Classic")]
    public void ArrowSongIsPlayedJudgedCommittedAndSettled(int song, string name)
    {
        Commits commits = Start(song, GamePlayMode.Normal, Round(Goal(5), Goal(1)), Round(Goal(6), Goal(5)));
        var combos = new List<int>();
        ((IGameEvent)SingletonMonoBehaviour<GamePlayManager>.instance.gamePlayContrl).ComboChange += combos.Add;
        AuNewBelroraPanel arrows = Panel<AuNewBelroraPanel>(AuNewBelroraPanel.ms_PanelName);
        Drum(arrows.hitUp, 1600f);
        Drum(arrows.hitLeft, 2100f);
        Drum(arrows.beat, 3000f);
        Drum(arrows.hitDown, 5600f);
        Drum(arrows.hitLeft, 6100f);
        RunToMusic(9500f);
        TestGame.RunUntil(() => commits.Count >= 2, "the two rounds at the server");
        Assert.Equal(1u, commits[0].nRoundIndex);
        Assert.Equal(new[] { (int)(KeyInfo.k8 | KeyInfo.PERFECT), (int)(KeyInfo.k4 | KeyInfo.PERFECT) }, commits.Keys(0));
        Assert.Equal(new[] { (int)(KeyInfo.k2 | KeyInfo.MISS), (int)(KeyInfo.k8 | KeyInfo.MISS) }, commits.Keys(1));
        Assert.Equal(new[] { 1, 0 }, combos);

        SettlementPanel settlement = EndMatch(new BalanceResult { nRoleID = Me, nRank = 1, nScore = 800, nPerfect = 1, nMiss = 1 });
        Assert.Equal(new[] { "Ada", "800", "1", "1" }, Row(settlement, 0));
        Assert.Equal(name, settlement.SongNameLabel.text);
        Leave(settlement);
    }

    // ---- Note ----

    // A finger on the hit target of the key position's lane, at ms of the music.
    static void Tap(Key4.KeyPos pos, float ms)
    {
        RunToMusic(ms - 20f);
        GameObject root = GameObject.Find("NotesRoot");
        PlayerLoop.Touch(root.GetComponentInChildren<Camera>().WorldToScreenPoint(root.transform.Find("Keys/" + pos).position));
        PlayerLoop.RunFrame(0.02f);
    }

    // Job 21: a 4-key note song, which the server names, in the normal mode (a step 62.5 ms from
    // the first accent at 1000 ms). Round 0: the L note tapped on its hit at 2000 ms, the R1 note
    // 45 ms late at 2500 ms; round 1: the L lane tapped at 6000 ms, where the L1 note comes, and
    // the R note left to pass. The note UI counts the combo.
    [Fact]
    public void NoteSongIsTappedJudgedCommittedAndSettled()
    {
        Commits commits = Start(NoteSong, GamePlayMode.Normal, Round(Goal(1, 16), Goal(8, 24)), Round(Goal(4, 16), Goal(2, 24)));
        NoteUI notes = Panel<NoteUI>(Note4KeyManager.ms_PanelName);
        Tap(Key4.KeyPos.enmKeyPos_01, 2010f);
        Tap(Key4.KeyPos.enmKeyPos_08, 2545f);
        Assert.Equal("combo2", notes.transform.Find("ComboBox/ComboNum/Number0").GetComponent<UISprite>().spriteName);
        Tap(Key4.KeyPos.enmKeyPos_01, 6010f);
        RunToMusic(7500f);
        TestGame.RunUntil(() => commits.Count == 2, "the two rounds at the server");

        Assert.Equal(new[] { 1 | (int)KeyInfo.PERFECT, 8 | (int)KeyInfo.GREAT }, commits.Keys(0));
        Assert.Equal(new[] { 4 | (int)KeyInfo.MISS, 2 | (int)KeyInfo.MISS }, commits.Keys(1));
        Assert.Equal(1u, commits[1].nRoundIndex);

        SettlementPanel settlement = EndMatch(new BalanceResult { nRoleID = Me, nRank = 1, nScore = 1500, nKeyPerfect = 1, nKeyMiss = 2 });
        Assert.Equal(new[] { "Ada", "1500", "1", "2" }, Row(settlement, 0));
        Assert.Equal("Note Steps", settlement.SongNameLabel.text);
        Leave(settlement);
    }

    // The arrow guide's step 7 (its Lua script's calls): the keys and the beat left alone, the
    // running ball's slowed run reaches the end and the step's round is reported missed.
    [Fact]
    public void ArrowGuidesRoundLeftAloneIsMissedAtTheBallsEnd()
    {
        TestGame.LogIn();
        LuaOutputInterface.ShowAUGuidePanel();
        TestGame.RunUntil(() => TestGame.Panel<AuNewBelroraPanel>(AuNewBelroraPanel.ms_PanelName) != null && TestGame.Panel<AUGuidePanel>(UIPath.AUGuidePanel) != null, "the guide's panels");
        PlayerLoop.RunFrame();
        (int step, int hit)? done = null;
        LuaOutputInterface.AUGuideLoadKey(7, true, true, null, (step, hit) => done = (step, hit));
        TestGame.RunUntil(() => done != null, "the step's round");
        Assert.Equal((7, 0), done);
        LuaOutputInterface.AUGuideOver();
    }
}
