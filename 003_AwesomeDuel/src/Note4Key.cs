/*
 * Runs one tap note: Play shows it, starts NoteCheck4Key with the check time, moves the track and
 * hint, and schedules AutoStop after a separate total lifetime. Static per-lane counters give each
 * note an index in Start order and track which index is next to be judged, so only the oldest
 * unjudged note in a lane takes a result. A hit raises OnHitNote and stops judging and the
 * visuals; a miss also raises OnHitNote but leaves the track running to show the miss. When
 * AutoStop fires, Stop raises OnRemoveNote and the object is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using alvatro;
using UnityEngine;

[RequireComponent(typeof(NoteMesh4Key), typeof(NoteCheck4Key))]
public class Note4Key : MonoBehaviourBase 
{
    public Key4.KeyPos keyPos;

    NoteMesh4Key noteMesh;
    NoteCheck4Key noteCheck;

    public NoteHintEffect4Key hintEffect;
    public NoteTrack4Key track;

    float fTotalTime;
    float fCheckTime;

    /// <summary>
    /// This note's order within its lane; it stays -1 when the lane had no counter, which turns the
    /// ordering check off.
    /// </summary>
    public int noteIndex = -1;
    /// <summary>
    /// Shared by all notes: currentIndex holds the next index to hand out per lane, and
    /// currentCheckIndex holds the next index allowed to be judged.
    /// </summary>
    private static Dictionary<Key4.KeyPos, int> currentCheckIndex = new Dictionary<Key4.KeyPos, int>();
    private static Dictionary<Key4.KeyPos, int> currentIndex = new Dictionary<Key4.KeyPos, int>();

    public delegate void RemoveNoteHandler(Note4Key note, Key4.KeyPos pos);
    public event RemoveNoteHandler OnRemoveNote;

    public delegate void HitNoteHandler(Key4.KeyPos pos, CheckType type);
    public event HitNoteHandler OnHitNote;

    /// <summary>
    /// Must run before a chart's notes reach Start. The dictionaries start empty, so without this
    /// call every note keeps index -1 and is judged without ordering.
    /// </summary>
    public static void ResetCheckIndex()
    {
        currentCheckIndex = new Dictionary<Key4.KeyPos, int>();
        currentCheckIndex.Add(Key4.KeyPos.enmKeyPos_01, 0);
        currentCheckIndex.Add(Key4.KeyPos.enmKeyPos_02, 0);
        currentCheckIndex.Add(Key4.KeyPos.enmKeyPos_04, 0);
        currentCheckIndex.Add(Key4.KeyPos.enmKeyPos_08, 0);

        currentIndex = new Dictionary<Key4.KeyPos, int>();
        currentIndex.Add(Key4.KeyPos.enmKeyPos_01, 0);
        currentIndex.Add(Key4.KeyPos.enmKeyPos_02, 0);
        currentIndex.Add(Key4.KeyPos.enmKeyPos_04, 0);
        currentIndex.Add(Key4.KeyPos.enmKeyPos_08, 0);
    }

    void Awake()
    {
        noteMesh = GetComponent<NoteMesh4Key>();
        noteCheck = GetComponent<NoteCheck4Key>();
    }

    void OnDestroy()
    {
        StopAutoStopTask();
    }

    void Start()
    {
        // Indices follow Start order, so the notes of a lane must be started in the order they are
        // meant to be hit.
        if (currentIndex.ContainsKey(keyPos))
        {
            noteIndex = currentIndex[keyPos];
            currentIndex[keyPos]++;
        }

        noteCheck.OnDone += noteCheck_OnDone;
    }

    void noteCheck_OnDone(CheckType t)
    {
        if (noteIndex != -1)
        {
            // Only the lane's current head may take a result. Advancing the counter here sends
            // repeated results for the same note, such as the automatic miss each frame, to the
            // else branch, where they are dropped. For example, while the head is 3, a tap on note
            // 4 is ignored until note 3 is judged.
            if (currentCheckIndex[keyPos] == noteIndex)
                currentCheckIndex[keyPos]++;
            else
            {
                return;
            }
        }

        if(t == CheckType.Miss)
        {
            // PlayMiss stops judging and the hint but not the track, so the track keeps updating
            // in its missed state.
            PlayMiss();
            if(OnHitNote != null)
                OnHitNote(keyPos, t);
        }   
        else if(t == CheckType.None)
            return;
        else
        {
            if (OnHitNote != null)
                OnHitNote(keyPos, t);

            // The object stays alive with judging off until AutoStop removes it.
            noteCheck.Stop();
            track.Stop();
            hintEffect.Stop();
        }
    }

    void PlayMiss()
    {
        noteMesh.Miss();       
        track.Miss();
        noteCheck.Stop();
        hintEffect.Stop();
    }  

    public void SetType(Key4.KeyValue key)
    {
        noteMesh.SetMesh(key);
        hintEffect.SetType(key);
    }

    /// <summary>
    /// The lifetime in milliseconds used for AutoStop, kept separate from the check time used for
    /// judging and track travel.
    /// </summary>
    public void SetTotalTime(float fTime)
    {
        fTotalTime = fTime;
    }

    public void SetTrackTotalTime(float fTime)
    {
        fCheckTime = fTime;
        track.SetTotalTime(fTime / 1000f);
        hintEffect.SetTotalTime(fTime / 1000f);
    }

    public void SetPos(Vector3 pos)
    {
        hintEffect.SetPos(pos);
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

        StartAutoStopTask(fTotalTime / 1000f);
    }

    public void Stop()
    {
        StopAutoStopTask();

        noteCheck.Stop();
        track.Stop();
        hintEffect.Stop();

        Utility.Hide(gameObject);

        if (OnRemoveNote != null)
            OnRemoveNote(this, keyPos);
    }

    public bool IsRunning()
    {
        return track.IsRunning();
    }

    IEnumerator AutoStop(float fDelay)
    {
        yield return new WaitForSeconds(fDelay);

        Stop();
        Destroy(gameObject);
    }

    void StartAutoStopTask(float fDelay)
    {
        StopAutoStopTask();
        autoStopTask = new Task(AutoStop(fDelay));
    }

    void StopAutoStopTask()
    {
        if(autoStopTask != null)
        {
            autoStopTask.Stop();
            autoStopTask = null;
        }
    }

    Task autoStopTask;
}
