using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Copies of one template object, reused: New hands out a stored copy or makes one beside the
/// template; Store takes back a copy this pool made (other objects are left alone, so an object can
/// be offered to several pools). How a stored copy is put away is the storeType: Enable deactivates
/// it, LayerHide keeps it active and moves it to the "Hide" layer, which no camera draws.
/// </summary>
public class GameObjectPool
{
    public enum StoreType
    {
        Enable,
        LayerHide
    }

    public StoreType storeType = StoreType.Enable;

    GameObject template;
    HashSet<GameObject> made = new HashSet<GameObject>();
    Stack<GameObject> stored = new Stack<GameObject>();
    Dictionary<GameObject, int> layers = new Dictionary<GameObject, int>();

    public GameObjectPool(GameObject template)
    {
        this.template = template;
    }

    public GameObject New()
    {
        while (stored.Count > 0)
        {
            GameObject go = stored.Pop();
            if (go == null)
            {
                made.Remove(go);
                continue;
            }
            if (storeType == StoreType.LayerHide && layers.ContainsKey(go))
            {
                CSTransform.SetLayer(go, layers[go], true);
                layers.Remove(go);
            }
            go.SetActive(true);
            return go;
        }
        if (template == null) return null;
        GameObject copy = Object.Instantiate(template) as GameObject;
        copy.transform.parent = template.transform.parent;
        copy.transform.localPosition = template.transform.localPosition;
        copy.transform.localRotation = template.transform.localRotation;
        copy.transform.localScale = template.transform.localScale;
        copy.SetActive(true);
        made.Add(copy);
        return copy;
    }

    public void Store(GameObject go)
    {
        if (go == null || !made.Contains(go) || stored.Contains(go)) return;
        if (storeType == StoreType.LayerHide)
        {
            layers[go] = go.layer;
            CSTransform.SetLayer(go, LayerMask.NameToLayer("Hide"), true);
        }
        else
        {
            go.SetActive(false);
        }
        stored.Push(go);
    }
}
