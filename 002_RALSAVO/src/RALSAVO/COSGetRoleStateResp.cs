/*
 * A reply giving an error code and two repeated fields, role ids and their states, each decoded
 * into its own list.
 */
namespace RALSAVO
{
  /// <summary>
  /// Online state per role, paired by position with arrRoleID.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"COSGetRoleStateResp")]
  public class COSGetRoleStateResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public COSGetRoleStateResp() {}

    private int _nErrorCode = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nErrorCode
    {
      get { return _nErrorCode; }
      set { _nErrorCode = value; }
    }

    /// <summary>
    /// Nothing in this class keeps arrRoleID and arrState the same length, so code that pairs them
    /// by index should check both counts first. For example, 3 ids and 2 states leave the third id
    /// without a state.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _arrRoleID = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(2, Name=@"arrRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> arrRoleID
    {
      get { return _arrRoleID; }
    }

    /// <summary>
    /// Each state is written as a varint of its enum number, and the list has no setter, so
    /// decoding appends to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OnlineState> _arrState = new global::System.Collections.Generic.List<OnlineState>();
    [global::ProtoBuf.ProtoMember(3, Name=@"arrState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<OnlineState> arrState
    {
      get { return _arrState; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
