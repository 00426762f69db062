/*
 * Hooks a GameObject into NetworkManager so dispatched responses reach it. It registers on Start
 * and OnEnable, and on Awake if asked, and deregisters on destroy and on disable unless
 * WorkOnDisable is set. Protobuf replies go to same-named methods via SendMessage. Raw replies are
 * named and parsed through Lua functions and handed to the object's Lua component. LuaNetMessage
 * carries a message id and its encoded bytes.
 */
using alvatro;
using UnityEngine;
using SLua;

[CustomLuaClass]
public class NetWorkComp :MonoBehaviour
{
    public bool RegisterOnAwake = false;
    public bool WorkOnDisable = false;

    LuaComponet luaComp;

    void Awake()
    {
        luaComp = GetComponent<LuaComponet>();
        if (RegisterOnAwake)
            RegisterNetWork();
    }

    void Start()
    {
        RegisterNetWork();
    }

    void RegisterNetWork()
    {
        if (SingletonBehaviour<NetworkManager>.instance != null)
        {
            SingletonBehaviour<NetworkManager>.instance.RegisterNetWork(this);
        }
    }

    void RemoveNetWork()
    {
        if (SingletonBehaviour<NetworkManager>.instance != null)
        {
            SingletonBehaviour<NetworkManager>.instance.RemoveNetWork(this);
        }
    }

    void OnEnable()
    {
        RegisterNetWork();
    }

    void OnDisable()
    {
        if (!WorkOnDisable)
            RemoveNetWork();
    }

    void OnDestroy()
    {
        RemoveNetWork();
    }

    [DoNotToLua]
    public void excuteCallBack(string messageName, ProtoBuf.IExtensible resp)
    {
        // Unity's equality reports a destroyed component as null, so late callbacks are dropped.
        if (this == null)
            return;

        bool resumeActive = false;

        // With WorkOnDisable, a hidden object is shown for the call and hidden again afterwards,
        // so it can still receive the message.
        if (WorkOnDisable && !Utility.IsVisible(gameObject))
        {
            resumeActive = true;
            Utility.Show(gameObject, true);
        }

        // No error is raised when no method has this name.
        gameObject.SendMessage(messageName, resp, SendMessageOptions.DontRequireReceiver);
        if (resumeActive)
        {
            Utility.Hide(gameObject);
        }
    }

    [DoNotToLua]
    public void excuteCallBack(ushort msgId, byte[] buf)
    {
        if (this == null)
            return;

        if (SingletonMonoBehaviour<LuaManager>.instance == null)
            return;

        if (luaComp != null)
        {
            // Needs LuaManager and a Lua component. A name with no matching Lua function on the
            // component only logs a warning, and so does a failed parse.
            string msgName = (string)SingletonMonoBehaviour<LuaManager>.instance.CallLuaFunction("GetMessageNameById", msgId);

            if (msgName != null && luaComp.HasSelfLuaFunction(msgName))
            {
                LuaNetMessage resp = new LuaNetMessage();
                resp.messageid = msgId;
                resp.data.bytes = buf;

                object respObj = SingletonMonoBehaviour<LuaManager>.instance.CallLuaFunction("ParseRespMessage", resp.messageid, resp.data);
                if (respObj != null)
                    luaComp.CallSelfLuaFunction(msgName, respObj);
                else
                    DebugerLog.LogWarning("Lua parse wrong messageId:" + resp.messageid);
            }
            else
            {
                DebugerLog.LogWarning("Lua dont found messageId:" + msgId);
            }
        }
    }
}
[CustomLuaClass]
public class LuaNetMessage
{
    public int messageid;
    public string message;
    public LuaProtoBuff data = new LuaProtoBuff();
}
