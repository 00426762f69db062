/*
 * Tracks requests waiting for a response by sequence number, times them out, and queues incoming
 * messages so that one is handled per frame. sendOneMsg runs a WaitForResp coroutine, which
 * registers itself through RegisterNetData; when it ends, the callbacks registered for the
 * response id run, then the caller's callback. A queued message whose sequence matches a pending
 * request completes that request. Any other message goes to registered NetWorkComp components when
 * its sequence is -1, and to the callbacks registered for its id. Clear fails every pending
 * request with Logout and stops all coroutines.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using ProtoBuf;
using ProtoBuf.Meta;
using SLua;
using alvatro;

[CustomLuaClass]
public class NetworkManager : SingletonBehaviour<NetworkManager>
{
	/// <summary>
	/// Seconds that CheckTimeOut waits before failing a pending request; the inspector limits it to
	/// 2 to 10.
	/// </summary>
	[Range(2, 10)]
	public float TimeOut = 8f;

	float mPing = 0;
	/// <summary>
	/// Smoothed ping, starting at 0.3 and updated by CheckPing.
	/// </summary>
	float lastPing = 0.3f;
	public float Ping { get { return mPing; } }
	public bool ShowMessageDetail { get { return false; } }

    /// <summary>
    /// Pending requests keyed by sequence; an entry leaves on its response, on timeout or on Clear.
    /// </summary>
    Dictionary<int, INetData> respDataDic = new Dictionary<int, INetData>();
    List<NetWorkComp> netWorks = new List<NetWorkComp>();
    /// <summary>
    /// Reused snapshot of netWorks, so a callback that registers or removes a network does not
    /// change the list being iterated.
    /// </summary>
    List<NetWorkComp> temp = new List<NetWorkComp>();
    /// <summary>
    /// FIFO queue filled by excuteCallBack and drained by Update.
    /// </summary>
    List<MessageInfo> netPools = new List<MessageInfo>();
	/// <summary>
	/// 注册 业务处理回调
	/// </summary>
	/// <param name="iMessageId"></param>
	/// <param name="calls"></param>
	/// 
	private Dictionary<ushort, Action<object>> m_CallBacks = new Dictionary<ushort, Action<object>>();
    /// <summary>
    /// Handlers for the same id are combined into one multicast delegate and run in the order they
    /// were added.
    /// </summary>
    public void Register(ushort iMessageId, Action<object> calls)
    {
        if (m_CallBacks.ContainsKey(iMessageId))
        {
            m_CallBacks[iMessageId]+=calls;
        }
        else
        {
            m_CallBacks.Add(iMessageId, calls);
        }
    }
    /// <summary>
    /// Removing the last handler leaves null, so the key is dropped and dispatch no longer sees an
    /// entry for that id.
    /// </summary>
    public void RemoveRegister(ushort iMessageId, Action<object> calls)
    {
        if (m_CallBacks.ContainsKey(iMessageId))
        {
            m_CallBacks[iMessageId] -= calls;
            if (m_CallBacks[iMessageId] == null)
            {
                m_CallBacks.Remove(iMessageId);
            }
        }
    }


	void Start()
	{
	}

	/// <summary>
	/// Linear scan of pending requests; WaitForResp uses it to refuse a duplicate send when
	/// ignoreRepeat is set.
	/// </summary>
	public bool WaittingForReq(int msgId)
	{

		foreach (var kv in respDataDic)
		{
			if (kv.Value.ReqMsgId == msgId)
			{
				return true;
			}
		}

		return false;
	}

	public void RegisterNetData(INetData data)
	{
		if (data.Ping != 0)
		{
			mPing = data.Ping;
			CheckPing();
		}

		// A negative sequence is not tracked, so it gets no timeout and any reply to it is handled
		// as an unsolicited message.
		if (data != null && data.Sequence >= 0)
		{
			Util.TryAddValue(respDataDic, data.Sequence, data);
			StartCoroutine(CheckTimeOut(data.Sequence));
		}
	}

	/// <summary>
	/// Completing with null first sets the request's ping to the elapsed time and ends its waiting
	/// coroutine; the TimeOut error is set afterwards.
	/// </summary>
	IEnumerator CheckTimeOut(int Sequence)
	{
		yield return new WaitForSeconds(TimeOut);
		if (respDataDic.ContainsKey(Sequence))
		{
			respDataDic[Sequence].Complete(null);
			respDataDic[Sequence].Error = RespErrorType.TimeOut;
			mPing = respDataDic[Sequence].Ping;
			respDataDic.Remove(Sequence);
			CheckPing();
		}
	}

	public void RegisterNetWork(NetWorkComp netWork)
	{
		if (netWorks.IndexOf(netWork) == -1)
		{
			netWorks.Add(netWork);
		}
	}

	public void sendOneMsg(IExtensible req)
	{
		sendOneMsg(req, null, false);
	}
	public void sendOneMsg(IExtensible req, bool ignoreRepeat)
	{
		sendOneMsg(req, null, ignoreRepeat);
	}
	/// <summary>
	/// Returns at once; respCallBack runs later with the response, or null and an error.
	/// </summary>
	public void sendOneMsg(IExtensible req, Action<object, RespErrorType?> respCallBack, bool ignoreRepeat = false)
	{
		StartCoroutine(SendOneMessageBallBack(req, respCallBack, ignoreRepeat));
	}

	/// <summary>
	/// Pending requests are failed before the dictionary is emptied; StopAllCoroutines also cancels
	/// timeout timers and in-flight sends, so their callbacks never run.
	/// </summary>
	public void Clear()
	{
        MessageDispatcher.Clear(false);
		foreach (var kv in respDataDic)
		{
			kv.Value.Complete(null);
			kv.Value.Error = RespErrorType.Logout;
			mPing = kv.Value.Ping;
		}
		CheckPing();
		respDataDic.Clear();
		netPools.Clear();
		StopAllCoroutines();
	}

	IEnumerator SendOneMessageBallBack(IExtensible req, Action<object, RespErrorType?> respCallBack, bool ignoreRepeat)
	{
		var net = new WaitForResp<IReq, IResp>((IReq)req, ignoreRepeat);
		// Resumes once WaitForResp.MoveNext returns false, that is, after Complete.
		yield return StartCoroutine(net);
		if (net.resp != null && m_CallBacks.ContainsKey((ushort)net.respMsgId))
		{
		    m_CallBacks[(ushort) net.respMsgId].Invoke(net.resp);
		}
		if (respCallBack != null)
		{
			respCallBack.Invoke(net.resp, net.error);
		}
	}

	public void RemoveNetWork(NetWorkComp netWork)
	{
		if (netWorks.IndexOf(netWork) != -1)
		{
			netWorks.Remove(netWork);
		}
	}

	/// <summary>
	/// Only negative codes are invalid; zero and positive codes pass.
	/// </summary>
	public bool ValidErrorCode(int errorCode)
	{
		if (errorCode < 0)
		{
			return false;
		}
		return true;
	}

	public bool ValidErrorCode(int errorCode, bool showError)
	{
		bool res = ValidErrorCode(errorCode);
		if (showError && !res)
		{
			MessageBoxManager.instance.ShowMessageBox(NetworkManager.instance.GetErrorMessage(errorCode));
		}
		return res;
	}

	public string GetErrorMessage(int errorCode)
	{
		return ErrorReader.GetErrorMessage(errorCode);
	}

	void CheckPing()
	{
		// Exponential moving average: with lastPing 0.3 and mPing 0.5, the result is 0.21 + 0.15 =
		// 0.36.
		lastPing = lastPing * 0.7f + mPing * 0.3f;
		if (GameManager.instance.state == GameState.GamePlay)
		{
			return;
		}
	}

	private void excuteCallBackPerFrame(MessageInfo data)
	{
		CSHead head = data.head;
		byte[] stream = data.buf;
		INetData ndata;
		// A matching sequence is a reply to our request; anything else is a server push.
		if (respDataDic.TryGetValue(head.nSequence, out ndata))
		{
			ndata.Complete(data);
			mPing = ndata.Ping;
			CheckPing();
			respDataDic.Remove(head.nSequence);
		}
		else
		{
			temp.Clear();
			temp.AddRange(netWorks);
			IExtensible msg = null;
			string typeName = string.Empty;

			if (data.error != null)
			{
				MessageBoxManager.instance.ShowMessage(data.error + head.nMsgID.ToString("X"));
			}
			// When data.data is null, GetType throws and the decode-failure message is shown, with
			// msg left null.
			try
			{
				msg = data.data;
				typeName = msg.GetType().Name;

				if (Debug.isDebugBuild)
				{
					if (NetworkManager.instance.ShowMessageDetail)
					{
						DebugerLog.Log(string.Concat("收到协议:", msg.GetType().Name, "\n", NetUtils.FieldToString(msg)));
					}
					else
					{
						DebugerLog.Log(string.Concat("收到协议:", msg.GetType().Name));
					}
				}
			}
			catch (Exception)
			{
				MessageBoxManager.instance.ShowMessage("协议返回错误！解码失败 msgId:0x" + head.nMsgID.ToString("X"));
			}

			// Only sequence -1 is sent to networks: each gets the decoded object by type name, if
			// there is one, and always the raw bytes by id.
			if (head.nSequence == -1)
			{
				foreach (var w in temp)
				{
					if (msg != null)
					{
						w.excuteCallBack(typeName, msg);
					}
					w.excuteCallBack(head.nMsgID, stream);
				}
			}

			// Id callbacks run for any unmatched message that decoded, whatever its sequence.
			if (m_CallBacks.ContainsKey(head.nMsgID) && msg!=null)
			{
			    m_CallBacks[head.nMsgID].Invoke(msg);
			}
		}

	}

	public void excuteCallBack(MessageInfo message)
	{
		netPools.Add(message);
	}

	/// <summary>
	/// One message per frame, so a burst of five messages takes five frames to handle.
	/// </summary>
	void Update()
	{
		if (netPools.Count > 0)
		{
			var data = netPools[0];
			netPools.Remove(data);
			this.excuteCallBackPerFrame(data);
		}
	}

	void OnGUI()
	{
	}


	/// <summary>
	/// Contract NetworkManager uses to track, time out and complete a request.
	/// </summary>
	public interface INetData
	{
		float timeOut { get; }
		int ReqMsgId { get; }
		RespErrorType Error { set; }
		int Sequence { get; }
		float Ping { get; }
		void Complete(MessageInfo message);
	}
}
