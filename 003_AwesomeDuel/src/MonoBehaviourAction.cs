using System;
using UnityEngine;

/// <summary>
/// Lets code that does not own an object act when that object is destroyed: OnDestroyAction is
/// called from the object's OnDestroy.
/// </summary>
public class MonoBehaviourAction : MonoBehaviour
{
    public Action OnDestroyAction;

    public static MonoBehaviourAction Get(GameObject go)
    {
        MonoBehaviourAction a = go.GetComponent<MonoBehaviourAction>();
        if (a == null) a = go.AddComponent<MonoBehaviourAction>();
        return a;
    }

    void OnDestroy()
    {
        if (OnDestroyAction != null) OnDestroyAction();
    }
}
