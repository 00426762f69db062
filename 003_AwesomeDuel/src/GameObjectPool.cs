using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Copies of one template object, reused: New hands out a stored copy or makes one beside the
/// template; Store takes back a copy this pool made (other objects are left alone, so an object can
/// be offered to several pools). How a stored copy is put away is the storeType: Enable deactivates
/// it, LayerHide keeps it active and moves it to the "Hide" layer, which no camera draws, and Scale
/// keeps it active at scale 0. New(parent) puts the copy under parent; New(lifeTime) stores it back
/// by itself after lifeTime seconds.
/// </summary>
public class GameObjectPool
{
    public enum StoreType
    {
        Enable,
        LayerHide,
        Scale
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

    public GameObject New(Transform parent)
    {
        GameObject go = New();
        if (go != null && parent != null)
        {
            go.transform.parent = parent;
            go.transform.localPosition = template.transform.localPosition;
            go.transform.localRotation = template.transform.localRotation;
            go.transform.localScale = template.transform.localScale;
        }
        return go;
    }

    public GameObject New(float lifeTime)
    {
        GameObject go = New();
        if (go != null) CoroutineProvider.instance.StartCoroutine(StoreLater(go, lifeTime));
        return go;
    }

    IEnumerator StoreLater(GameObject go, float lifeTime)
    {
        yield return new WaitForSeconds(lifeTime);
        Store(go);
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
            if (storeType == StoreType.Scale) go.transform.localScale = template.transform.localScale;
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
        else if (storeType == StoreType.Scale)
        {
            go.transform.localScale = Vector3.zero;
        }
        else
        {
            go.SetActive(false);
        }
        stored.Push(go);
    }
}
