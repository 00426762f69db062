/*
 * Defines protobuf-net message contracts for item requests and replies keyed by role IDs:
 * advancing an item, buying, giving and asking for goods. Each scalar field is held in a nullable
 * backing field, so "never set" differs from "set to zero". A paired Specified property and
 * private ShouldSerialize/Reset methods, which protobuf-net finds by name, make the serializer
 * write a field only when it is present. Getters hide absence by returning zero, an enum's None
 * member or an empty string. Repeated fields are read-only lists that always exist, and every
 * class keeps an extension object so unknown tags survive a read-then-write round trip.
 */
namespace RALSAVO
{
  #region Messages

  /// <summary>
  /// Request carrying a role ID and an item instance ID at tags 1 and 2. Both are optional on the
  /// wire, so a receiver must check the Specified flags to tell a missing ID from ID 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBAdvanceItemReq")]
  public class PDBAdvanceItemReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    /// <summary>
    /// Null means the field was never set, or was read from a message lacking tag 1. The public
    /// getter maps null to 0.
    /// </summary>
    private long? _nRoleID;
    private long? _nItemInsID;
    /// <summary>
    /// Holds fields with unknown tags seen during deserialization. It stays null until the library
    /// asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public PDBAdvanceItemReq() {}

    /// <summary>
    /// TwosComplement writes a plain varint, so a negative long costs ten bytes on the wire while
    /// small positive IDs stay short.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID.GetValueOrDefault(default(long)); }
      set { _nRoleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
      // Acts only when the requested presence differs from the current one. If the field is null
      // and true is assigned, value == (null == null) holds, so the getter's default 0 is stored
      // and 0 will now be written. If the field is 5 and true is assigned, true == false fails and
      // 5 stays. Assigning false to 5 clears it to null.
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention before writing tag 1. Returning false leaves
    /// the field out of the output entirely.
    /// </summary>
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    /// <summary>
    /// The number in ProtoMember is the wire tag, and both peers decode by it. Renumbering a member
    /// changes which field a peer reads the value into.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nItemInsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nItemInsID
    {
      get { return _nItemInsID.GetValueOrDefault(default(long)); }
      set { _nItemInsID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemInsIDSpecified
    {
      get { return _nItemInsID != null; }
      set { if (value == (_nItemInsID == null)) _nItemInsID = value ? this.nItemInsID : (long?)null; }
    }
    private bool ShouldSerializenItemInsID() { return nItemInsIDSpecified; }
    /// <summary>
    /// ResetX is the protobuf-net naming hook for clearing a member. Here it drops presence, so the
    /// getter falls back to 0.
    /// </summary>
    private void ResetnItemInsID() { nItemInsIDSpecified = false; }

    /// <summary>
    /// Explicit interface implementation keeps the extension plumbing off the public surface. The
    /// library helper allocates the store into extensionObject on demand.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to the advance request. The error code takes tag 1, so the role ID moves to tag 2, and
  /// the resulting item travels as a nested message at tag 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBAdvanceItemResp")]
  public class PDBAdvanceItemResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    private int? _nErrorCode;
    private long? _nRoleID;
    /// <summary>
    /// A reference field needs no Specified pair, because null already means absent and is not
    /// written.
    /// </summary>
    private ItemUnit _stItemUnit = null;
    private global::ProtoBuf.IExtension extensionObject;

    public PDBAdvanceItemResp() {}

    /// <summary>
    /// ZigZag maps small negative codes to small varints: -1 becomes 1 and takes one byte instead
    /// of ten. Sender and receiver must both use ZigZag for tag 1, or negative codes decode as
    /// different numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      // An absent error code reads as 0. Callers that must tell "no code sent" from code 0 need
      // nErrorCodeSpecified.
      get { return _nErrorCode.GetValueOrDefault(default(int)); }
      set { _nErrorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode != null; }
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID.GetValueOrDefault(default(long)); }
      set { _nRoleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    /// <summary>
    /// The null default agrees with the initial value of _stItemUnit. A null item produces no tag 3
    /// in the output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stItemUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ItemUnit stItemUnit
    {
      get { return _stItemUnit; }
      set { _stItemUnit = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Purchase request: role ID, a BuyType at tag 2, and a repeated list of ItemExtra goods at tag
  /// 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBBuyReq")]
  public class PDBBuyReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    private long? _nRoleID;
    private BuyType? _buyType;
    /// <summary>
    /// Readonly and created up front, so arrGoodsInfo is never null. Callers fill it with Add
    /// rather than replacing it, and deserialization appends into this same instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemExtra> _arrGoodsInfo = new global::System.Collections.Generic.List<ItemExtra>();
    private global::ProtoBuf.IExtension extensionObject;

    public PDBBuyReq() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID.GetValueOrDefault(default(long)); }
      set { _nRoleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BuyType buyType
    {
      // An absent buyType reads as enmBuyType_None, which here looks the same as an explicit None.
      // Only buyTypeSpecified tells them apart.
      get { return _buyType ?? BuyType.enmBuyType_None; }
      set { _buyType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool buyTypeSpecified
    {
      get { return _buyType != null; }
      // Same presence toggle as the scalar fields: turning it on while absent stores
      // enmBuyType_None.
      set { if (value == (_buyType == null)) _buyType = value ? this.buyType : (BuyType?)null; }
    }
    private bool ShouldSerializebuyType() { return buyTypeSpecified; }
    private void ResetbuyType() { buyTypeSpecified = false; }

    /// <summary>
    /// There is no IsRequired flag because a repeated field has no presence of its own. An empty
    /// list writes nothing, and reading a message without tag 3 leaves the list empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"arrGoodsInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemExtra> arrGoodsInfo
    {
      get { return _arrGoodsInfo; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Purchase reply: error code, role ID and a repeated list of ItemUnit at tag 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBBuyResp")]
  public class PDBBuyResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    private int? _nErrorCode;
    private long? _nRoleID;
    /// <summary>
    /// The same never-null, get-only rule as the request lists applies here. One reply may carry
    /// zero or many items.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemUnit> _arrItemUnit = new global::System.Collections.Generic.List<ItemUnit>();
    private global::ProtoBuf.IExtension extensionObject;

    public PDBBuyResp() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      get { return _nErrorCode.GetValueOrDefault(default(int)); }
      set { _nErrorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode != null; }
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID.GetValueOrDefault(default(long)); }
      set { _nRoleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, Name=@"arrItemUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemUnit> arrItemUnit
    {
      get { return _arrItemUnit; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Gift request with six tags: receiver ID, GiveType, giver ID, goods list, message text and the
  /// szAskTransID string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGiveReq")]
  public class PDBGiveReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    private long? _nGiveeID;
    private GiveType? _giveType;
    private long? _nGiverID;
    private readonly global::System.Collections.Generic.List<ItemExtra> _arrGoodsInfo = new global::System.Collections.Generic.List<ItemExtra>();
    /// <summary>
    /// String fields use null for absence, so presence and value live in one reference.
    /// </summary>
    private string _szMsg;
    private string _szAskTransID;
    private global::ProtoBuf.IExtension extensionObject;

    public PDBGiveReq() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nGiveeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nGiveeID
    {
      get { return _nGiveeID.GetValueOrDefault(default(long)); }
      set { _nGiveeID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGiveeIDSpecified
    {
      get { return _nGiveeID != null; }
      set { if (value == (_nGiveeID == null)) _nGiveeID = value ? this.nGiveeID : (long?)null; }
    }
    private bool ShouldSerializenGiveeID() { return nGiveeIDSpecified; }
    private void ResetnGiveeID() { nGiveeIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"giveType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GiveType giveType
    {
      get { return _giveType ?? GiveType.enmGiveType_None; }
      set { _giveType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool giveTypeSpecified
    {
      get { return _giveType != null; }
      set { if (value == (_giveType == null)) _giveType = value ? this.giveType : (GiveType?)null; }
    }
    private bool ShouldSerializegiveType() { return giveTypeSpecified; }
    private void ResetgiveType() { giveTypeSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nGiverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nGiverID
    {
      get { return _nGiverID.GetValueOrDefault(default(long)); }
      set { _nGiverID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGiverIDSpecified
    {
      get { return _nGiverID != null; }
      set { if (value == (_nGiverID == null)) _nGiverID = value ? this.nGiverID : (long?)null; }
    }
    private bool ShouldSerializenGiverID() { return nGiverIDSpecified; }
    private void ResetnGiverID() { nGiverIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, Name=@"arrGoodsInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemExtra> arrGoodsInfo
    {
      get { return _arrGoodsInfo; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"szMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szMsg
    {
      // An absent message reads as an empty string. Assigning null through this setter clears
      // presence, while assigning "" marks the field present and writes tag 5 with zero length.
      get { return _szMsg ?? string.Empty; }
      set { _szMsg = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szMsgSpecified
    {
      get { return _szMsg != null; }
      // Turning presence on while absent stores string.Empty, since the getter supplies that
      // default.
      set { if (value == (_szMsg == null)) _szMsg = value ? this.szMsg : (string)null; }
    }
    private bool ShouldSerializeszMsg() { return szMsgSpecified; }
    private void ResetszMsg() { szMsgSpecified = false; }

    /// <summary>
    /// Optional like szMsg, at tag 6. It reads as empty when not sent, so test
    /// szAskTransIDSpecified to know whether one arrived.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"szAskTransID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szAskTransID
    {
      get { return _szAskTransID ?? string.Empty; }
      set { _szAskTransID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szAskTransIDSpecified
    {
      get { return _szAskTransID != null; }
      set { if (value == (_szAskTransID == null)) _szAskTransID = value ? this.szAskTransID : (string)null; }
    }
    private bool ShouldSerializeszAskTransID() { return szAskTransIDSpecified; }
    private void ResetszAskTransID() { szAskTransIDSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Gift reply: error code at tag 1, then the receiver ID, GiveType and giver ID at tags 2 to 4,
  /// with no goods list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGiveResp")]
  public class PDBGiveResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    private int? _nErrorCode;
    private long? _nGiveeID;
    private GiveType? _giveType;
    private long? _nGiverID;
    private global::ProtoBuf.IExtension extensionObject;

    public PDBGiveResp() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      get { return _nErrorCode.GetValueOrDefault(default(int)); }
      set { _nErrorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode != null; }
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nGiveeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nGiveeID
    {
      get { return _nGiveeID.GetValueOrDefault(default(long)); }
      set { _nGiveeID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGiveeIDSpecified
    {
      get { return _nGiveeID != null; }
      set { if (value == (_nGiveeID == null)) _nGiveeID = value ? this.nGiveeID : (long?)null; }
    }
    private bool ShouldSerializenGiveeID() { return nGiveeIDSpecified; }
    private void ResetnGiveeID() { nGiveeIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"giveType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GiveType giveType
    {
      // An absent giveType reads as enmGiveType_None, so check giveTypeSpecified before relying on
      // it.
      get { return _giveType ?? GiveType.enmGiveType_None; }
      set { _giveType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool giveTypeSpecified
    {
      get { return _giveType != null; }
      set { if (value == (_giveType == null)) _giveType = value ? this.giveType : (GiveType?)null; }
    }
    private bool ShouldSerializegiveType() { return giveTypeSpecified; }
    private void ResetgiveType() { giveTypeSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nGiverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nGiverID
    {
      get { return _nGiverID.GetValueOrDefault(default(long)); }
      set { _nGiverID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGiverIDSpecified
    {
      get { return _nGiverID != null; }
      set { if (value == (_nGiverID == null)) _nGiverID = value ? this.nGiverID : (long?)null; }
    }
    private bool ShouldSerializenGiverID() { return nGiverIDSpecified; }
    private void ResetnGiverID() { nGiverIDSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Ask-for request: asker ID, askee ID, a goods list at tag 3 and an optional message at tag 4.
  /// It has no type enum field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBAskForReq")]
  public class PDBAskForReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    private long? _nAskerID;
    private long? _nAskeeID;
    /// <summary>
    /// Never null. Reading appends each decoded ItemExtra entry to this list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemExtra> _arrGoodsInfo = new global::System.Collections.Generic.List<ItemExtra>();
    private string _szMsg;
    private global::ProtoBuf.IExtension extensionObject;

    public PDBAskForReq() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nAskerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nAskerID
    {
      get { return _nAskerID.GetValueOrDefault(default(long)); }
      set { _nAskerID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAskerIDSpecified
    {
      get { return _nAskerID != null; }
      set { if (value == (_nAskerID == null)) _nAskerID = value ? this.nAskerID : (long?)null; }
    }
    private bool ShouldSerializenAskerID() { return nAskerIDSpecified; }
    private void ResetnAskerID() { nAskerIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nAskeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nAskeeID
    {
      get { return _nAskeeID.GetValueOrDefault(default(long)); }
      set { _nAskeeID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAskeeIDSpecified
    {
      get { return _nAskeeID != null; }
      set { if (value == (_nAskeeID == null)) _nAskeeID = value ? this.nAskeeID : (long?)null; }
    }
    private bool ShouldSerializenAskeeID() { return nAskeeIDSpecified; }
    private void ResetnAskeeID() { nAskeeIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, Name=@"arrGoodsInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemExtra> arrGoodsInfo
    {
      get { return _arrGoodsInfo; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"szMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szMsg
    {
      get { return _szMsg ?? string.Empty; }
      set { _szMsg = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szMsgSpecified
    {
      get { return _szMsg != null; }
      // Same presence toggle as in PDBGiveReq.szMsg: true while absent stores the empty string,
      // false clears it to null.
      set { if (value == (_szMsg == null)) _szMsg = value ? this.szMsg : (string)null; }
    }
    private bool ShouldSerializeszMsg() { return szMsgSpecified; }
    private void ResetszMsg() { szMsgSpecified = false; }

    /// <summary>
    /// Unknown tags read into this message are kept here and written back out when it is serialized
    /// again.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
}
