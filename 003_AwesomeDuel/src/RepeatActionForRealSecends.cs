using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A coroutine (StartCoroutine(new RepeatActionForRealSecends(...))) that calls an action after
/// delay seconds and then every interval seconds, on real time so the time scale does not change
/// it. count is how many calls to make; 0 repeats until Cancle.
/// </summary>
public class RepeatActionForRealSecends : IEnumerator
{
    float nextTime;
    float interval;
    Action action;
    int count;
    int done;
    bool cancelled;

    public RepeatActionForRealSecends(float delay, float interval, Action action, int count)
    {
        this.nextTime = Time.realtimeSinceStartup + delay;
        this.interval = interval;
        this.action = action;
        this.count = count;
    }

    public void Cancle()
    {
        cancelled = true;
    }

    public object Current
    {
        get { return null; }
    }

    public bool MoveNext()
    {
        if (cancelled) return false;
        if (Time.realtimeSinceStartup >= nextTime)
        {
            nextTime += interval;
            done++;
            if (action != null) action();
            if (count > 0 && done >= count) return false;
        }
        return !cancelled;
    }

    public void Reset()
    {
    }
}
