/*
 * Acts as a coroutine wait that ends once the given number of seconds has passed on the real-time
 * clock, so changes to the time scale do not stretch or shrink it.
 */
using System.Collections;
using UnityEngine;

public class WaitForRealSecends : IEnumerator
{
    float time;
    public WaitForRealSecends(float delayTime)
    {
        time = Time.realtimeSinceStartup + delayTime;
    }

    #region IEnumerator
    public object Current
    {
        get
        {
            return null;
        }
    }

    public bool MoveNext()
    {
        if (UnityEngine.Time.realtimeSinceStartup >= time)
        {
            return false;
        }
        return true;
    }

    public void Reset()
    {
    }
    #endregion
}
