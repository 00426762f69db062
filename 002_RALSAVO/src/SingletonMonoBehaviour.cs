/*
 * Gives each component type T one reachable instance, found or created on first access under a
 * persistent root object named "Singleton". Awake and OnDestroy keep the shared static in step
 * with the live component, so after it is destroyed the getter warns and returns null instead of
 * creating another.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class SingletonMonoBehaviour<T>  : MonoBehaviour where T : SingletonMonoBehaviour<T>
{
    static public T instance
    {
        get
        {
            // _init is set before the search and also by Awake, so finding or creating the
            // component happens at most once per type.
            if (_init == false)
            {
                _init = true;

                GameObject parent = GameObject.Find("Singleton");
                if (parent == null)
                {
                    parent = new GameObject("Singleton");
                    DontDestroyOnLoad(parent);
                }

                string tStrName = typeof(T).ToString();
                //find type first
                _instance = parent.GetComponentInChildren<T>();
                if (_instance == null)
                {
                    GameObject gameObj = new GameObject(tStrName);
                    gameObj.transform.parent = parent.transform;
                    _instance = gameObj.AddComponent<T>();
                }
            }
            else if (!hasInstance())
            {
                Debug.LogWarning("SingletonMonoBehaviour is null");
            }

            return _instance;
        }
    }

    public static bool hasInstance()
    {
        return _instance != null;
    }

    protected virtual void Awake()
    {
        _instance = this as T;
        _init     = true;
    }

    protected virtual void OnDestroy()
    {
        _instance = null;
    }

    static T _instance = null;
    static bool _init = false;
}
