/*
 * Drives one hold note through its life: Play shows it, starts the judgement component, moves the
 * track and hint, and schedules AutoStop for the check time plus the note's length.
 * LongNoteCheck4Key reports judgements through OnDone. The first non-miss judgement switches State
 * to Hold, keeps that judgement and starts the hold effect. A Miss shows the miss visuals, and
 * Lost ends the note at once. When AutoStop fires, a note that is still held reports its stored
 * judgement through OnHitNote, then Stop raises OnRemoveNote and the object is destroyed. Times
 * are in milliseconds and are divided by 1000 where seconds are needed.
 */
using System.Collections;
using System.Collections.Generic;
using alvatro;
using UnityEngine;

[RequireComponent(typeof(NoteMesh4Key), typeof(LongNoteCheck4Key))]
public class LongNote4Key : MonoBehaviourBase 
{
    public Key4.LongKey key;
    public Key4.KeyPos keyPos;

    NoteMesh4Key noteMesh;
    LongNoteCheck4Key noteCheck;

    public NoteHintEffect4Key hintEffect;
    public NoteTrack4Key track;

    public LongNoteHoldEf holdEffect;

    /// <summary>
    /// Milliseconds from Play until the head should be hit; once converted to seconds it is also
    /// the travel time of the track and hint.
    /// </summary>
    float fCheckTime;
    float fBeatTime;

    public float CheckTime
    {
        get { return fCheckTime; }
        set { fCheckTime = value; }
    }

    public float BeatTime
    {
        get { return fBeatTime; }
        set { fBeatTime = value; }
    }

    public enum KeyState
    {
        None,
        Enter,
        Hold,
    }

    KeyState mState;

    public KeyState State
    {
        get { return mState; }
        set { mState = value; }
    }

    public delegate void RemoveNoteHandler(LongNote4Key note, Key4.KeyPos pos);
    public event RemoveNoteHandler OnRemoveNote;

    public delegate void HitNoteHandler(Key4.KeyPos pos, CheckType type);
    public event HitNoteHandler OnHitNote;

    /// <summary>
    /// The judgement captured when the hold began; AutoStop reports it without grading again.
    /// </summary>
    CheckType checkType;

    public bool IsHold()
    {
        return State == KeyState.Hold;
    }

    void Awake()
    {
        noteMesh = GetComponent<NoteMesh4Key>();
        noteCheck = GetComponent<LongNoteCheck4Key>();
    }

    void Start()
    {
        noteCheck.OnDone += noteCheck_OnDone;
    }

    void OnDestroy()
    {
        StopAutoStopTask();
    }

    void noteCheck_OnDone(CheckType t)
    {
        if (t == CheckType.Miss)
        {
            PlayMiss();
        }
        else if (t == CheckType.None)
        {
            return;
        }
        else if (t == CheckType.Lost)
        {
            // Lost arrives when input leaves the target during a hold, and Stop removes the note
            // without raising OnHitNote.
            Stop();
        }
        else
        {
            // While the key stays down, LongNoteCheck4Key calls Done with the stored judgement
            // every frame, so every call after the first must be ignored here.
            if (IsHold()) return;

            State = KeyState.Hold;
            checkType = t;
            track.Stay();
            hintEffect.Stop();

            float time = GetTotalTime();
            holdEffect.Play(BeatTime, time);
        }
    }

    void PlayMiss()
    {
        noteMesh.Miss();
        track.Miss();
        noteCheck.Stop();
        hintEffect.Stop();
        holdEffect.Stop();
    }

    public void SetKey(Key4.LongKey _key)
    {
        key = _key;
        // keyPos is derived from the key value and is the lane that both events report.
        keyPos = NotePos4Key.GetKeyPosBy(key.key, true);

        SetType(key.key);
    }

    public void SetType(Key4.KeyValue key)
    {
        noteMesh.SetMesh(key);
        hintEffect.SetType(key);
    }

    public void SetTrackTotalTime(float fTime)
    {
        fCheckTime = fTime;
        // The track and hint take seconds, so 1500 ms becomes 1.5 s and the head reaches the end
        // of its track at the check time.
        track.SetTotalTime(fTime / 1000f);
        hintEffect.SetTotalTime(fTime / 1000f);
    }

    public void SetPos(Vector3 pos)
    {
        hintEffect.SetPos(pos);
        holdEffect.SetPos(pos);
        track.SetEnd(pos);
    }

    public void SetTrack(Vector3 start, Vector3 auxiliary)
    {
        track.SetStart(start);
        track.SetAuxiliary(auxiliary);
    }

    public void SetCheckTarget(Transform target)
    {
        noteCheck.target = target;
    }

    public void Play()
    {
        Utility.Show(gameObject);
        noteCheck.Play(fCheckTime);
        track.Play();
        hintEffect.Play();

        float time = GetTotalTime();

        // The note lives until its head time plus its length. With CheckTime 1500 and a total of
        // 1062.5, AutoStop runs after 2.5625 s.
        StartAutoStopTask((fCheckTime + time) / 1000);

        State = KeyState.Enter;
        // Hides any hold effect still showing, since the effect starts only once a hold begins.
        holdEffect.Stop();
    }

    public void Stop()
    {
        noteCheck.Stop();
        track.Stop();
        hintEffect.Stop();
        holdEffect.Stop();

        Utility.Hide(gameObject);

        if (OnRemoveNote != null)
            OnRemoveNote(this, keyPos);

        StopAutoStopTask();
    }

    public bool IsRunning()
    {
        return track.IsRunning();
    }

    IEnumerator AutoStop(float fDelay)
    {
        yield return new WaitForSeconds(fDelay);

        // Only a note still held when its time runs out earns a hit, and it gets the judgement
        // from the moment it was pressed.
        if (IsHold() && OnHitNote != null)
            OnHitNote(keyPos, checkType);
        Stop();
        Destroy(gameObject);
    }

    public float GetTotalTime()
    {
        if (key.checkTimes.Count == 0) return 0;

        // The length is the span from the first to the last check time plus an eighth of a beat.
        // For example, checkTimes 2000, 2500, 3000 with BeatTime 500 give 1000 + 62.5 = 1062.5. An
        // empty list gives 0.
        return (float)key.checkTimes[key.checkTimes.Count - 1] - (float)key.checkTimes[0] + BeatTime / 8;
    }

    void StartAutoStopTask(float fDelay)
    {
        // Cancels any earlier AutoStop, so replaying the note never leaves two timers that would
        // each stop and destroy it.
        StopAutoStopTask();
        autoStopTask = new Task(AutoStop(fDelay));
    }

    void StopAutoStopTask()
    {
        if (autoStopTask != null)
        {
            autoStopTask.Stop();
            autoStopTask = null;
        }
    }

    Task autoStopTask;
}
