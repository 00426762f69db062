/*
 * Generic companion behaviour for a panel view. Awake caches the T component on the same object.
 * Helpers give lazy NetWorkComp access, the local player's data and role id from RoleManager, and
 * a "YetOpen" message. They also close the sibling BasePanel and check error codes through
 * NetworkManager.
 */
using UnityEngine;

public class BaseProxy<T>:MonoBehaviour {

    protected T view;

    protected virtual void Awake() {
        view = base.gameObject.GetComponent<T>();
    }

    private NetWorkComp mNet;
    public NetWorkComp net
    {
        get
        {
            RegistNet();
            return mNet;
        }
    }

    /// <summary>
    /// Uses an existing NetWorkComp or adds one, and caches it so later calls return the same
    /// instance.
    /// </summary>
    protected void RegistNet()
    {
        if (mNet == null)
        {
            mNet = GetComponent<NetWorkComp>();
        }

        if (mNet == null)
        {
            mNet = gameObject.AddComponent<NetWorkComp>();
        }
    }

    public PlayerData MyPlayerData {
        get {
            return SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
        }
    }

    public void ShowYetOpen() {
      Singleton<MessageBoxManager>.instance.ShowMessage(LanguageManager.Get( "YetOpen" ) );
    }

    public long MyRoleId {
        get {
            return MyPlayerData.publicInfo.RoleID;
        }
    }

    public bool IsMySelf( long roleId ) {
        return MyRoleId == roleId;
    }

    public bool IsMySelf( PlayerData data ) {
        return IsMySelf( data.publicInfo.RoleID );
    }

    protected  void Close()
    {
        BasePanel panel = GetComponent<BasePanel>();
        if(panel != null) panel.Close();

    }

    protected bool ValidErrorCode(int errorCode, bool showError = true)
    {
        return SingletonBehaviour<NetworkManager>.instance.ValidErrorCode(errorCode, false);
    }

}
