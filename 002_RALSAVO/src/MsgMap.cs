/*
 * Provides the wire encoding for packets and message bodies. CodeEngine writes and reads
 * fixed-width integers most significant byte first on any host. It writes strings as an Int16
 * length, the bytes of System.Text.Encoding.Default and a zero terminator, and its reads check
 * bounds and throw ArgumentOutOfRangeException on overrun. MessageInfo carries one received
 * message and its decode outcome, IMessage is a decoder base that returns null, and Message<T>
 * converts bodies to and from a protobuf-net type T.
 */
using System;
using System.IO;
using ProtoBuf;

public class CodeEngine
{
    public CodeEngine() { }

    /// <summary>
    /// Copies inbuf into buf at offset and advances offset by its length; buf must already have
    /// room for inbuf.Length bytes from offset.
    /// </summary>
    public static void Encode(ref byte[] buf, ref int offset, byte[] inbuf)
    {
        for (int i = 0; i < inbuf.Length; ++i)
            buf[offset++] = inbuf[i];
    }

    /// <summary>
    /// Writes inbuf reversed, which on a little-endian host turns BitConverter output big-endian:
    /// Int32 0x01020304 arrives as 04 03 02 01 and is written 01 02 03 04.
    /// </summary>
    public static void Encode_Re(ref byte[] buf, ref int offset, byte[] inbuf)
    {
        for (int i = 0; i < inbuf.Length; ++i)
            buf[offset++] = inbuf[inbuf.Length - i - 1];
    }

    public static void Encode(ref byte[] buf, ref int offset, Int16 data)
    {
        byte[] data_buf = BitConverter.GetBytes(data);
        if (BitConverter.IsLittleEndian) {
            Encode_Re(ref buf, ref offset, data_buf);
        } else {
            Encode(ref buf, ref offset, data_buf);
        }
    }
    public static void Encode(ref byte[] buf, ref int offset, UInt16 data)
    {
        byte[] data_buf = BitConverter.GetBytes(data);
        if (BitConverter.IsLittleEndian) {
            Encode_Re(ref buf, ref offset, data_buf);
        } else {
            Encode(ref buf, ref offset, data_buf);
        }
    }
    public static void Encode(ref byte[] buf, ref int offset, Int32 data)
    {
        byte[] data_buf = BitConverter.GetBytes(data);
        if (BitConverter.IsLittleEndian) {
            Encode_Re(ref buf, ref offset, data_buf);
        } else {
            Encode(ref buf, ref offset, data_buf);
        }
    }
    public static void Encode(ref byte[] buf, ref int offset, Int64 data)
    {
        byte[] data_buf = BitConverter.GetBytes(data);
        if (BitConverter.IsLittleEndian) {
            Encode_Re(ref buf, ref offset, data_buf);
        } else {
            Encode(ref buf, ref offset, data_buf);
        }
    }
    public static void Encode(ref byte[] buf, ref int offset, UInt32 data)
    {
        byte[] data_buf = BitConverter.GetBytes(data);
        if (BitConverter.IsLittleEndian) {
            Encode_Re(ref buf, ref offset, data_buf);
        } else {
            Encode(ref buf, ref offset, data_buf);
        }
    }

    public static void Encode(ref byte[] buf, ref int offset, string data)
    {
        // A null string writes only the length 0, while "" writes length 1 and a lone terminator;
        // "ab" writes 00 03 61 62 00.
        Int16 data_len = 0;
        if (data == null)
        {
            //只是填充字符串长度为0
            Encode(ref buf, ref offset, data_len);
        }
        else
        {
            // Length counts encoded bytes plus the terminator; above 32766 bytes Convert.ToInt16
            // throws OverflowException.
            byte[] data_buf = System.Text.Encoding.Default.GetBytes(data);
            data_len = Convert.ToInt16(data_buf.Length + 1);
            Encode(ref buf, ref offset, data_len);
            int i;
            for (i = 0; i < data_buf.Length; ++i)
                buf[offset++] = data_buf[i];
            buf[offset++] = 0;
        }
    }

    /// <summary>
    /// Each integer Decode reads its width of big-endian bytes at offset, reorders them for the
    /// host, converts them, and advances offset by the width.
    /// </summary>
    public static void Decode(byte[] buf, ref int offset, ref Int16 data)
    {
        byte[] data_buf = new byte[2];
        if (BitConverter.IsLittleEndian) {
            Decode_Re(buf, ref offset, ref data_buf, 2);
        } else {
            Decode(buf, ref offset, ref data_buf, 2);
        }
        data = BitConverter.ToInt16(data_buf, 0);
    }

    public static void Decode(byte[] buf, ref int offset, ref UInt16 data)
    {
        byte[] data_buf = new byte[2];
        if (BitConverter.IsLittleEndian) {
            Decode_Re(buf, ref offset, ref data_buf, 2);
        } else {
            Decode(buf, ref offset, ref data_buf, 2);
        }
        data = BitConverter.ToUInt16(data_buf, 0);
    }

    public static void Decode(byte[] buf, ref int offset, ref Int32 data)
    {
        byte[] data_buf = new byte[4];
        if (BitConverter.IsLittleEndian) {
            Decode_Re(buf, ref offset, ref data_buf, 4);
        } else {
            Decode(buf, ref offset, ref data_buf, 4);
        }
        data = BitConverter.ToInt32(data_buf, 0);
    }

    public static void Decode(byte[] buf, ref int offset, ref Int64 data)
    {
        byte[] data_buf = new byte[8];
        if (BitConverter.IsLittleEndian) {
            Decode_Re(buf, ref offset, ref data_buf, 8);
        } else {
            Decode(buf, ref offset, ref data_buf, 8);
        }
        data = BitConverter.ToInt64(data_buf, 0);
    }

    public static void Decode(byte[] buf, ref int offset, ref UInt32 data)
    {
        byte[] data_buf = new byte[4];
        if (BitConverter.IsLittleEndian) {
            Decode_Re(buf, ref offset, ref data_buf, 4);
        } else {
            Decode(buf, ref offset, ref data_buf, 4);
        }
        data = BitConverter.ToUInt32(data_buf, 0);
    }

    /// <summary>
    /// Reads an Int16 length, then that many bytes, leaving a trailing terminator out of the
    /// string; a length that is
    /// negative or runs past the buffer throws before anything is copied.
    /// </summary>
    public static void Decode(byte[] buf, ref int offset, ref string data)
    {
        Int16 data_len = 0;
        Decode(buf, ref offset, ref data_len);
        if (data_len < 0 || offset < 0 || offset > buf.Length - data_len)
            throw new ArgumentOutOfRangeException("buf", "string length exceeds buffer");
        byte[] data_buf = new byte[data_len + 1];
        int i;
        for (i = 0; i < data_len; ++i)
            data_buf[i] = buf[offset++];

        // Drops a trailing zero only when present, so length 3 with bytes 61 62 00 yields "ab";
        // length 0, as written for null, yields "" rather than null.
        int str_len = (data_len > 0 && data_buf[data_len - 1] == 0) ? data_len - 1 : data_len;
        data = System.Text.Encoding.Default.GetString(data_buf, 0, str_len);
    }

    /// <summary>
    /// Copies in order into outByte from index 0; outByte may be longer than byteLen, and the extra
    /// slots are left as they were.
    /// </summary>
    public static void Decode(byte[] buf, ref int offset, ref byte[] outByte, int byteLen)
    {
        CheckRange(buf, offset, outByte, byteLen);
        for (int i = 0; i < byteLen; ++i)
            outByte[i] = buf[offset++];
    }

    /// <summary>
    /// Fills outByte from its last index downward; the integer decoders pass byteLen equal to
    /// outByte.Length, so every byte is set.
    /// </summary>
    public static void Decode_Re(byte[] buf, ref int offset, ref byte[] outByte, int byteLen)
    {
        CheckRange(buf, offset, outByte, byteLen);
        for (int i = 0; i < byteLen; ++i)
            outByte[outByte.Length - i - 1] = buf[offset++];
    }

    /// <summary>
    /// The end check is written as offset &gt; buf.Length - byteLen so that offset + byteLen cannot
    /// overflow int.
    /// </summary>
    private static void CheckRange(byte[] buf, int offset, byte[] outByte, int byteLen)
    {
        if (byteLen < 0 || byteLen > outByte.Length || offset < 0 || offset > buf.Length - byteLen)
            throw new ArgumentOutOfRangeException("buf", "read exceeds buffer");
    }

    /// <summary>
    /// Instance members, unlike the static codec above, so a CodeEngine object is needed to call
    /// them.
    /// </summary>
    public byte[] Encode<T>(T data) where T : IExtensible, new()
    {
        byte[] buf;
        using (MemoryStream m = new MemoryStream())
        {
            Serializer.Serialize<T>(m, data);
            m.Position = 0;
            buf = m.ToArray();
        }
        return buf;
    }

    public T Decode<T>(byte[] buf) where T : IExtensible, new()
    {
        T msg;
        using (MemoryStream m = new MemoryStream(buf))
        {
            msg = Serializer.Deserialize<T>(m);
        }

        return msg;
    }
}

/// <summary>
/// When data is null, error holds the reason: either no decoder for the id, or the decoder's
/// exception text.
/// </summary>
public class MessageInfo
{
    public CSHead head;
    public byte[] buf;

    public IExtensible data;
    public string error;
}

/// <summary>
/// Every method does nothing or returns null, and during decoding MessageDispatcher reports that
/// null as an unregistered id.
/// </summary>
public class IMessage
{
    public IMessage() { }

	public virtual byte[] OnEncode(IExtensible message)
    {
        return null;
	}

	public virtual IExtensible OnDecode(byte[] package)
    {
		return null;
	}

    public virtual void OnMessage(CSHead head, byte[] buff)
    {
        return;
    }

}

/// <summary>
/// OnEncode casts its argument to T, so passing any other IExtensible type throws
/// InvalidCastException.
/// </summary>
public class Message<T> : IMessage where T : IExtensible, new()
{
    public Message() : base() { }

	public override byte[] OnEncode(IExtensible message)
    {
        byte[] buf;
        using (MemoryStream m = new MemoryStream())
        {
            Serializer.Serialize<T>(m, (T)message);
            m.Position = 0;
            buf = m.ToArray();
        }

        return buf;
	}

	/// <summary>
	/// Reads the whole package; exceptions from malformed bytes propagate to
	/// MessageDispatcher.ReceiveMessage, which stores them in error.
	/// </summary>
	public override IExtensible OnDecode(byte[] package)
    {
        IExtensible message;
        using (MemoryStream m = new MemoryStream(package))
        {
            message = Serializer.Deserialize<T>(m);
        }

        return message;
	}

}
