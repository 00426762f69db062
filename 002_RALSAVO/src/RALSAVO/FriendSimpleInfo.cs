/*
 * Defines a protobuf-net message with three optional values under tags 1 to 3: a 64-bit friend ID,
 * an integer friend type and an unsigned time. Nullable backing fields hold presence, so assigning
 * any value, even 0, marks a field as set and lets ShouldSerialize write it. The Specified setters
 * and Reset methods clear a field back to null.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendSimpleInfo")]
  public class FriendSimpleInfo : global::ProtoBuf.IExtensible
  {
    public FriendSimpleInfo() {}
    
    private long? _friendID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long friendID
    {
      get { return _friendID ?? default(long); }
      set { _friendID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool friendIDSpecified
    {
      get { return _friendID != null; }
      set { if (value == (_friendID == null)) _friendID = value ? this.friendID : (long?)null; }
    }
    private bool ShouldSerializefriendID() { return friendIDSpecified; }
    private void ResetfriendID() { friendIDSpecified = false; }
    
    private int? _friendType;
    /// <summary>
    /// TwosComplement writes the plain varint, so a negative value such as -1 takes ten bytes
    /// rather than the one byte the zigzag format would use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int friendType
    {
      get { return _friendType ?? default(int); }
      set { _friendType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool friendTypeSpecified
    {
      get { return _friendType != null; }
      set { if (value == (_friendType == null)) _friendType = value ? this.friendType : (int?)null; }
    }
    private bool ShouldSerializefriendType() { return friendTypeSpecified; }
    private void ResetfriendType() { friendTypeSpecified = false; }
    
    private uint? _time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint time
    {
      get { return _time ?? default(uint); }
      set { _time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timeSpecified
    {
      get { return _time != null; }
      // Turning timeSpecified on while _time is null stores 0, the getter's fallback, so a later
      // save emits an explicit zero time.
      set { if (value == (_time == null)) _time = value ? this.time : (uint?)null; }
    }
    private bool ShouldSerializetime() { return timeSpecified; }
    private void Resettime() { timeSpecified = false; }
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare. GetExtensionObject
    /// creates it on demand only when createIfMissing is true.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
