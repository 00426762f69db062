using System.Collections;
using UnityEngine;

/// <summary>
/// A coroutine that can be paused, resumed and stopped from outside, run by CoroutineProvider:
/// new Task(routine) starts it at once; new Task(routine, false) waits for Start. Running stays true
/// until the routine ends or Stop is called; after Stop the routine is not advanced again.
/// </summary>
public class Task
{
    IEnumerator routine;
    Coroutine coroutine;
    bool running;
    bool paused;
    bool stopped;

    public Task(IEnumerator routine, bool autoStart = true)
    {
        this.routine = routine;
        if (autoStart) Start();
    }

    public bool Running
    {
        get { return running; }
    }

    public bool Paused
    {
        get { return paused; }
    }

    public void Start()
    {
        if (running || stopped) return;
        running = true;
        coroutine = CoroutineProvider.instance.StartCoroutine(Run());
    }

    public void Pause()
    {
        paused = true;
    }

    public void Unpause()
    {
        paused = false;
    }

    public void Stop()
    {
        stopped = true;
        running = false;
        paused = false;
        if (coroutine != null && CoroutineProvider.hasInstance())
        {
            CoroutineProvider.instance.StopCoroutine(coroutine);
        }
        coroutine = null;
    }

    IEnumerator Run()
    {
        while (running)
        {
            if (paused)
            {
                yield return null;
            }
            else if (routine != null && routine.MoveNext())
            {
                yield return routine.Current;
            }
            else
            {
                running = false;
            }
        }
        coroutine = null;
    }
}
