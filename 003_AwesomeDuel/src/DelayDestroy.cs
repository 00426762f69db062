using System.Collections;
using UnityEngine;

/// <summary>
/// Destroys its object DelayTime seconds after the object starts. Set on a template, it holds for
/// every copy made of it.
/// </summary>
public class DelayDestroy : MonoBehaviour
{
    public float DelayTime;

    public static DelayDestroy Get(GameObject go)
    {
        DelayDestroy dd = go.GetComponent<DelayDestroy>();
        if (dd == null) dd = go.AddComponent<DelayDestroy>();
        return dd;
    }

    IEnumerator Start()
    {
        yield return new WaitForSeconds(DelayTime);
        Destroy(gameObject);
    }
}
