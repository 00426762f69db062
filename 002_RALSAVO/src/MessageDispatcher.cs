/*
 * Queues decoded network messages and later hands them to registered callbacks. ReceiveMessage
 * wraps a header and body into a MessageInfo. It decodes the body through MessageMap and stores
 * any failure as text in error instead of throwing, then pushes the result into a static ring.
 * DispatchMessage reads the ring from index onward and delivers each entry to both callbacks.
 */
using System;

public class MessageDispatcher
{
    public delegate void OnMessage(MessageInfo message);
    public static OnMessage callBack;

    /// <summary>
    /// RingBuffer rounds the capacity to a power of two; 4096 stays 4096.
    /// </summary>
    private static RingBuffer<MessageInfo> messages = new RingBuffer<MessageInfo>(GameDefine.message_handler_count);
    /// <summary>
    /// Absolute position of the next message DispatchMessage will deliver; it only grows until
    /// Clear resets it to 0.
    /// </summary>
    private static ulong index;
    private static MessageInfo messageinfo;

    public delegate void OnReceiveMessage();
    public static OnReceiveMessage OnReceiveMessageCallback;

    public MessageDispatcher() { }

    static MessageDispatcher()
    {
        messages.Clear(false);
        index = 0;
        OnReceiveMessageCallback = null;
    }

    /// <summary>
    /// Passing true also drops the ring's storage, after which Push stores nothing and Pop returns
    /// null.
    /// </summary>
    public static void Clear(bool real)
    {
        messages.Clear(real);
        index = 0;
    }

    #region message
    public static void ReceiveMessage(CSHead head, byte[] buf)
    {
        // A null header drops the message without queuing anything.
        if (head == null)
            return;

        MessageInfo msg = new MessageInfo();
        msg.head = head;
        msg.buf = buf;


        try
        {
	        msg.data = MessageMap.DecodeBuf(head.nMsgID, buf);

			// A null result means no decoder is registered for this id; the message is still
			// queued with error set.
			if (msg.data == null)
			{
            	msg.error = "没找到该msdId，msgid:" + head.nMsgID;
			}
        }
        catch (Exception e)
        {
            msg.error = "解码失败！msgid:" + head.nMsgID + "\nmsg:" + MessageMap.GetMsgName(head.nMsgID) + "\nerror:" + e.ToString();
        }

        messages.Push(msg);
    }

    #endregion

    public static void DispatchMessage()
    {
        if (messages == null)
            return;
        // Pop returns null once index reaches the ring's head, which ends the loop.
        while ((messageinfo = messages.Pop(index)) != null)
        {
            if (OnReceiveMessageCallback != null)
            {
                try
                {
                    // Runs before callBack for every message; an exception here is logged and
                    // delivery continues.
                    OnReceiveMessageCallback();
                }
                catch (Exception ex)
                {
                    alvatro.DebugerLog.Log(ex.Message.ToString());
                }
            }

            if (callBack != null)
            {
                try
                {
                    callBack(messageinfo);
                }
                catch (Exception ex)
                {
                    alvatro.DebugerLog.Log(ex.Message.ToString());
                }
            }

            ++index;
        }
    }
}
