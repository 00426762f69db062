/*
 * Animates the scaling hint ring over a note's travel time and tints it by key group. Play records
 * Time.time and starts a per-frame task that scales from the scale captured in Awake: the ring
 * grows from 0 when ZoomIn is set and otherwise shrinks from three times its size. Either way it
 * reaches the original size after totalTime seconds.
 */
using UnityEngine;
using System.Collections;
using alvatro;

public class NoteHintEffect4Key : MonoBehaviour
{
    public bool ZoomIn;
    public Color SingleNoteColor;
    public Color DoubleNoteColor;
    public Color LongNoteColor;

    float time;
    /// <summary>
    /// In seconds; it stays 10 until SetTotalTime is called, which the note classes do with their
    /// check time divided by 1000.
    /// </summary>
    float totalTime = 10;

    Transform objTransform;

    Material mat;

    Task UpdateTask;

    Vector3 scale;

    void Awake()
    {
        objTransform = transform;
        scale = objTransform.localScale;
        mat = GetComponent<Renderer>().material;
    }

    void OnDestroy()
    {
        StopUpdateTask();
    }

    public void SetType(Key4.KeyValue key)
    {
        // Same grouping as the mesh: L, L1, R and R1 are single, D is double, and anything else is
        // long; _TintColor is the shader colour being set.
        if (key == Key4.KeyValue.enmKeyValue_L
            || key == Key4.KeyValue.enmKeyValue_L1
            || key == Key4.KeyValue.enmKeyValue_R
            || key == Key4.KeyValue.enmKeyValue_R1)
        {
            mat.SetColor("_TintColor", SingleNoteColor);
        }
        else if (key == Key4.KeyValue.enmKeyValue_D)
        {
            mat.SetColor("_TintColor", DoubleNoteColor);
        }
        else
        {
            mat.SetColor("_TintColor", LongNoteColor);
        }
    }

    public void SetPos(Vector3 pos)
    {
        CSTransform.SetXY(objTransform, pos.x, pos.y);
    }

    public void SetTotalTime(float fTime)
    {
        totalTime = fTime;
    }

    public void Play()
    {
        Utility.Show(gameObject);
        time = Time.time;

        // Sets the starting scale at once, so the frame before the task first runs doesn't show
        // the previous size.
        float scaleOffset = ZoomIn ? 0 : 3;
        objTransform.localScale = new Vector3(scale.x * scaleOffset, scale.y * scaleOffset, scale.z * scaleOffset);

        StartUpdateTask();
    }

    public void Stop()
    {
        Utility.Hide(gameObject);
        StopUpdateTask();
    }

    public bool IsRunning()
    {
        if (UpdateTask != null)
            return UpdateTask.Running;
        return false;
    }

    IEnumerator UpdateHintEff()
    {
        while(true)
        {
            float offset = Time.time - time;
            // With totalTime 1.5 s, at 0.75 s ZoomIn gives 0.5 and otherwise 3 - 1 = 2. offset is
            // not clamped, so the scale keeps changing past totalTime until Stop.
            float fScale = ZoomIn ? offset / totalTime : 3 - (offset / totalTime) * 2;
            objTransform.localScale = new Vector3(scale.x * fScale, scale.y * fScale, scale.z * fScale);
            yield return null;
        }
    }

    void StartUpdateTask()
    {
        StopUpdateTask();
        UpdateTask = new Task(UpdateHintEff());
    }

    void StopUpdateTask()
    {
        if(UpdateTask != null)
        {
            UpdateTask.Stop();
            UpdateTask = null;
        }
    }
}
