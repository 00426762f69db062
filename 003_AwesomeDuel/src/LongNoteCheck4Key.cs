/*
 * Judges a hold note every frame from the music clock once Play starts the check task. Before the
 * hold begins, it grades the offset from Play against CheckTime using the Miss, Good, Great and
 * Perfect windows, and reports through OnDone when input lands on the target. After the owning
 * LongNote4Key enters Hold, it skips timing and keeps reporting the stored judgement while input
 * stays on the target, or Lost when input leaves. Unlike the tap judge, a held mouse button or a
 * moved or stationary touch counts, which is what lets a hold continue.
 */
using System.Collections;
using alvatro;
using UnityEngine;

public class LongNoteCheck4Key : MonoBehaviourBase 
{
    [HideInInspector]
    public float CheckTime;
    public float BeatTime;

    /// <summary>
    /// Half-widths in milliseconds of each window around CheckTime. They must shrink from MissTime
    /// down to PerfectTime for the chain of tests below to grade correctly.
    /// </summary>
    public float MissTime = 110;
    public float GoodTime = 80;
    public float GreatTime = 50;
    public float PerfectTime = 20;

    public Transform target;
    public Camera notesCamera;
    public bool autoHit;

    CheckType checkType = CheckType.None;

    public delegate void DoneHandler(CheckType t);
    public event DoneHandler OnDone;

    Task taskCheck;

    float StartTime = 0;

    LayerMask mask;

    LongNote4Key note;

    void Start()
    {
        note = GetComponent<LongNote4Key>();
        // Raycasts hit only colliders on the layer named Notes.
        mask = 1 << LayerMask.NameToLayer("Notes");
    }

    void OnDestroy()
    {
        StopCheckTask();
    }

    public bool IsHold()
    {
        return note.IsHold();
    }

    public void Play(float fCheckTime)
    {
        StartCheckTask();
        CheckTime = fCheckTime;

        // Offsets are measured from this music time in milliseconds, so CheckTime is relative to
        // Play, not to the start of the song.
        StartTime = MusicTime.time * 1000;
    }

    public void Stop()
    {
        StopCheckTask();
    }

    void AutoMiss()
    {
        Done(CheckType.Miss);
    }

    void Done(CheckType type)
    {
        // The first judgement is kept; once the note is held, later calls, including Lost, leave
        // it unchanged.
        if (!IsHold()) checkType = type;
        if (OnDone != null)
            OnDone(type);
    }

    void CheckImpl()
    {
        CheckType t = CheckType.None;
        if (IsHold())
        {
            // While holding, timing no longer matters: the stored judgement is issued again so
            // that input can confirm it or turn it into Lost below.
            t = checkType;
        }
        else
        {
            float CurrentTime = MusicTime.time * 1000;
            float Offset = CurrentTime - StartTime;
            // With CheckTime 1000, an offset up to 890 is too early and yields None, and 1110 or
            // later triggers AutoMiss. Inside the window, 1095 grades Miss, 1060 Good, 1030 Great
            // and 1010 Perfect.
            if (Offset <= CheckTime - MissTime)
            {
                t = CheckType.None;
            }
            else if (Offset >= CheckTime + MissTime)
            {
                // t stays None here, so after the automatic miss no input is read this frame.
                AutoMiss();
            }
            else
            {
                if (Offset <= CheckTime - GoodTime || Offset >= CheckTime + GoodTime)
                {
                    t = CheckType.Miss;
                }
                else if (Offset <= CheckTime - GreatTime || Offset >= CheckTime + GreatTime)
                {
                    t = CheckType.Good;
                }
                else if (Offset <= CheckTime - PerfectTime || Offset >= CheckTime + PerfectTime)
                {
                    t = CheckType.Great;
                }
                else
                {
                    t = CheckType.Perfect;
                }
            }
        }

        if (autoHit)
        {
            // Auto mode reports only a Perfect, so an automated note waits until the offset is
            // within PerfectTime.
            if (t == CheckType.Perfect)
                Done(t);
        }
        else
        {
            if (t != CheckType.None)
            {
                // On Windows the mouse is read with GetMouseButton, which is true every frame the
                // button is down; elsewhere moved and stationary touches count as well as new
                // ones, so a steady hold keeps matching.
                if (Application.platform == RuntimePlatform.WindowsEditor
                    || Application.platform == RuntimePlatform.WindowsPlayer
                    || Application.platform == RuntimePlatform.WindowsWebPlayer)
                {
                    // mouse
                    if (Input.GetMouseButton(0))
                    {
                        DebugerLog.Log("Mouse Button Down");
                        var r = notesCamera.ScreenPointToRay(Input.mousePosition);
                        RaycastHit hitInfo;
                        bool b = Physics.Raycast(r, out hitInfo, Mathf.Infinity, mask);
                        Debug.DrawLine(r.origin, hitInfo.point, Color.red, 2f);
                        // The input counts only if the nearest Notes collider under the pointer is
                        // this note's target.
                        if (b && target == hitInfo.transform)
                        {
                            Done(t);

                            // Returning skips the Lost check below, so a hold continues for as
                            // long as the button stays on the target.
                            return;
                        }
                    }

                    // Reached when the button is up or off the target; this ends the note only
                    // during a hold.
                    if (IsHold())
                    {
                        DebugerLog.Log("Lost");
                        Done(CheckType.Lost);
                    }
                }
                else
                {
                    for (int i = 0; i < Input.touchCount; i++)
                    {
                        Touch touch = Input.GetTouch(i);
                        if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
                        {
                            Ray r = notesCamera.ScreenPointToRay(touch.position);
                            RaycastHit hitInfo;
                            bool b = Physics.Raycast(r, out hitInfo, Mathf.Infinity, mask);
                            if (b && target == hitInfo.transform)
                            {
                                Done(t);
                                return;
                            }
                        }
                    }

                    if (IsHold())
                    {
                        Done(CheckType.Lost);
                    }
                }
            }
        }
    }

    IEnumerator Check()
    {
        while(true)
        {
            // Yields before the first check, so judging begins the frame after Play.
            yield return null;
            CheckImpl();
        }
    }

    void StartCheckTask()
    {
        StopCheckTask();
        taskCheck = new Task(Check());
    }

    void StopCheckTask()
    {
        if (taskCheck != null)
        {
            taskCheck.Stop();
            taskCheck = null;
        }
    }
}
