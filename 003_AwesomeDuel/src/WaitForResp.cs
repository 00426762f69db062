/*
 * Wraps one request as an IEnumerator that a coroutine can yield on. The constructor either sends
 * the request and registers with NetworkManager, or completes at once with a Standalone, Repeat or
 * OffLine error. MoveNext keeps the coroutine waiting until Complete runs. Complete measures ping
 * from the send time and, given a message, checks its error code and type before storing resp.
 * Setting Error to TimeOut shows a localized popup when showError is set.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Linq;
using ProtoBuf;
using alvatro;

// 通知 并等待协议返回
public class WaitForResp<T1, T2> : IEnumerator, NetworkManager.INetData
	where T1 : IReq
	where T2 : IResp
{
	/// <summary>
	/// Real time, so the ping ignores Time.timeScale.
	/// </summary>
	private float sendTime;
	private float ping;

	public int respMsgId;
	private int _reqMsgId;
	public T1 req;
	public T2 resp;
	public RespErrorType? error;

	/// <summary>
	/// Read through timeOut; NetworkManager's timer uses its own TimeOut instead.
	/// </summary>
	private float mTimeOut = 8; //发信超时时间
	private bool completed = false;
	private int mSequence;

    public bool showError = true; //是否弹出提示

	public WaitForResp(T1 _req)
		: this(_req, false)
	{

	}

	public WaitForResp(T1 _req, bool ignoreRepeat)
	{
		this.sendTime = Time.realtimeSinceStartup;
		this.req = _req;
		this._reqMsgId = MessageMap.GetMsgIDByReq(this.req);
		// On the immediate-failure paths Complete runs before the error is set, so MoveNext is
		// already false when the caller yields.
		if (NetworkManager.instance == null || Const.standAlone)
		{
			Complete();
			error = RespErrorType.Standalone;
		}
		else if (ignoreRepeat && NetworkManager.instance.WaittingForReq(this._reqMsgId))
		{
			Complete();
			error = RespErrorType.Repeat;
			ping = int.MaxValue;
		}
		else
		{
			if (Debug.isDebugBuild)
			{
				if (NetworkManager.instance.ShowMessageDetail)
				{
					DebugerLog.Log(string.Concat("发送协议：", _req.ToString(), "\n", NetUtils.FieldToString(_req)));
				}
				else
				{
					DebugerLog.Log("发送协议：" + _req.ToString());
				}
			}

            if (NetMessageManager.Instance.Connected)
            {
                // SendOneMsg fills mSequence before RegisterNetData, which keys the pending entry
                // on it.
                NetMessageManager.Instance.SendOneMsg(_req, out mSequence);
                NetworkManager.instance.RegisterNetData(this);
            }
            else
            {
                Complete();
                error = RespErrorType.OffLine;
                ping = 1;
            }
		}
	}

	public object Current 
	{
		get { return null; }
	}

	public bool MoveNext()
	{
		return !completed;
	}

	public void Reset()
	{
        completed = false;
	}

	public object Resp
	{
		set
		{
			resp = (T2)value;
		}
	}

	public object Req
	{
		get
		{
			return req;
		}
	}

	/// <summary>
	/// The popup key comes from the request id: 0x1a2 formats as "MSG_0X01a2" and is upper-cased to
	/// "MSG_0X01A2", falling back to MSG_0X0000 when no entry exists.
	/// </summary>
	public RespErrorType Error
	{
		set
		{
			error = (RespErrorType?)value;
			if (error == RespErrorType.TimeOut && showError)
			{
				string title = string.Format("MSG_0X{0:x4}", this._reqMsgId).ToUpper();
				string msg = string.Empty;
				if (StringTableReader.instance.HasItem(title))
				{
					msg = StringTableReader.instance.GetItem(title);
				}
				else
				{
					msg = StringTableReader.instance.GetItem("MSG_0X0000");
				}
				MessageBoxManager.instance.ShowMessage(msg, 5);
			}
		}
	}

	public int Sequence
	{
		get
		{
			return mSequence;
		}
	}

	public void Complete(MessageInfo messageInfo)
	{
		// Elapsed seconds since construction, set even when there is no message.
		ping = Time.realtimeSinceStartup - this.sendTime;
		completed = true;
		if (messageInfo != null)
		{
			var msgId = messageInfo.head.nMsgID;
			respMsgId = msgId;
			IExtensible resp1 = messageInfo.data;

			if (messageInfo.error != null)
			{
				Error = RespErrorType.DecodeError;
				DebugerLog.LogError(messageInfo.error);
			}
			else if (resp1 != null)
			{
				if (Debug.isDebugBuild)
				{
					if (NetworkManager.instance.ShowMessageDetail)
					{
						DebugerLog.Log(string.Concat("收到协议:", resp1.GetType().Name, "\n", NetUtils.FieldToString(resp1)));
					}
					else
					{
						DebugerLog.Log("收到协议:" + resp1.GetType().Name);
					}
				}

				try
				{
					// Starts as showError and is cleared when the code has its own handling.
					var isNotPopupError = showError;

					IResp resp = (IResp)resp1;
                    // A negative error code marks a failure; with showError false it is
                    // recorded without any popup.
                    if (resp.nErrorCode < 0)
					{   
						Error = RespErrorType.ErrorCode;
                        // The unsigned constant is reinterpreted bit for bit as a negative int so
                        // it can equal nErrorCode.
                        const uint VipTempErrorId = 2258632727;
						const int VipTempErrorId2 = unchecked((int)VipTempErrorId);

						if (showError && error == RespErrorType.ErrorCode && resp.nErrorCode == VipTempErrorId2)
						{
							VipPayProxy.ShowRechangePanel();
							isNotPopupError = false;
						}

						if (isNotPopupError)
						{
						    // A code with its own text shows a plain message; otherwise a message
						    // box also shows the hex response id.
						    if (ErrorReader.HasErrorMessage(resp.nErrorCode))
						    {
						        MessageBoxManager.instance.ShowMessage(ErrorReader.GetErrorMessage(resp.nErrorCode));

						    }
						    else
						    {
						        MessageBoxManager.instance.ShowMessageBox(ErrorReader.GetErrorMessage(resp.nErrorCode) + ",msgId:0x" + msgId.ToString("X"));
						    }    
                        }
					}
					// A matching type is stored even after an error code, so callers can see both
					// resp and error.
					if (resp1 is T2)
					{
						Resp = resp1;
					}
					else
					{
						Error = RespErrorType.DecodeError;
						MessageBoxManager.instance.ShowMessageBox(string.Format("协议返回错误！应该返回{0},但是返回{1}", typeof(T2).FullName, resp1.GetType().FullName));
					}
				}
				catch (Exception e)
				{
					Error = RespErrorType.DecodeError;
					MessageBoxManager.instance.ShowMessageBox("协议返回错误！解码失败 msgId:0x" + msgId.ToString("X") + ",message:" + e.Message);
				}
			}

		}
	}

	public void Complete()
	{
		Complete(null);
	}

	public int ReqMsgId
	{
		get
		{
			return this._reqMsgId;
		}
	}

	public float timeOut
	{
		get
		{
			return mTimeOut;
		}
		set
		{
			// Zero or negative values are ignored, keeping the previous timeout.
			if (value > 0)
			{
				mTimeOut = value;
			}
		}
	}

	public float Ping { get { return ping; } }
}
