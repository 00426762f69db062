/*
 * Keeps one component of type T alive across scene loads: the first object to run Awake becomes
 * the kept instance, and any later duplicate points instance back at it and destroys its own
 * GameObject.
 */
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
		if (_awake != null && _awake != this)
		{
			_instance = _awake;
			GameObject.DestroyImmediate(gameObject);
		}
        else
        {
            _instance = _awake = this as T;
            DontDestroyOnLoad(gameObject);
        }
	}
	
	static T _instance;
	static T _awake;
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
