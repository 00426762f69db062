/*
 * Wraps one SDK call as a yieldable request: each instance takes the next sequential index and
 * builds JSON request data holding that index and a function name, and SendMessage hands it to
 * SDKManager. A coroutine that yields it waits until Complete stores the code and response.
 */
using System.Collections;
using LitJson;
using UnityEngine;

public class WaitForSDKMessage : IEnumerator
{
    /// <summary>
    /// Shared by all instances; each constructor takes its value and advances it.
    /// </summary>
    private static int totalIndex = 0;
    private int mMessageIndex = 0;
    private bool completed = false;
    internal int mCode;
    internal JsonData mRespData;
    protected JsonData mReqData = new JsonData();
    private string mFunName;
    
    public WaitForSDKMessage()
    {
        mMessageIndex = totalIndex;
        totalIndex++;
    }
    
    public WaitForSDKMessage(string funName) : this()
    {
        mFunName = funName;
        // Sent as a string, so the third request created sends "2".
        mReqData["messageIndex"] = mMessageIndex.ToString();
        mReqData["funcName"] = mFunName;
    }
    
    internal virtual void Complete(int code, JsonData respData)
    {
        mCode = code;
        mRespData = respData;
        completed = true;
    }
    
    public int ErrorCode
    {
        get
        {
            return mCode;
        }
    }
    
    internal int MessageIndex
    {
        get {
            return mMessageIndex;
        }
    }
    
    internal JsonData ReqData
    {
        get {
            return mReqData;
        }
    }
    
    internal string FunName
    {
        get {
            return mFunName;
        }
    }

    public void SendMessage()
    {
        SDKManager.SendMessageToSDK(this);
    }

    public object Current
    {
        get
        {
            return null;
        }
    }

    public bool MoveNext()
    {
        // Stays true until Complete runs, so the coroutine keeps waiting.
        return !completed;
    }

    public void Reset()
    {
    }
}
