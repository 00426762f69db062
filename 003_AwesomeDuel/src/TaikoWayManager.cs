/*
 * Runs the drum play mode: it turns song data into a timeline of TaikoKeyData in taikoInfo and
 * links the play core with its view. LoadGame picks server round data (parseRound) or local song
 * tables (LoadTaikoInfo); both place notes on a grid of 64 slots per round and time them from the
 * tempo. StartGame needs a view from setIView, wires it to a new core both ways and fills the
 * combo tiers once. The handler methods forward core events to the base class actions.
 */
using System.Collections.Generic;
using alvatro;
using UnityEngine;
using RALSAVO;

public class TaikoWayManager : BasePlayTypeManager<TaikoWayManager>
{
    public enum TaikFingerType
    {
        Down,
        Up,
    };

    public enum TaikoDir
    {
        Left,
        Right,
        Space,
        Up,
        Down,
    }

    /// <summary>
    /// Upper bounds on the absolute offset passed to getGoodType; Good and Miss share 200, so
    /// anything from 200 up is a miss.
    /// </summary>
    public enum TaikoGoodType
    {
        Perfect = 80,
        Great = 140,
        Good = 200,
        Miss = 200,
    };

    /// <summary>
    /// A round has 8 groups of 8 slots, 64 positions; dividing a position by BitCount gives beats,
    /// so one slot is an eighth of a beat.
    /// </summary>
    public static readonly int RoundCount = 8;
    public static readonly int BitCount = 8;

    public SongInfo currSong;
    private ITaikoViewer _iview;
    private ITaikoPlayCore _core;
    public TaikoPlayInfo taikoInfo = new TaikoPlayInfo();

    /// <summary>
    /// Only the left, right and two-sided long keys count here; SpaceLong, UpLong and DownLong are
    /// judged as short notes in setData.
    /// </summary>
    public static bool isLongKey(TaikoKeyData data)
    {
        if (data.key == TaikoKeyType.LAndRLong
            || data.key == TaikoKeyType.LeftLong
            || data.key == TaikoKeyType.RightLong
            )
            return true;
        return false;
    }

    /// <summary>
    /// Worked example: an offset of -150 has absolute value 150, which is not under 80 or 140 but
    /// is under 200, so the result is GOOD.
    /// </summary>
    public static SoundEffectEnum getGoodType(float time)
    {
        SoundEffectEnum _type;
        if (Mathf.Abs(time) < (float)TaikoGoodType.Perfect)
        {
            _type = SoundEffectEnum.PERFECT_1;
        }
        else if (Mathf.Abs(time) < (float)TaikoGoodType.Great)
        {
            _type = SoundEffectEnum.GREAT;
        }
        else if (Mathf.Abs(time) < (float)TaikoGoodType.Good)
        {
            _type = SoundEffectEnum.GOOD;
        }
        else
        {
            _type = SoundEffectEnum.MISS;
        }
        return _type;
    }

    /// <summary>
    /// Kept in descending iCombo order, which GetComboInfo and GetComboEffectId depend on to find
    /// the highest tier reached.
    /// </summary>
    private List<ComboInfo> ComboInfos = new List<ComboInfo>();

    /// <summary>
    /// _iview is used without a check, so setIView must have been called since the last StopGame.
    /// </summary>
    public override void StartGame()
    {
        _core = new TaikoPlayCore();
        _core.setView(_iview);
        _iview.setCore(_core);
        _core.startUp();

        // The tiers are added only on the first start, so later games reuse them.
        if (ComboInfos.Count == 0)
        {
            ComboInfo info;
            info = new ComboInfo();
            info.iCombo = 60;
            info.iRoleEffectId = 5;
            info.color = new Color(1.0f, 0.21176471f, 0.0f, 1.0f);
            info.iUIEffectId = 2;
            info.comboSprite = "combo3";
            ComboInfos.Add(info);

            info = new ComboInfo();
            info.iCombo = 40;
            info.iRoleEffectId = 4;
            info.color = new Color(0.6784314f, 0.0f, 1.0f, 1.0f);
            info.iUIEffectId = 1;
            info.comboSprite = "combo2";
            ComboInfos.Add(info);

            info = new ComboInfo();
            info.iCombo = 20;
            info.iRoleEffectId = 3;
            info.color = new Color(1.0f, 0.0f, 0.64705884f, 1.0f);
            info.iUIEffectId = 0;
            info.comboSprite = "combo1";
            ComboInfos.Add(info);

            info = new ComboInfo();
            info.iCombo = 1;
            info.iRoleEffectId = -1;
            info.color = new Color(1.0f, 0.0f, 0.64705884f, 1.0f);
            info.iUIEffectId = -1;
            info.comboSprite = "combo1";
            ComboInfos.Add(info);
        }
    }

    public override void SetCheatType(CheatType type)
    {
        base.SetCheatType(type);
    }

    public void RefreshMspb()
    {
        if (currSong == null) return;
        // Milliseconds per beat from the tempo: 120 bpm gives 60000 / 120 = 500. Unlike
        // LoadTaikoInfo, no speed-up rate is applied.
        taikoInfo.MSpb = 60000f / currSong.bpm;
    }

    // 暂时使用的函数
    public void LoadTaikoInfo(SongInfo song)
    {
        // Local song tables are only used in standalone mode; otherwise this does nothing.
        if (!Const.standAlone)
            return;

        if (song == null)
            return;
        currSong = song;

        /*
         * parse data for upate keyInfoList in taikoInfo
         */
        taikoInfo.clearAll();
        taikoInfo.Bpm = currSong.bpm;
        // Dividing by the speed-up rate shortens each beat, so notes come sooner than at the plain
        // tempo.
        taikoInfo.MSpb = 60000f / currSong.bpm / TaikoBelroRa.ms_SpeedUpRate;

        taikoInfo.roundEndList = new List<TaikoKeyData>();

        int round = 0;
        bool needTime = false;
        // Each entry is one round; its rules hold eight 64-bit values, each packing eight one-byte
        // note codes, lowest byte first.
        List<TaikoMusicReader.TInfo>
            tinfo = TaikoMusicReader.instance.GetItem(currSong.songID);

        if (tinfo == null)
        {
            Debug.LogError("song error: " + currSong.songID);
            return;
        }

        foreach (TaikoMusicReader.TInfo info in tinfo)
        {
            for (int i = 0; i < TaikoWayManager.RoundCount; ++i)    //round
            {
                ulong key = info.rules[i];
                for (int j = 0; j < TaikoWayManager.BitCount; ++j)  //way
                {
                    if (round == 2 && i == 0)
                    {
                        DebugerLog.Log("1");
                    }

                    // Takes the lowest byte as the note code for slot j; a zero byte means no
                    // note.
                    uint tKey = (uint)(key & 0xff);

                    if ((int)tKey == TaikoKeyType.LeftLong
                        || (int)tKey == TaikoKeyType.RightLong
                        || (int)tKey == TaikoKeyType.LAndRLong
                        )
                    {
                        DebugerLog.Log("Long");
                    }

                    if (tKey != 0)
                    {
                        TaikoKeyData mdata = new TaikoKeyData();
                        mdata.key = (int)tKey;
                        // Position is round * 64 + group * 8 + slot; e.g. round 1, group 2, slot 3
                        // gives 64 + 16 + 3 = 83.
                        mdata.keyPos = round * TaikoWayManager.RoundCount * TaikoWayManager.BitCount
                            + i * TaikoWayManager.RoundCount + j;
                        // With MSpb 500, position 83 shows at 83 * 500 / 8 = 5187.5.
                        mdata.keyShowTime = mdata.keyPos * taikoInfo.MSpb / TaikoWayManager.BitCount;

                        if ((int)tKey == TaikoKeyType.ShowTime)
                        {
                            // ShowTime markers come in pairs; the second of a pair also adds a
                            // CountDown note three beats (24 slots) earlier, pushed ahead of the
                            // marker itself.
                            if (needTime)
                            {
                                TaikoKeyData countData = new TaikoKeyData();
                                countData.key = (int)TaikoKeyType.CountDown;
                                countData.keyPos = mdata.keyPos - 3 * TaikoWayManager.BitCount;

                                countData.keyShowTime = countData.keyPos * taikoInfo.MSpb / TaikoWayManager.BitCount;

                                taikoInfo.pushKey(countData);
                                needTime = false;
                            }
                            else
                            {
                                needTime = true;
                            }
                        }

                        if ((int)tKey == TaikoKeyType.FeverTime)
                        {
                            DebugerLog.Log("Long");
                        }

                        taikoInfo.pushKey(mdata);
                    }
                    // Shifts the next byte down for the following slot.
                    key = (key >> 8);
                } //end way

            } //end round
            round++;
        } //end info
    }

    /// <summary>
    /// Builds the timeline from server rounds. Each round's key positions are folded into that
    /// round's 64 slots, notes are also grouped per round in roundDic, ShowTime and FeverTime
    /// markers are added from start and end beat flags, and a round-end marker goes into
    /// roundEndList for every round.
    /// </summary>
    public void parseRound(List<RALSAVO.RoundGoal> rounds, int songID)
    {
        if (rounds == null)
        {
            GamePlayManager.instance.addLoadError("TK.parseRound: RoundGoal is null!");
            return;
        }

        SongInfo song = MusicInfoManager.instance.GetSongInfo(songID);

        if (song == null)
            return;
        currSong = song;

        taikoInfo.clearAll();
        taikoInfo.Bpm = currSong.bpm;
        // No speed-up rate is applied here, unlike the local loader.
        taikoInfo.MSpb = 60000f / currSong.bpm;

        bool needTime = false;
        bool needFever = false;
        // add judetiem and feveriteem key

        roundDic.Clear();
        TaikoKeyData lastEndKey = null;
        for (int round = 0; round < rounds.Count; round++)
        {
            string pos = string.Empty;
            RALSAVO.RoundGoal roundInfo = rounds[round];
            int bits = roundInfo.arrKeyList.Count;
            for (int bit = 0; bit < bits; bit++)
            {
                RALSAVO.KeyGoal goal = roundInfo.arrKeyList[bit];
                int keyinfo = goal.nKeyInfo;
                // Keeps only the slot within a round, so the absolute position is rebuilt from the
                // round index; e.g. nPos 70 in round 1 gives 6, then 64 + 6 = 70.
                int keyMeasures = goal.nPos % (TaikoWayManager.BitCount * TaikoWayManager.RoundCount);

                if (keyinfo != 0)
                {
                    TaikoKeyData mdata = new TaikoKeyData();
                    mdata.key = getKeyType(keyinfo);
                    // The raw server value is kept beside the decoded note type.
                    mdata.serverKey = keyinfo;
                    mdata.keyPos = round * TaikoWayManager.BitCount * TaikoWayManager.RoundCount + keyMeasures;
                    mdata.keyShowTime = mdata.keyPos * taikoInfo.MSpb / TaikoWayManager.BitCount;
                    taikoInfo.pushKey(mdata);
                    // Set after the push, which still works because the list holds the same
                    // object.
                    mdata.roundIndex = (uint)round;
                    pos += mdata.keyPos + ",";
                    //生成一个以轮数为分割的字典
                    roundAddKey(mdata, round);
                }

                if (goal.beatType == BeatType.eStart
                    || goal.beatType == BeatType.eEnd)
                {

                    // eStart beats alternate between opening and closing the ShowTime window; the
                    // closing marker is placed one beat (8 slots) earlier and is the only one
                    // given a round index.
                    if (goal.beatType == BeatType.eStart)
                    {
                        if (!needTime)
                        {
                            //时间判定起始时间
                            needTime = true;
                            TaikoKeyData timeKey = new TaikoKeyData();
                            timeKey.key = TaikoKeyType.ShowTime;

                            timeKey.keyPos = round * TaikoWayManager.BitCount * TaikoWayManager.RoundCount + keyMeasures;
                            timeKey.keyShowTime = timeKey.keyPos * taikoInfo.MSpb / TaikoWayManager.BitCount;
                            taikoInfo.pushKey(timeKey);
                        }
                        else
                        {
                            //时间判定结束时间
                            TaikoKeyData timeKey = new TaikoKeyData();
                            timeKey.key = TaikoKeyType.ShowTime;
                            timeKey.keyPos = round * TaikoWayManager.BitCount * TaikoWayManager.RoundCount + keyMeasures - TaikoWayManager.BitCount;

                            timeKey.keyShowTime = timeKey.keyPos * taikoInfo.MSpb / TaikoWayManager.BitCount;
                            timeKey.roundIndex = (uint)round;
                            taikoInfo.pushKey(timeKey);
                            needTime = false;
                        }
                    }

                    // eEnd beats alternate between opening and closing the FeverTime window, both
                    // markers at the beat's own slot.
                    if (goal.beatType == BeatType.eEnd)
                    {
                        if (!needFever)
                        {
                            // fever judge start time
                            needFever = true;
                            TaikoKeyData feverKey = new TaikoKeyData();
                            feverKey.key = TaikoKeyType.FeverTime;
                            feverKey.keyPos = round * TaikoWayManager.BitCount * TaikoWayManager.RoundCount + keyMeasures;
                            feverKey.keyShowTime = feverKey.keyPos * taikoInfo.MSpb / TaikoWayManager.BitCount;
                            taikoInfo.pushKey(feverKey);
                        }
                        else
                        {
                            //时间判定结束时间
                            TaikoKeyData feverKey = new TaikoKeyData();
                            feverKey.key = TaikoKeyType.FeverTime;
                            feverKey.keyPos =
                                round * TaikoWayManager.BitCount
                                * TaikoWayManager.RoundCount + keyMeasures;

                            feverKey.keyShowTime = feverKey.keyPos * taikoInfo.MSpb / TaikoWayManager.BitCount;
                            feverKey.roundIndex = (uint)round;

                            // The closing fever marker is pushed and the fever window is reset.
                            if (needFever)
                            {
                                taikoInfo.pushKey(feverKey);
                                needFever = false;
                            }
                        }
                    }
                }

            }// end bit

            // add judgeitem in the end of round
            TaikoKeyData keyend = new TaikoKeyData();

            // The last slot of the round: round 0 gives 63, round 1 gives 127. These markers go
            // only into roundEndList, not the note list.
            keyend.keyPos = (round + 1) * TaikoWayManager.RoundCount * TaikoWayManager.BitCount - 1;

            keyend.key = TaikoKeyType.End;
            keyend.isRoundEnd = true;
            keyend.roundIndex = (uint)round;
            keyend.keyShowTime = keyend.keyPos * taikoInfo.MSpb / TaikoWayManager.BitCount;

            taikoInfo.addEndList(keyend);

            lastEndKey = keyend;
        }// end round

        // 最后一轮最后一个小节使用结束小节的图片.服务器发过来的结束小节本身没有音符。会显示带麦克风的animaSprite.
        if (lastEndKey != null && taikoInfo.roundEndList.Count > 0 && taikoInfo.keyInfoList.Count > 0)
        {
            // Whatever was pushed last to the note list, a marker included, takes the final
            // round's end slot.
            taikoInfo.roundEndList[taikoInfo.roundEndList.Count - 1] = taikoInfo.keyInfoList[taikoInfo.keyInfoList.Count - 1];
        }
    }

    //生成一个以轮数为分割的字典
    public Dictionary<int, List<TaikoKeyData>> roundDic = new Dictionary<int, List<TaikoKeyData>>();
    /// <summary>
    /// A round's list is created the first time a note lands in it, so rounds without notes have no
    /// entry.
    /// </summary>
    void roundAddKey(TaikoKeyData data, int round)
    {
        if (!roundDic.ContainsKey(round))
        {
            List<TaikoKeyData> roundData2 = new List<TaikoKeyData>();
            roundDic.Add(round, roundData2);
        }

        List<TaikoKeyData> roundData = roundDic[round];
        roundData.Add(data);
    }

    /// <summary>
    /// The low four bits give the direction and bits 4 to 7 the kind: 0 for a short note, 0x10 for
    /// a long one. Any other kind, or a direction not listed, returns 0; e.g. 0x10 combined with
    /// eLeft gives LeftLong.
    /// </summary>
    public int getKeyType(int key)
    {
        KeyInfo tinfo = (KeyInfo)(key & 0xf);
        if ((key & 0xf0) == 0)
        {
            switch (tinfo)
            {
                case KeyInfo.eLeft:
                    return (int)TaikoKeyType.Left;
                case KeyInfo.eRight:
                    return (int)TaikoKeyType.Right;
                case KeyInfo.eBoth:
                    return (int)TaikoKeyType.LeftAndRight;
                case KeyInfo.eSpace:
                    return (int)TaikoKeyType.Space;
                case KeyInfo.eUp:
                    return (int)TaikoKeyType.Up;
                case KeyInfo.eDown:
                    return (int)TaikoKeyType.Down;
            }
        }
        else if ((key & 0xf0) == 16)
        {
            switch (tinfo)
            {
                case KeyInfo.eLeft:
                    return (int)TaikoKeyType.LeftLong;
                case KeyInfo.eRight:
                    return (int)TaikoKeyType.RightLong;
                case KeyInfo.eBoth:
                    return (int)TaikoKeyType.LAndRLong;
                case KeyInfo.eSpace:
                    return (int)TaikoKeyType.SpaceLong;
                case KeyInfo.eUp:
                    return (int)TaikoKeyType.UpLong;
                case KeyInfo.eDown:
                    return (int)TaikoKeyType.DownLong;
            }
        }
        return 0;
    }

    public void setIView(ITaikoViewer view)
    {
        _iview = view;
    }

    public void ReadyGoHandler()
    {
        ReadyGoAction();
    }
    public void ScoreChangeHandler(int score)
    {
        ScoreChangeAction(score);
    }

    public void BonusShowHandler(bool b)
    {
        BonusShowAction(b);
    }

    public void ShowTimeHandler(bool b)
    {
        ShowTimeAction(b);
    }

    public void FeverTimeHandler(bool b)
    {
        FeverTimeAction(b);
    }

    /// <summary>
    /// The sound plays only when the combo equals 60 exactly, the top tier's threshold, so it fires
    /// once as the count passes it.
    /// </summary>
    public void RealComboChange(int combo)
    {
        if (combo == 60)
            SingletonBehaviour<AudioManager>.instance.Play("effect/socrazy", 0.0f);

        ComboChangeAction(combo);
    }

    public void ShowRoundEnd(RoundResult result)
    {
        if (result != null)
        {
            RoundEndAction(result);
        }
    }

    /// <summary>
    /// Dropping core and view means StartGame needs a new setIView first.
    /// </summary>
    public override void StopGame()
    {
        clear();
    }

    private void clear()
    {
        _core = null;
        _iview = null;
    }

    public override void LoadGame(GameInfo game)
    {
        if (game == null)
            return;

        // Server rounds take priority; without them the song is loaded from local tables, which
        // only works in standalone mode.
        if (game.round != null)
        {
            parseRound(game.round, game.nSongID);
            DebugerLog.Log("load sever game");
        }
        else
        {
            SongInfo song = MusicInfoManager.instance.GetSongInfo(game.nSongID);
            if (song == null)
                return;

            LoadTaikoInfo(song);
        }
    }

    public override string UIName { get { return UIPath.TaikoBelroraPanel; } }
    public override string HumanName { get { return LanguageManager.Get("TaikoMode"); } }
    public override void SetAccuracyRate(float rate)
    {
    }
    public override void SetIgnoreCombo(bool ingore)
    {
    }

    /// <summary>
    /// Gets the combo info.
    /// </summary>
    /// <returns>The combo info.</returns>
    /// <param name="iCombo">I combo.</param>
    public ComboInfo GetComboInfo(int iCombo)
    {
        for (int i = 0; i < ComboInfos.Count; ++i)
        {
            if (iCombo >= ComboInfos[i].iCombo)
                return ComboInfos[i];
        }
        return null;
    }

    public override int GetComboEffectId(int combo)
    {
        // A combo of 1 to 19 also gives -1, through the lowest tier's effect id; 25 gives 3 from
        // the 20 tier.
        if (combo <= 0)
            return -1;

        for (int i = 0; i < ComboInfos.Count; ++i)
        {
            if (combo >= ComboInfos[i].iCombo)
                return ComboInfos[i].iRoleEffectId;
        }
        return -1;
    }
};
