using UnityEngine;

/// <summary>
/// Objects set on a prefab that its Lua script fetches by name.
/// </summary>
public class LuaObjectMap : MonoBehaviour
{
    public UnityEngine.Object[] objs;

    /// <summary>
    /// The first object of that name, or null.
    /// </summary>
    public UnityEngine.Object GetObject(string name)
    {
        if (objs == null)
            return null;
        foreach (UnityEngine.Object obj in objs)
        {
            if (obj != null && obj.name == name)
                return obj;
        }
        return null;
    }

    /// <summary>
    /// A copy of the named GameObject, placed under parent when one is given; null when there is no
    /// GameObject of that name.
    /// </summary>
    public GameObject InstantiateGameObject(string name, GameObject parent)
    {
        GameObject template = GetObject(name) as GameObject;
        if (template == null)
            return null;
        GameObject go = (GameObject)Instantiate(template);
        if (parent != null)
            go.transform.parent = parent.transform;
        return go;
    }
}
