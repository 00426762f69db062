/*
 * Judges a tap note each frame from Play onward, grading the music-clock offset from Play against
 * CheckTime with nested windows. A result goes out through OnDone only on a new mouse press or a
 * beginning touch that hits the target on the Notes layer, or automatically as a Miss once the
 * offset passes CheckTime + MissTime. Judging keeps running until Stop, so the owner must stop it
 * after a result or ignore repeats.
 */
using alvatro;
using UnityEngine;
using System.Collections;

public class NoteCheck4Key : MonoBehaviourBase {

    [HideInInspector]
    public float CheckTime;

    public float MissTime = 110;
    public float GoodTime = 80;
    public float GreatTime = 50;
    public float PerfectTime = 20;

    public Transform target;
    public Camera notesCamera;

    Task taskCheck;
    public bool autoHit;

    float StartTime = 0;

    LayerMask mask;

    public delegate void DoneHandler(CheckType t);

    public event DoneHandler OnDone;

    void Start()
    {
        mask = 1 << LayerMask.NameToLayer("Notes");
    }

    void OnDestroy()
    {
        StopCheckTask();
    }

    public void Play(float fCheckTime)
    {
        StartCheckTask();
        CheckTime = fCheckTime;

        // StartTime is set after StartCheckTask, but Check yields once before its first CheckImpl,
        // so the value is in place before any offset is read.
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
        if (OnDone != null) 
            OnDone(type);
    }

    void CheckImpl()
    {
        CheckType t = CheckType.None;
        float CurrentTime = MusicTime.time * 1000;
        float Offset = CurrentTime - StartTime;

        // With CheckTime 1000, offset 880 gives None, 1000 ± 19 gives Perfect, 1040 Great, 1070
        // Good and 1090 Miss. From 1110 on, AutoMiss repeats every frame until the owner calls
        // Stop.
        if (Offset <= CheckTime - MissTime)
        {
            t = CheckType.None;
        }
        else if (Offset >= CheckTime + MissTime)
        {
            // Leaves t as None, so the input branch below is skipped.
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

        if (t != CheckType.None)
        {
            if (autoHit)
            {
                // Auto mode reports only a Perfect, and only once the offset has reached
                // PerfectTime.
                if (t == CheckType.Perfect && Offset >= PerfectTime)
                    Done(t);
            }
            else
            {
                // On Windows, GetMouseButtonDown is true only on the frame of the press, so a
                // button held down from an earlier note can't judge this one.
                if (Application.platform == RuntimePlatform.WindowsEditor
                   || Application.platform == RuntimePlatform.WindowsPlayer
                   || Application.platform == RuntimePlatform.WindowsWebPlayer)
                {
                    // mouse
                    if (Input.GetMouseButtonDown(0))
                    {
                        var r = notesCamera.ScreenPointToRay(Input.mousePosition);
                        RaycastHit hitInfo;
                        bool b = Physics.Raycast(r, out hitInfo, Mathf.Infinity, mask);
                        Debug.DrawLine(r.origin, hitInfo.point, Color.red, 2f);
                        if (b && target == hitInfo.transform)
                        {
                            Done(t);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < Input.touchCount; i++)
                    {
                        Touch touch = Input.GetTouch(i);
                        // Only touches that began this frame count, matching the single-frame
                        // mouse press.
                        if (touch.phase == TouchPhase.Began)
                        {
                            Ray r = notesCamera.ScreenPointToRay(touch.position);
                            RaycastHit hitInfo;
                            bool b = Physics.Raycast(r, out hitInfo, Mathf.Infinity, mask);
                            if (b && target == hitInfo.transform)
                            {
                                Done(t);
                                // One matching touch is enough; the remaining touches this frame
                                // are not examined.
                                break;
                            }
                        }
                    }
                }
            }
        }
    }

    IEnumerator Check()
    {
        while(true)
        {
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
        if(taskCheck != null)
        {
            taskCheck.Stop();
            taskCheck = null;
        }
    }
}
