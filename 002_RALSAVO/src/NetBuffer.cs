/*
 * Splits a received byte stream into packets and turns packets into queued messages.
 * ReceiveOneMessage appends bytes to a byte ring and, while enough data is pending, cuts out
 * packets whose first four bytes give the packet's total length, big-endian. Each whole packet,
 * prefix included, goes into a packet ring. DecodeMessage, polled by LogicThread, takes the next
 * packet, reads a CSHead from its start and hands the remaining bytes to
 * MessageMap.HandleMessages.
 */
using ProtoBuf;

public class NetBuffer
{
    public NetBuffer() { }

    //网络接收的缓冲区
    private static RingBuffer<byte> receivebuffer = new RingBuffer<byte>(GameDefine.net_receive_buffer_size);
    /// <summary>
    /// Absolute index of the first byte of the next unparsed packet; it only grows, and the ring
    /// masks it.
    /// </summary>
    private static ulong receiveindex;

    //一个完整的数据包缓冲区
    private static RingBuffer<byte[]> packagebuffer = new RingBuffer<byte[]>(GameDefine.message_handler_count);
    /// <summary>
    /// Absolute index of the next packet DecodeMessage will take.
    /// </summary>
    private static ulong packageindex;


    public static void ReceiveOneMessage(byte[] buf, int len)
    {
        if (len < 1)
            return;
        
        //push to networkbuffer
        for (int i = 0; i < len; ++i)
            receivebuffer.Push(buf[i]);

        //decode message
        while (true)
        {
            ulong dataLen = ReceivedDataLength;
            if (dataLen < 4)//数据不足4字节
                return;

            byte[] packageLen = new byte[4];
            ulong tempIndex;
            for (tempIndex = 0; tempIndex < 4; ++tempIndex)
                packageLen[tempIndex] = receivebuffer.Pop(receiveindex + tempIndex);

            int offset = 0;
            int realPacketLengh = 0;
            CodeEngine.Decode(packageLen, ref offset, ref realPacketLengh);
            // A length below 1 ends parsing for this call without moving receiveindex.
            if (realPacketLengh < 1)//数据错误，长度是负数
                return;
            // Waits for more bytes while the packet is incomplete; a prefix of 00 00 00 0A needs
            // 10 pending bytes, the prefix included.
            if (dataLen < (ulong)realPacketLengh)
                return;

            //推进一个完整的数据包
            byte[] pack = new byte[realPacketLengh];
            for (ulong i = 0; i < (ulong)realPacketLengh; ++i)
                pack[i] = receivebuffer.Pop(receiveindex + i);

            packagebuffer.Push(pack);
            receiveindex += (ulong)realPacketLengh;
        }
    }

    private static ulong ReceivedDataLength
    {
        // Pending bytes from receiveindex to head: Head 10 and receiveindex 4 give 6. The mask
        // keeps the result below Size, so it equals the real backlog only while fewer than Size
        // bytes are pending.
        get { return receivebuffer.Head - receiveindex & receivebuffer.Size - 1; }
    }

    public static void Clear(bool real)
    {
        receivebuffer.Clear(real);
        receiveindex = 0;

        packagebuffer.Clear(real);
        packageindex = 0;
    }

    public static bool DecodeMessage()
    {
        byte[] pack = packagebuffer.Pop(packageindex);
        if (pack != null)
        {
            CSHead head = new CSHead();
            int offset = 0;
            int packLen = pack.Length;

            try
            {
                head.Decode(pack, ref offset);//更新offset,解析messageid
            }
            catch (System.Exception)
            {
                ++packageindex;
                // The undecodable packet is dropped and true is still returned, so LogicThread
                // polls again without sleeping.
                return true;
            }
            // A header claiming to run past the packet's end is skipped the same way.
            if (offset < 0 || offset > packLen)
            {
                ++packageindex;
                return true;
            }

            byte[] data = new byte[packLen - offset];//拿出msg的数据
            int datapos = 0;
            for (int i = offset; i < packLen; ++i)
                data[datapos++] = pack[i];

            MessageMap.HandleMessages(head, data);
            ++packageindex;
            return true;
        }

        return false;
    }
}
