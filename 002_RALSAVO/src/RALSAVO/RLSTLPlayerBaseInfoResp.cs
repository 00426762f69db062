/*
 * Returns a role's lot state in one protobuf-net message with nine fields: an error code, two
 * label id lists, a TLLotTime list, four uint counters and a TLInfo list. Repeated entries are
 * appended to lists that exist from construction. Each scalar field is skipped on write when it
 * equals its DefaultValue, so it reads back as 0 when it is absent.
 */
namespace RALSAVO
{
  /// <summary>
  /// A role's labels, lot counters, costs and lots.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSTLPlayerBaseInfoResp")]
  public class RLSTLPlayerBaseInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public RLSTLPlayerBaseInfoResp() {}

    private int _nErrorCode = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nErrorCode
    {
      get { return _nErrorCode; }
      set { _nErrorCode = value; }
    }

    /// <summary>
    /// Label ids are written as separate varints, one per id in list order, because IsPacked is not
    /// set; duplicates are kept exactly as written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _myLabels = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(2, Name=@"myLabels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> myLabels
    {
      get { return _myLabels; }
    }

    private readonly global::System.Collections.Generic.List<uint> _loverLabels = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(3, Name=@"loverLabels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> loverLabels
    {
      get { return _loverLabels; }
    }

    /// <summary>
    /// Readonly list with no setter: fill it with Add, since the serializer appends into this same
    /// instance and never replaces it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TLLotTime> _lotTimes = new global::System.Collections.Generic.List<TLLotTime>();
    [global::ProtoBuf.ProtoMember(4, Name=@"lotTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TLLotTime> lotTimes
    {
      get { return _lotTimes; }
    }

    /// <summary>
    /// The four counters from here on are uints, so none can carry a negative value; after reading,
    /// 0 means either a real zero or an unsent field, since the two look the same.
    /// </summary>
    private uint _refreshNum = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"refreshNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint refreshNum
    {
      get { return _refreshNum; }
      set { _refreshNum = value; }
    }

    private uint _readNum = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"readNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint readNum
    {
      get { return _readNum; }
      set { _readNum = value; }
    }

    private uint _featherConsume = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"featherConsume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint featherConsume
    {
      get { return _featherConsume; }
      set { _featherConsume = value; }
    }

    private uint _ivoryConsume = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ivoryConsume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ivoryConsume
    {
      get { return _ivoryConsume; }
      set { _ivoryConsume = value; }
    }

    /// <summary>
    /// Field 9 has the same TLInfo element type as the lot replies; an empty list is written as no
    /// bytes and reads back empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TLInfo> _infos = new global::System.Collections.Generic.List<TLInfo>();
    [global::ProtoBuf.ProtoMember(9, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TLInfo> infos
    {
      get { return _infos; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
