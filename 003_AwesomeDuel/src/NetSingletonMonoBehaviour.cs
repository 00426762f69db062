/*
 * Singleton base for network-aware behaviours: after the base Awake it reuses the object's
 * NetWorkComp or adds one, and exposes it through net.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class NetSingletonMonoBehaviour<T>:SingletonMonoBehaviour<T> 
        where T : NetSingletonMonoBehaviour<T> {

    NetWorkComp mNet;
             
    protected override void Awake()
    {
        base.Awake();
        mNet = gameObject.GetComponent<NetWorkComp>();
        if(mNet == null)
        {
            mNet = gameObject.AddComponent<NetWorkComp>();
        }
    }

    public NetWorkComp net
    {
            get
            {
              return mNet;
            }
    }
}
