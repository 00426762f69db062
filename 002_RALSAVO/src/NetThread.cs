/*
 * Runs a TCP client whose network work happens on a background thread. Connect resolves the
 * address and starts a nonblocking connect. The SendRequest overloads frame a header and a body
 * into one packet and queue it in a circular send buffer. The Run loop polls for incoming bytes
 * and hands them to NetBuffer, or drains the ring to the socket, and sleeps 100 ms when it does
 * neither. Start must run before any send because it allocates both buffers. The main thread and
 * the worker share clientSocket and the ring indices, so socket users read the field into a local
 * first.
 */
using System;
using System.Net;
using System.Net.Sockets;

using System.Threading;
using System.IO;
using UnityEngine;

internal class NetDebugger
{
    /// <summary>
    /// The timestamp is written directly in front of the text, with no separator.
    /// </summary>
    public static void Log(string logtext)
    {
        Debug.Log(DateTime.Now.ToString("o") + logtext);   // ISO 8601
    }
}

public class NetThread
{
    Thread thread;
    bool hasdata;
    bool idle;
    bool _loop;

    private Socket clientSocket;
    public byte[] Account = new byte[0];
    byte[] sendbuffer;
    int sendhead, sendtail;
    byte[] receivebuffer;

    bool _pause;
    public bool Pause
    {
        get { return _pause; }
        set { _pause = value; }
    }

    int ZoneID = 1001;
    public static CSHead stHead; 
    int nSeq;
    long mRoleId;

    /// <summary>
    /// With pause set to true, the thread starts but skips all socket work until Pause is cleared.
    /// </summary>
    public void Start(bool pause = false)
    {
        sendhead = 0;
        sendtail = 0;

        sendbuffer = new byte[GameDefine.net_send_buffer_size];
        receivebuffer = new byte[GameDefine.receive_buffer_size];

        _loop = true;
        _pause = pause;

        thread = new Thread(Run);
        thread.Start();
    }

    public void Stop()
    {
        _loop = false;
        sendhead = 0;
        sendtail = 0;

        sendbuffer = null;
        receivebuffer = null;
    }

    /// <summary>
    /// Zeroes both buffers and resets the ring to empty, so any queued bytes that were not sent are
    /// discarded.
    /// </summary>
    public void ClearBuffer()
    {
        sendhead = 0;
        sendtail = 0;

        if (sendbuffer != null)
            Array.Clear(sendbuffer, 0, sendbuffer.Length);
        if (receivebuffer != null)
            Array.Clear(receivebuffer, 0, receivebuffer.Length);
    }

    /// <summary>
    /// Close runs first, so a new connection never reuses the old socket or its queued data.
    /// </summary>
    public void Connect(int zoneId, string strip, int nPort)
    {
        try
        {
            Close();
            if (clientSocket == null)
            {

                IPAddress mIp;
                bool bSuccess = IPAddress.TryParse(strip, out mIp);
                IPHostEntry hostEntry;
                if (!bSuccess)
                {

                    // A host name is resolved and the first address in the list is used; the
                    // socket family is then matched to that address.
                    hostEntry = Dns.GetHostEntry(strip);
                    mIp = hostEntry.AddressList[0];
                }



                IPEndPoint remoteEndPoint = new IPEndPoint(mIp, nPort);
                if (mIp.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                }
                else
                {
                    clientSocket = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
                }

                clientSocket.Blocking = false;
                // ZoneID is stored before connecting, so headers built after this call encode the
                // new zone.
                ZoneID = zoneId;
                clientSocket.BeginConnect(remoteEndPoint, new AsyncCallback(ConnectCallBack), clientSocket);

            }

        }
        catch (SocketException SE)
        {
            NetDebugger.Log(SE.Message + "[ErrorCode : " + SE.ErrorCode + "]");
        }
        catch (Exception err)
        {
            if (Debug.isDebugBuild)
                Debug.Log(err.Message);
        }
    }

    /// <summary>
    /// A refused connect is logged as a failed connect is in Connect; the socket is closed, stays
    /// unconnected, and the game's reconnect check goes on from there.
    /// </summary>
    private void ConnectCallBack(IAsyncResult asyncConnect)
    {
        Socket socket = (Socket)asyncConnect.AsyncState;
        try
        {
            socket.EndConnect(asyncConnect);
        }
        catch (SocketException SE)
        {
            NetDebugger.Log(SE.Message + "[ErrorCode : " + SE.ErrorCode + "]");
            socket.Close();
        }
    }

    void Run()
    {
        hasdata = false;

        // On each pass, receiving goes first, and sending happens only if nothing arrived, so a
        // busy inbound stream delays outbound data.
        while (_loop)
        {
            idle = true;

            if (!this._pause && Connected)
            {

                //receive message from network
                if (idle)
                {
                    hasdata = ReceiveMessage();
                    if (hasdata)
                        idle = false;
                }

                //send message to network
                if (idle)
                {
                    hasdata = SendMessage();
                    if (hasdata)
                        idle = false;
                }
            }

            if (idle)
                Thread.Sleep(100);
        }

        // After Stop or closeThread clears the flag, the worker closes the socket itself.
        if (!_loop)
            Close();
    }


    bool ReceiveMessage()
    {
        // A local copy: the main thread's Connect or Close may clear clientSocket meanwhile.
        Socket socket = clientSocket;
        try
        {
            // Polling for 1 microsecond keeps Receive from waiting when no data is ready.
            if (socket != null && socket.Connected && socket.Poll(1, SelectMode.SelectRead))
            {
                // Reads up to 65536 bytes, so receivebuffer must be at least that long; the raw
                // chunk and its length go to NetBuffer, whatever message boundaries it holds.
                int nLen = socket.Receive(receivebuffer, 65536, 0);

                if (nLen > 0)
                {
                    NetBuffer.ReceiveOneMessage(receivebuffer, nLen);
                    return true;
                }
                else if (nLen == 0)
                {
                    // A zero-length read on a readable socket means the peer closed the
                    // connection.
                    NetDebugger.Log("Connect Break n = " + nLen);
                    Close();
                }
            }
        }
        catch (SocketException SE)
        {
            NetDebugger.Log(SE.Message + "[ErrorCode: " + SE.ErrorCode + "]");
            // Only these listed codes leave the socket open for the next pass; any other error
            // closes it.
            if (SE.ErrorCode == 10035)
            {

            }
            else if (SE.ErrorCode == 997)
            {

            }
            else
            {
                Close();
            }
        }
        catch (ObjectDisposedException)
        {
            // Closed by the main thread between the check and the use.
        }

        return false;
    }

    bool SendMessage()
    {
        Socket socket = clientSocket;
        try
        {
            if (socket != null && socket.Connected && socket.Poll(1, SelectMode.SelectWrite))
            {
                int bufferlen = GameDefine.net_send_buffer_size;
                // An empty ring returns false, so Run may sleep.
                if (sendhead == sendtail)
                    return false;

                int len1, len2;
                int bytessent;
                // Wrapped case: sends from head to the buffer end, then from 0 to tail. Example
                // with size 8, head 6, tail 3: two bytes are sent, head wraps to 0, and the next
                // block sends three bytes so head becomes 3. A partial send leaves head mid-way,
                // and the next pass resumes there.
                if (sendtail < sendhead)
                {
                    len1 = bufferlen - sendhead;
                    bytessent = socket.Send(sendbuffer, sendhead, len1, SocketFlags.None);

                    if (bytessent > 0)
                        sendhead = (sendhead + bytessent) % bufferlen;
                }
                if (sendtail > sendhead)
                {
                    len2 = sendtail - sendhead;

                    if (len2 > 0)
                    {
                        bytessent = socket.Send(sendbuffer, sendhead, len2, SocketFlags.None);
                        if (bytessent > 0)
                            sendhead += bytessent;
                    }
                }


                // Returns true whenever data was pending, even if fewer bytes than queued went
                // out.
                return true;

            }
        }
        catch (SocketException SE)
        {
            NetDebugger.Log(SE.Message + "[ErrorCode : " + SE.ErrorCode + "]");
            // As with receiving, the listed codes except 10053 are only logged; 10053 and unlisted
            // codes close the socket.
            if (SE.ErrorCode == 10035)
            {

            }
            else if (SE.ErrorCode == 10053)
            {
                Close();
            }
            else if (SE.ErrorCode == 997)
            {

            }
            else if (SE.ErrorCode == 10055)
            {

            }
            else
            {
                Close();
            }
        }
        catch (ObjectDisposedException)
        {
        }

        return false;
    }

    /// <summary>
    /// Queues len bytes at tail, keeping one slot free so that a full ring differs from an empty
    /// one.
    /// </summary>
    void pushbuf(byte[] buf, int len)
    {
        int bufferlen = GameDefine.net_send_buffer_size;

        // Counts the free bytes. Example with size 8, head 2, tail 5: (2+8-5)%8 = 5, so at most 4
        // bytes fit. An empty ring gives 8, so at most 7 bytes fit.
        int usebuffer = sendhead != sendtail ? (sendhead + bufferlen - sendtail) % bufferlen : bufferlen;
        if ((sendtail + 1) % bufferlen == sendhead)
            return;

        // A packet that does not fit is dropped whole, with no log and no partial write.
        if ((usebuffer - 1) < len)
            return;

        int tmpsendtail = sendtail;
        for (int i = 0; i < len; i++)
        {
            // Masking with bufferlen - 1 equals the modulo only when net_send_buffer_size is a
            // power of two.
            sendbuffer[tmpsendtail & (bufferlen - 1)] = buf[i];
            tmpsendtail++;
        }
        sendtail = (sendtail + len) % bufferlen;
    }

    public void Close()
    {
        // Both threads close, so each works on its own copy of the field.
        Socket socket = clientSocket;
        if (socket != null)
        {
            // Shutdown and Close run only on a connected socket; an unconnected one is just
            // dropped from the field.
            if (socket.Connected)
            {
                try
                {
                    socket.Shutdown(SocketShutdown.Both); //关闭通讯
                }
                catch (Exception err)
                {
                    NetDebugger.Log(err.Message);
                }

                try
                {
                    socket.Close();
                }
                catch (Exception err)
                {
                    NetDebugger.Log(err.Message);
                }
            }
        }

        clientSocket = null;


        ClearBuffer();
        sendhead = 0;
        sendtail = 0;
    }

    public void SendRequest(string str, out int nSequence)
    {
        nSequence = -1;
    }

    //发送的包
    public void SendRequest(ushort messageid, byte[] msgBody, out int nSequence)
    {
        nSequence = -1;
        if (!Connected) return;
        using (System.IO.MemoryStream sendms = new System.IO.MemoryStream())
        {
            byte[] buffer = new byte[GameDefine.message_buffer_size];
            //包头
            buffer[0] = 0x00;
            // Byte 0 stays zero; the header and body are written from offset 1.
            int num = 1;
            CSHead stHead = GetCSHead();
            stHead.nMsgID = messageid;
            nSequence = GetSeq();            
            stHead.nSequence = nSequence;
            stHead.Encode(ref buffer, ref num);
            //属性
            for (int i = 0; i < msgBody.Length; ++i)
            {
                buffer[num++] = msgBody[i];
            }

            // The package length counts the header and body, not the leading zero byte. Example: a
            // 20-byte header and a 30-byte body end at num 51, so nPackageLen is 50 and 51 bytes
            // are queued.
            stHead.nPackageLen = num - 1;
            num = 1;
            // With num reset to 1, the final length is written back at offset 1, over bytes the
            // header encode placed there.
            CodeEngine.Encode(ref buffer, ref num, stHead.nPackageLen);
            pushbuf(buffer, stHead.nPackageLen + 1);
        }
    }

    public void SendRequest(ProtoBuf.IExtensible data, out int nSequence)
    {
        nSequence = -1;
        if (!Connected) return;
        using (System.IO.MemoryStream sendms = new System.IO.MemoryStream())
        {
            ProtoBuf.Serializer.Serialize(sendms, data);
            sendms.Position = 0;
            byte[] msgBody = sendms.ToArray();
            byte[] buffer = new byte[GameDefine.message_buffer_size];
            //包头
            buffer[0] = 0x00;
            int num = 1;
            CSHead stHead = GetCSHead();
            stHead.nMsgID = (UInt16)(MessageMap.GetMsgIDByReq(data));
            nSequence = GetSeq();            
            stHead.nSequence = nSequence;
            stHead.Encode(ref buffer, ref num);
            //属性
            for (int i = 0; i < sendms.Length; ++i)
            {
                buffer[num++] = msgBody[i];
            }

            stHead.nPackageLen = num - 1;
            num = 1;
            CodeEngine.Encode(ref buffer, ref num, stHead.nPackageLen);
            pushbuf(buffer, stHead.nPackageLen + 1);
        }
    }

    public bool Connected
    {
        get
        {
            Socket socket = clientSocket;
            return (socket != null && socket.Connected);
        }
    }
    /// <summary>
    /// Probes with a zero-byte nonblocking send. Success or code 10035 counts as connected; the
    /// original blocking mode is restored in every case.
    /// </summary>
    bool IsSocketConnected()
    {
        bool blockingState = clientSocket.Blocking;
        try
        {
            byte[] tmp = new byte[1];

            clientSocket.Blocking = false;
            clientSocket.Send(tmp, 0, 0);
            return true;
        }
        catch (SocketException e)
        {
            if (e.NativeErrorCode.Equals(10035))
                return true;
            else
                return false;
        }
        finally
        {
            clientSocket.Blocking = blockingState;
        }
    }

    public void closeThread()
    {
        // The loop sees the cleared flag, leaves and closes the socket itself.
        _loop = false;
    }

    public int GetSeq()
    {
        // Pre-increments, so the first sequence number is 1.
        return ++nSeq;
    }

    public CSHead GetCSHead()
    {
        // The static header is shared by every instance. It is reused only while a nonzero role id
        // matches it, so with role id 0, or after RoleId changes, each send builds a fresh header.
        if (stHead != null && stHead.roleID == mRoleId && mRoleId != 0)
        {
            return stHead;
        }
        else
        { 
            stHead = new CSHead();
            InitCSHead(ref stHead);
            return stHead;
        }
    }

    public long RoleId
    {
        get { return mRoleId; }
        set { mRoleId = value; }
    }

    void InitCSHead(ref CSHead stHead)
    {
        // Four bytes are reserved for the zone plus the account bytes; nAccountLen ends at the
        // count actually written, and Convert.ToInt16 throws if that exceeds 32767.
        stHead.arrOptional = new byte[4 + Account.Length];
        int nAccountLen = 0;

        CodeEngine.Encode(ref stHead.arrOptional, ref nAccountLen, ZoneID);
        CodeEngine.Encode(ref stHead.arrOptional, ref nAccountLen, Account);
        stHead.nOptionalLen = Convert.ToInt16(nAccountLen);

        stHead.roleID = mRoleId;

        stHead.nMsgID = 0;
        stHead.nSequence = 0;
        stHead.nPackageLen = 0;
        stHead.nVersion = 1234;     
    }
}
