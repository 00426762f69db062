using System.Collections;
using UnityEngine;
using Key9;

/// <summary>
/// A note of the old note mode: on Play it shows, flies from its track's start to its end slot
/// along the curve bent by the auxiliary point in the track time, stays there until the total
/// time (ms) has passed, and hides.
/// </summary>
public class Note : MonoBehaviour
{
    Vector3 endPos;
    Vector3 trackStart;
    Vector3 trackAuxiliary;
    float totalTime;
    float trackTotalTime;
    KeyValue type;

    public void SetPos(Vector3 pos)
    {
        endPos = pos;
    }

    public void SetTrack(Vector3 start, Vector3 auxiliary)
    {
        trackStart = start;
        trackAuxiliary = auxiliary;
    }

    public void SetTotalTime(float time)
    {
        totalTime = time;
    }

    public void SetTrackTotalTime(float time)
    {
        trackTotalTime = time;
    }

    public void SetType(KeyValue key)
    {
        type = key;
    }

    public void Play()
    {
        gameObject.SetActive(true);
        StopAllCoroutines();
        StartCoroutine(Fly());
    }

    IEnumerator Fly()
    {
        float begin = Time.time * 1000;
        float elapsed = 0;
        while (elapsed < trackTotalTime)
        {
            float t = elapsed / trackTotalTime;
            // Quadratic curve from the start through the pull of the auxiliary point to the end.
            transform.position = (1 - t) * (1 - t) * trackStart + 2 * (1 - t) * t * trackAuxiliary + t * t * endPos;
            yield return null;
            elapsed = Time.time * 1000 - begin;
        }
        transform.position = endPos;
        while (Time.time * 1000 - begin < totalTime)
        {
            yield return null;
        }
        gameObject.SetActive(false);
    }
}
