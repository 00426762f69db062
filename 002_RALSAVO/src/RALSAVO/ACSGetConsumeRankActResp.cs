/*
 * Protobuf contract for the consumption-rank reply, which protobuf-net decodes from the body after
 * CSHead. Scalars default to 0 and stSelfRankInfo to null. A field the server leaves out therefore
 * reads as 0 or null, with nothing marking it as absent.
 */
namespace RALSAVO
{
  /// <summary>
  /// Consumption-rank activity reply: the page of ranks and this role's own place.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSGetConsumeRankActResp")]
  public class ACSGetConsumeRankActResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public ACSGetConsumeRankActResp() {}

    private int _nErrorCode = default(int);
    /// <summary>
    /// ZigZag keeps a small negative code such as -1 to one byte on the wire. The other ints use
    /// plain varints, where any negative value costs ten bytes, so each format must match the
    /// server's schema field by field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nErrorCode
    {
      get { return _nErrorCode; }
      set { _nErrorCode = value; }
    }

    private int _nSelfRank = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nSelfRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nSelfRank
    {
      get { return _nSelfRank; }
      set { _nSelfRank = value; }
    }

    private int _nTotalCount = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nTotalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nTotalCount
    {
      get { return _nTotalCount; }
      set { _nTotalCount = value; }
    }

    /// <summary>
    /// This stays null when tag 4 is absent from the body, so check it before reading.
    /// </summary>
    private ConsumeRankInfo _stSelfRankInfo = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stSelfRankInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ConsumeRankInfo stSelfRankInfo
    {
      get { return _stSelfRankInfo; }
      set { _stSelfRankInfo = value; }
    }

    /// <summary>
    /// The list has no setter: protobuf-net adds decoded entries to it, and it starts empty rather
    /// than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ConsumeRankInfo> _arrRankInfo = new global::System.Collections.Generic.List<ConsumeRankInfo>();
    [global::ProtoBuf.ProtoMember(5, Name=@"arrRankInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ConsumeRankInfo> arrRankInfo
    {
      get { return _arrRankInfo; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible member: protobuf-net keeps tags outside this contract here. The store
    /// is created only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
