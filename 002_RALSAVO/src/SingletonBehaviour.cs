using UnityEngine;
using SLua;

[CustomLuaClass]
public class SingletonBehaviour<T>  : MonoBehaviour where T : SingletonBehaviour<T>
{
	protected SingletonBehaviour()
	{
		_instance = this as T;
	}
	
	protected virtual void Awake()
	{
		if ( _instance != this)
		{
			GameObject.DestroyImmediate(gameObject);
		}
        else
        {
            _instance = this as T;
            DontDestroyOnLoad(gameObject);
        }
	}
	
	static T _instance;
	public static T instance
	{
		get
		{
			if (_instance == null)
			{
                Debug.LogWarning("SingletonBehaviour is null");
			}
			return _instance;
		}
	}
}
