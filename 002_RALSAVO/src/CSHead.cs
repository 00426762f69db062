using System;

/// <summary>
/// Packet header, big-endian through CodeEngine: nPackageLen (Int32) | nVersion (Int16) | nMsgID
/// (UInt16) | nSequence (Int32) | roleID (Int64) | nOptionalLen (Int16) | arrOptional, then the
/// protobuf body. nPackageLen counts from its own first byte to the end of the body; replies echo
/// the request's nSequence and server pushes carry -1.
/// </summary>
public class CSHead
{
    public Int32 nPackageLen;
    public Int16 nVersion;
    public UInt16 nMsgID;
    public Int32 nSequence;
    public Int64 roleID;
    public Int16 nOptionalLen;
    // A field, not a property: NetThread encodes into it by ref.
    public byte[] arrOptional = new byte[0];

    public CSHead() { }

    public void Encode(ref byte[] buf, ref int offset)
    {
        CodeEngine.Encode(ref buf, ref offset, nPackageLen);
        CodeEngine.Encode(ref buf, ref offset, nVersion);
        CodeEngine.Encode(ref buf, ref offset, nMsgID);
        CodeEngine.Encode(ref buf, ref offset, nSequence);
        CodeEngine.Encode(ref buf, ref offset, roleID);
        CodeEngine.Encode(ref buf, ref offset, nOptionalLen);
        for (int i = 0; i < nOptionalLen; ++i)
            buf[offset++] = arrOptional[i];
    }

    public void Decode(byte[] buf, ref int offset)
    {
        CodeEngine.Decode(buf, ref offset, ref nPackageLen);
        CodeEngine.Decode(buf, ref offset, ref nVersion);
        CodeEngine.Decode(buf, ref offset, ref nMsgID);
        CodeEngine.Decode(buf, ref offset, ref nSequence);
        CodeEngine.Decode(buf, ref offset, ref roleID);
        CodeEngine.Decode(buf, ref offset, ref nOptionalLen);
        arrOptional = new byte[nOptionalLen < 0 ? 0 : nOptionalLen];
        CodeEngine.Decode(buf, ref offset, ref arrOptional, arrOptional.Length);
    }
}
