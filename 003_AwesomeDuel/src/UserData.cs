using System.Collections;
using UnityEngine;

/// <summary>
/// Data kept on a game object for its click handlers: one object (obj), or named values (datas),
/// e.g. the list index and item id of a row. Get adds the component the first time.
/// </summary>
public class UserData : MonoBehaviour
{
    public object obj;
    public Hashtable datas = new Hashtable();

    public static UserData Get(GameObject go)
    {
        UserData data = go.GetComponent<UserData>();
        if (data == null) data = go.AddComponent<UserData>();
        return data;
    }
}
