/*
 * Moves a note along a quadratic Bezier from a start point, through an auxiliary point, to an end
 * point over totalTime seconds, changing only x and y. The points and duration are set first. Play
 * then shows the object and starts a task that repositions it every frame until Stay or Stop halts
 * it. Miss switches the motion to a steady drop.
 */
using System.Collections;
using UnityEngine;

public class NoteTrack4Key : MonoBehaviourBase
{
    private float totalTime = 10.0f;
    private Vector3 _p0;
    private Vector3 _p1;
    private Vector3 _p2;
    private float time;
    private Transform objTransform;
    private Task UpdateTask;
    private bool IsMiss;
    // Use this for initialization
    void Awake()
    {
        objTransform = transform;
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

    public void SetAuxiliary(Vector3 p0, Vector3 p1, Vector3 p2)
    {
        _p0 = p0;
        _p1 = p1;
        _p2 = p2;
    }
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Play()
    {
        Utility.Show(gameObject, true);
        // Start of the flight; UpdateTrack measures elapsed time from here.
        time = Time.time;
        CSTransform.SetXY(objTransform, _p0.x, _p0.y);
		UpdateTask = new Task (UpdateTrack (), true);
        IsMiss = false;
    }

    public void Stay()
    {
        CSTransform.SetXY(objTransform, _p2.x, _p2.y);
		if (UpdateTask != null) UpdateTask.Stop ();
    }

	public void Stop()
    {
        Utility.Hide(gameObject);
        Stay();
    }

    public bool IsRunning()
    {
		if (UpdateTask != null)	return UpdateTask.Running;
		return false;
    }

    public void Miss()
    {
        IsMiss = true;
    }

    IEnumerator UpdateTrack()
    {
		while (true)
        {
            if(IsMiss)
            {
                // After a miss, the note falls 0.251 units per frame, off the curve and not scaled
                // by frame time.
                objTransform.Translate(new Vector3(0, -0.251f, 0));
            }
            else
            {
                float offset = Time.time - time;
                if (offset >= totalTime)
                {
                    // Clamping holds the note at the end point. With totalTime 10, at 12 seconds
                    // elapsed the curve parameter stays at 1.
                    offset = totalTime;
                }
                Vector3 pos = Bezier.SecondOrder(_p0, _p1, _p2, offset / totalTime);
                CSTransform.SetXY(objTransform, pos.x, pos.y);
            }
            yield return null;
        }
    }
}
