/*
 * Aggregates a whole recording as a protobuf-net message: one optional time value plus three
 * repeated fields. Two of the repeated fields nest the participant and barrage messages, and one
 * carries plain integers. Only nTime has presence tracking; the lists are exposed as read-only
 * references that callers fill in place.
 */
namespace RALSAVO
{
  [global::ProtoBuf.ProtoContract(Name=@"WeddingVideo")]
  [global::System.Serializable]
  public class WeddingVideo : global::ProtoBuf.IExtensible
  {
    public WeddingVideo() {}
    
    /// <summary>
    /// Defaults to 0 when unset; nTimeSpecified distinguishes that from a recorded 0.
    /// </summary>
    private int? _nTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTime
    {
      get { return _nTime ?? default(int); }
      set { _nTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTimeSpecified
    {
      get { return _nTime != null; }
      set { if(value == (_nTime==null)) _nTime = value ? this.nTime : (int?)null; }
    }
    private bool ShouldSerializenTime() { return nTimeSpecified; }
    private void ResetnTime() { nTimeSpecified = false; }

    private readonly global::System.Collections.Generic.List<PlayerVideo> _arrPlayer = new global::System.Collections.Generic.List<PlayerVideo>();
    /// <summary>
    /// Each PlayerVideo is written as a length-delimited nested message under field 2, in list
    /// order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"arrPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerVideo> arrPlayer
    {
      get { return _arrPlayer; }
    }

    private readonly global::System.Collections.Generic.List<int> _arrWeddingItem = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"arrWeddingItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> arrWeddingItem
    {
      get { return _arrWeddingItem; }
    }

    private readonly global::System.Collections.Generic.List<BarrageInfo> _arrBarrage = new global::System.Collections.Generic.List<BarrageInfo>();
    /// <summary>
    /// Entries keep their own presence flags, so a barrage whose nID was never set reads back as -1
    /// rather than 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"arrBarrage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BarrageInfo> arrBarrage
    {
      get { return _arrBarrage; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
