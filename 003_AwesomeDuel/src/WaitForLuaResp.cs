/*
 * A request that a coroutine can yield on until its Lua response arrives. The constructor has Lua
 * build the outgoing message, sends its bytes through NetMessageManager and registers itself with
 * NetworkManager. Complete ends the wait, records the round-trip time and parses the reply through
 * Lua, flagging error codes and non-table results. MoveNext stays true until then.
 */
using UnityEngine;
using System.Collections;
using ProtoBuf;
using System;
using SLua;
using System.Collections.Generic;
using alvatro;

[CustomLuaClass]
public class WaitForLuaResp : IEnumerator, NetworkManager.INetData
{
    private float sendTime;
    private float ping;
    int _reqMsgId;

    public LuaNetMessage req;
    public object resp;
    public SLua.LuaTable respTable;
    public RespErrorType? error;
    private bool completed = false;
    private int mSequence;

    public WaitForLuaResp(object _req) : this(_req, false)
    {
       
    }

    public bool showTimeOutTips = true;

    /// <summary>
    /// Without a NetworkManager, or in standalone mode, it completes at once with a Standalone
    /// error. With ignoreRepeat and a request of the same id still pending, it completes at once
    /// with a Repeat error. Neither case sends anything.
    /// </summary>
    public WaitForLuaResp(object _req, bool ignoreRepeat)
    {
        this.sendTime = Time.realtimeSinceStartup;

        this.req = (LuaNetMessage)SingletonMonoBehaviour<LuaManager>.instance.CallLuaFunction("GetReqMessage", _req);

        this._reqMsgId = req.messageid;
        if (SingletonBehaviour<NetworkManager>.instance == null || Const.standAlone)
        {
            this.Complete(null);
            error = RespErrorType.Standalone;
        }
        else if (ignoreRepeat && SingletonBehaviour<NetworkManager>.instance.WaittingForReq(_reqMsgId))
        {
            this.Complete(null);
            error = RespErrorType.Repeat;
        }
        else
        {
            // When disconnected, nothing is sent and the sequence is -1.
            NetMessageManager.Instance.SendOneMsg((UInt16)req.messageid, req.data.bytes, out mSequence);
            SingletonBehaviour<NetworkManager>.instance.RegisterNetData(this);
        }
    }

    public int Sequence
    {
        get 
		{ 
			return mSequence; 
		}
    }

    public object Resp
    {
        set
        {
            resp = (LuaNetMessage)value;
        }
    }

    public object Req
    {
        get
        {
            return req;
        }
    }

    public RespErrorType Error
    {
        set
        {
            error = value;
        }
    }
    public void Complete(MessageInfo mesageInfo)
    {
        ping = Time.realtimeSinceStartup - sendTime;
        completed = true;
        // A null info, as in the early exits, only marks completion.
        if (mesageInfo != null)
        {
            LuaProtoBuff buf = new LuaProtoBuff();
            buf.bytes = mesageInfo.buf;
            resp = SingletonMonoBehaviour<LuaManager>.instance.CallLuaFunction("ParseRespMessage",(int)mesageInfo.head.nMsgID, buf);
            if (Debug.isDebugBuild)
            {
                DebugerLog.Log("收到lua协议：" +  MessageMap.GetMsgName(mesageInfo.head.nMsgID) + "\n" + SingletonMonoBehaviour<LuaManager>.instance.CallLuaFunction("tostring", resp));
            }
            if (resp is SLua.LuaTable)
            {
                respTable = (SLua.LuaTable)resp;
                int errorCode = 0;
                // An unparsable code stays 0 and counts as success; only negative codes, such as
                // -3, flag an error and show its message.
                int.TryParse(respTable["nErrorCode"].ToString(), out errorCode);
                if (errorCode < 0)
                {
                    Error = RespErrorType.ErrorCode;
                    Singleton<MessageBoxManager>.instance.ShowMessage(ErrorReader.GetErrorMessage(errorCode));
                }
            }
            else
            {
                error = RespErrorType.DecodeError;
            }
        }
    }

    public object Current
    {
        get
        {
            return null;
        }
    }
    
    /// <summary>
    /// While this is true, a yielding coroutine checks again next frame; Current is null.
    /// </summary>
    public bool MoveNext()
    {
        return !completed;
    }

    /// <summary>
    /// Only reopens the wait; nothing is sent again.
    /// </summary>
    public void Reset()
    {
        completed = false;
    }

    public int ReqMsgId
    {
        get { return _reqMsgId; }
    }

    public float timeOut
    {
        get
        {
            return 5;
        }
    }

    public float Ping
    {
        get { return ping; }
    }
}
