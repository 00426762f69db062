using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Creates the 3D entities (players, monsters, attached objects) and keeps track of them, so a
/// state change can hide them all (HideEntity) and show them again once its panels are up
/// (ShowEntity).
/// </summary>
public class EntityManager : SingletonBehaviour<EntityManager>
{
    private List<GameObject> mEntities = new List<GameObject>();

    /// <summary>
    /// A player of the given gender in its default avatar, under root (this object if none) on
    /// layer (the "Entity" layer if -1); null if its body can't be made.
    /// </summary>
    public Player CreatePlayer(uint gender, int layer = -1, GameObject root = null)
    {
        GameObject go = new GameObject("Player");
        Attach(go, layer, root);
        Player player = go.AddComponent<Player>();
        if (!player.Init(gender))
        {
            Destroy(go);
            return null;
        }
        SetLayer(go.transform, go.layer);
        mEntities.Add(go);
        return player;
    }

    public Player CreatePlayer(RALSAVO.Gender gender, int layer, GameObject root)
    {
        return CreatePlayer((uint)gender, layer, root);
    }

    public Monster CreateMonster(int id, int layer, GameObject root)
    {
        GameObject go = new GameObject("Monster" + id);
        Attach(go, layer, root);
        Monster monster = go.AddComponent<Monster>();
        mEntities.Add(go);
        return monster;
    }

    /// <summary>
    /// An instance of the prefab name (from the loaded assets or Resources), named name, under
    /// the node nodename of root.
    /// </summary>
    public GameObject CreateAttachObject(string name, Vector3 pos, Vector3 rot, float scale, GameObject root, string nodename)
    {
        GameObject prefab = Singleton<ResourceManager>.instance.GetAsset(name) as GameObject;
        if (prefab == null)
        {
            prefab = Resources.Load(name) as GameObject;
        }
        return CreateAttachObject(name, prefab, pos, rot, scale, root, nodename);
    }

    public GameObject CreateAttachObject(string objName, GameObject obj, Vector3 pos, Vector3 rot, float scale, GameObject root, string nodename)
    {
        if (obj == null)
        {
            return null;
        }
        GameObject go = Instantiate(obj) as GameObject;
        go.name = objName;
        Transform node = FindNode(root, nodename);
        if (node != null)
        {
            go.transform.parent = node;
            SetLayer(go.transform, node.gameObject.layer);
        }
        go.transform.localPosition = pos;
        go.transform.localRotation = Quaternion.Euler(rot.x, rot.y, rot.z);
        go.transform.localScale = Vector3.one * scale;
        return go;
    }

    public void DestroyAttachObject(string name, GameObject root, string nodename)
    {
        Transform node = FindNode(root, nodename);
        if (node == null)
        {
            return;
        }
        Transform child = node.Find(name);
        if (child != null)
        {
            Destroy(child.gameObject);
        }
    }

    public void RemoveEntity(GameObject go)
    {
        mEntities.Remove(go);
        if (go != null)
        {
            Destroy(go);
        }
    }

    public void ShowEntity()
    {
        mEntities.RemoveAll(go => go == null);
        foreach (GameObject go in mEntities)
        {
            go.SetActive(true);
        }
    }

    public void HideEntity()
    {
        mEntities.RemoveAll(go => go == null);
        foreach (GameObject go in mEntities)
        {
            go.SetActive(false);
        }
    }

    private void Attach(GameObject go, int layer, GameObject root)
    {
        go.transform.parent = root != null ? root.transform : transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        go.layer = layer >= 0 ? layer : LayerMask.NameToLayer("Entity");
    }

    private static Transform FindNode(GameObject root, string nodename)
    {
        if (root == null)
        {
            return null;
        }
        if (string.IsNullOrEmpty(nodename) || root.name == nodename)
        {
            return root.transform;
        }
        foreach (Transform t in root.GetComponentsInChildren<Transform>(true))
        {
            if (t.name == nodename)
            {
                return t;
            }
        }
        return null;
    }

    private static void SetLayer(Transform t, int layer)
    {
        t.gameObject.layer = layer;
        foreach (Transform child in t)
        {
            SetLayer(child, layer);
        }
    }
}
