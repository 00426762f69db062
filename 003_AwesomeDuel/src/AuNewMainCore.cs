using System;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

/// <summary>
/// The judge of the Au modes. A round shows its arrow keys; the player enters them in order
/// (a wrong key starts the row over) and then hits the beat when the running ball reaches the
/// end of the bar, availableBMPCount beats after the round's start. The beat is graded on its
/// distance from that moment (PERFECT within perfectTime, GREAT within greatTime, GOOD within
/// goodTime, in ms); a beat with keys still missing, or no beat by goodTime after the moment, is
/// a MISS. Each judged round is handed on as a RoundResult of its keys. A show-time round has
/// nothing to enter; it ends when the next round starts.
/// While teaching, the guide lays out the rounds and reports the beat itself (SetHitState).
/// </summary>
public class AuNewMainCore
{
    public float perfectTime = 60f;
    public float greatTime = 110f;
    public float goodTime = 160f;

    public bool IsTeaching;
    public bool IsTeachGuide;

    public ArrayList matchKeys = new ArrayList();
    public RoundHitState currentRoundState = RoundHitState.NONE;

    public Action m_CompleteRoundAction;
    public Action<int, int> m_SuccessKeyAction;
    public Action<int, int> m_FailedKeyAction;
    public Action<RoundHitState> m_HitResultAction;
    /// <summary>Receives each judged round (the play type manager sends it on).</summary>
    public Action<RoundResult> m_RoundEndAction;
    /// <summary>Receives the player's combo after each judged round (the play type manager raises it).</summary>
    public Action<int> m_ComboAction;

    private IAUNewViewer _viewer;
    private RoundCollector _rounds;
    private float _beginTime;
    private bool _running;
    private int _combo;

    public RoundCollector rounds
    {
        get { return _rounds; }
    }

    public void init(RoundCollector value)
    {
        _rounds = value;
        _rounds.currentIndex = 0;
        currentRoundState = RoundHitState.NONE;
        matchKeys = new ArrayList();
    }

    public void setView(IAUNewViewer view)
    {
        _viewer = view;
    }

    /// <summary>Starts the game clock; the first round begins at the collector's startTime.</summary>
    public void startUp()
    {
        _beginTime = Time.time * 1000;
        _running = true;
        if (_viewer != null && _rounds != null)
        {
            _viewer.ready(_rounds.startTime - 2 * _rounds.beatTime);
            _viewer.showFirstUI(_rounds.startTime - _rounds.beatTime);
        }
    }

    public void stop()
    {
        _running = false;
    }

    /// <summary>Game time in ms since startUp.</summary>
    public float now
    {
        get { return Time.time * 1000 - _beginTime; }
    }

    /// <summary>Driven every fixed step by the viewer: starts rounds and misses late beats.</summary>
    public void update()
    {
        if (!_running || _rounds == null || IsTeaching)
        {
            return;
        }

        float t = now;
        int index = _rounds.currentIndex;
        if (index > 0 && currentRoundState == RoundHitState.NONE)
        {
            float hitTime = _rounds.hitTime(index);
            if (t > hitTime + goodTime)
            {
                SetHitState(false, (int)(t - hitTime));
            }
            else if (_viewer != null)
            {
                _viewer.leftTimeProcess(hitTime - t, _rounds.availableBMPCount * _rounds.beatTime);
            }
        }

        int next = index + 1;
        if (next < _rounds.count && t >= _rounds.roundStart(next))
        {
            beginRound(next);
        }
        else if (next >= _rounds.count && currentRoundState != RoundHitState.NONE)
        {
            _running = false;
        }
    }

    private void beginRound(int index)
    {
        if (_viewer != null && _rounds.currentRound.type == AURoundTypeEnum.SHOW_TIME)
        {
            // The round before was the dancers' show time: it ends as this one starts.
            _viewer.showTimeOverHandler();
        }
        _rounds.currentIndex = index;
        currentRoundState = RoundHitState.NONE;
        matchKeys = new ArrayList();
        AuRound round = _rounds.currentRound;
        if (round.type == AURoundTypeEnum.SHOW_TIME)
        {
            // Nothing to enter: the round is the dancers' show time.
            currentRoundState = RoundHitState.KEY;
            if (_viewer != null) _viewer.showtime((int)((_rounds.availableBMPCount + _rounds.waitBMPCount) * _rounds.beatTime));
            return;
        }
        if (_viewer != null)
        {
            _viewer.layout(_rounds);
            _viewer.keyReset();
        }
    }

    /// <summary>An arrow button: the next key of the row, or a wrong key that starts the row over.</summary>
    public void onHitKeyDown(AUKeyTypeEnum type)
    {
        if (_rounds == null || currentRoundState != RoundHitState.NONE)
        {
            return;
        }
        AuRound round = _rounds.currentRound;
        if (round == null || matchKeys.Count >= round.length)
        {
            return;
        }

        int idx = matchKeys.Count;
        AuKey key = round.getKeyByIndex(idx);
        if (key.type == type)
        {
            matchKeys.Add(key);
            if (_viewer != null) _viewer.setKeyState(idx, KEYState.DONE, type, key);
            if (m_SuccessKeyAction != null) m_SuccessKeyAction(idx, 1);
        }
        else
        {
            matchKeys = new ArrayList();
            if (_viewer != null)
            {
                _viewer.setKeyState(idx, KEYState.LOSE, type, key);
                _viewer.keyReset();
            }
            if (m_FailedKeyAction != null) m_FailedKeyAction(idx, 0);
        }
    }

    /// <summary>The beat button: graded on its distance from the round's beat.</summary>
    public void onKeySpace2()
    {
        if (_rounds == null || _rounds.currentIndex <= 0 || IsTeaching)
        {
            return;
        }
        SetHitState(true, (int)Mathf.Abs(now - _rounds.hitTime(_rounds.currentIndex)));
    }

    /// <summary>The grade of a beat interval ms away from its moment, all keys entered.</summary>
    public RoundHitState judge(int interval)
    {
        interval = System.Math.Abs(interval);
        if (interval <= perfectTime)
        {
            return RoundHitState.PERFECT;
        }
        if (interval <= greatTime)
        {
            return RoundHitState.GREAT;
        }
        if (interval <= goodTime)
        {
            return RoundHitState.GOOD;
        }
        return RoundHitState.MISS;
    }

    /// <summary>
    /// Ends the current round with a beat (hit) interval ms from its moment; a round already
    /// judged stays as it is.
    /// </summary>
    public void SetHitState(bool hit, int interval)
    {
        if (_rounds == null || currentRoundState != RoundHitState.NONE)
        {
            return;
        }
        AuRound round = _rounds.currentRound;
        RoundHitState state = RoundHitState.MISS;
        if (hit && round != null && matchKeys.Count >= round.length)
        {
            state = judge(interval);
        }

        currentRoundState = state;
        if (round != null)
        {
            round.state = state;
        }
        // The combo counts the rounds judged since the last MISS, as the panel counts it.
        _combo = state == RoundHitState.MISS ? 0 : _combo + 1;
        if (m_ComboAction != null) m_ComboAction(_combo);
        if (_viewer != null)
        {
            if (state == RoundHitState.MISS)
            {
                _viewer.Miss();
            }
            _viewer.hitResults(state, round, 0);
        }
        if (m_HitResultAction != null) m_HitResultAction(state);
        if (m_CompleteRoundAction != null) m_CompleteRoundAction();

        if (round != null && !IsTeaching && m_RoundEndAction != null)
        {
            m_RoundEndAction(result(round, state));
        }
    }

    /// <summary>The round's keys for the server, each with the round's grade.</summary>
    private RoundResult result(AuRound round, RoundHitState state)
    {
        List<KeyResult> list = new List<KeyResult>();
        for (int i = 0; i < round.length; i++)
        {
            KeyResult kr = new KeyResult();
            kr.key = round.getKeyByIndex(i).keysource;
            kr.result = (KeyInfo)(int)state;
            kr.combo = 1;
            list.Add(kr);
        }
        RoundResult rr = new RoundResult();
        rr.results = list.ToArray();
        rr.index = (uint)round.index;
        return rr;
    }
}
