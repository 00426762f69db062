/*
 * Times a comic piece: when totalTime is positive, Awake adds a DelayDestroy with that delay and
 * schedules End, so EndingAction and DestroyAction both receive the comic's name. With totalTime
 * zero or less, neither is scheduled here.
 */
using UnityEngine;
using System;
using SLua;
using alvatro;

public class Comic : MonoBehaviour
{
    private string nameComic;

    public string Name
    {
        get
        {
            return nameComic;
        }
        set
        {
            nameComic = value;
        }
    }

    public Action<string> EndingAction;
    public Action<string> DestroyAction;
    public float totalTime = 1.0f;

	void Awake()
	{
        if (totalTime > 0)
        {
            DelayDestroy dd = gameObject.AddComponent<DelayDestroy>();
            dd.DelayTime = totalTime;
            
            Invoke("End", totalTime);
        }
	}
    void End()
    {
        if (EndingAction != null)
        {
            EndingAction(nameComic);
        }
    }

    void OnDestroy()
    {
        if (DestroyAction != null)
        {
            DestroyAction(nameComic);
        }
    }
}
