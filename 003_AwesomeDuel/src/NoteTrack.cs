/*
 * Moves an object along a curve built from three points over totalTime seconds once Play is
 * called, and moves it downward each frame after Miss. The points must be set before Play, which
 * snaps the object to _p0 and starts the per-frame task that Stop cancels.
 */
using alvatro;
using UnityEngine;
using System.Collections;

public class NoteTrack : MonoBehaviourBase
{
    float totalTime = 10;

    Vector3 _p0;
    Vector3 _p1;
    Vector3 _p2;

    float time;

    Transform objTransform;

    Task UpdateTask;

    bool IsMiss;

    void Awake()
    {
        objTransform = transform;
    }

    void OnDestroy()
    {
        StopUpdateTrackTask();
    }

    public void SetTotalTime(float fTime)
    {
        totalTime = fTime;
    }

    public void SetStart(Vector3 p)
    {
        _p0 = p;
    }

    public void SetAuxiliary(Vector3 p)
    {
        _p1 = p;
    }

    public void SetEnd(Vector3 p)
    {
        _p2 = p;
    }

    /// <summary>
    /// Sets the start, auxiliary and end points in one call.
    /// </summary>
    public void SetAuxiliary(Vector3 p0, Vector3 p1, Vector3 p2)
    {
        _p0 = p0;
        _p1 = p1;
        _p2 = p2;
    }

    public void Play()
    {
        Utility.Show(gameObject);
        time = Time.time;

        CSTransform.SetXYZ(objTransform, _p0);
        StartUpdateTrackTask();

        // Reset on each Play, so a reused track follows the curve again after a miss.
        IsMiss = false;
    }

    public void Stop()
    {
        Utility.Hide(gameObject);
        StopUpdateTrackTask();
    }

    public bool IsRunning()
    {
        if (UpdateTask != null)
            return UpdateTask.Running;
        return false;
    }

    public void Miss()
    {
        IsMiss = true;
    }

    IEnumerator UpdateTrack()
    {
        while(true)
        {
            // Translate moves 0.251 units a frame in local space, so the fall speed depends on the
            // frame rate.
            if (IsMiss)
                objTransform.Translate(new Vector3(0, -0.251f, 0));
            else
            {
                float offset = Time.time - time;
                // Clamping holds the object at _p2 after arrival: with totalTime 1.5, the fraction
                // is 0.5 at 0.75 s and stays 1 from 1.5 s on.
                if (offset >= totalTime)
                    offset = totalTime;
                Vector3 pos = Bezier.SecondOrder(_p0, _p1, _p2, offset / totalTime);
                CSTransform.SetXYZ(objTransform, pos);
            }
            yield return null;
        }
    }

    void StartUpdateTrackTask()
    {
        StopUpdateTrackTask();
        UpdateTask = new Task(UpdateTrack());
    }

    void StopUpdateTrackTask()
    {
        if (UpdateTask != null)
        {
            UpdateTask.Stop();
            UpdateTask = null;
        }
    }
}
