/*
 * Defines three protobuf-net messages about using items. PDBUseItemReq names a role, source
 * channel, targets and the items to operate on, plus a buy flag. PDBUseItemResp repeats the role,
 * channel, target and item list after an error code, and adds the items that were added and a
 * transaction string. PDBUseItemNoti carries the role, channel, target and item list with a
 * message text. Every scalar sits in a nullable backing field, so presence is tracked apart from
 * value, and only present scalars are serialized. The list fields are readonly and filled in
 * place.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBUseItemReq")]
  public class PDBUseItemReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    /// <summary>
    /// Null means absent. The getter then yields 0, so nRoleIDSpecified is the only way to tell an
    /// unsent role from role 0.
    /// </summary>
    private global::System.Nullable<long> _nRoleID;
    /// <summary>
    /// An absent channel reads as enmSourceChannel_None. Use sourceSpecified to tell a channel sent
    /// as None from no channel at all.
    /// </summary>
    private global::System.Nullable<SourceChannel> _source;
    private global::System.Nullable<long> _nTargetID;
    /// <summary>
    /// Tags 1 to 4 here match PDBUseItemNoti's first four fields in type and number. PDBUseItemResp
    /// shifts the same fields to 2 to 5 because its error code takes tag 1, so bytes from one
    /// message do not decode as the other.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OperateItemInfo> _arrOperateItemInfo = new global::System.Collections.Generic.List<OperateItemInfo>();
    /// <summary>
    /// An absent flag reads as false, exactly like an explicit false. bBuySpecified tells the two
    /// apart.
    /// </summary>
    private global::System.Nullable<bool> _bBuy;
    /// <summary>
    /// Tracked separately from nTargetID. Either one can be present without the other, and each
    /// reads 0 when absent.
    /// </summary>
    private global::System.Nullable<long> _nTargetID2;
    private global::ProtoBuf.IExtension extensionObject;

[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
      // For example, setting true while _nRoleID is null stores 0 and makes the field present, so
      // 0 is written on the wire. Setting false afterward nulls it again, so nothing is written.
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SourceChannel source
    {
      get { return _source ?? SourceChannel.enmSourceChannel_None; }
      set { _source = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sourceSpecified
    {
      get { return _source != null; }
      set { if (value == (_source == null)) _source = value ? this.source : (SourceChannel?)null; }
    }
    /// <summary>
    /// protobuf-net calls this before writing the field, so an absent channel is skipped instead of
    /// being sent as None.
    /// </summary>
    private bool ShouldSerializesource() { return sourceSpecified; }
    private void Resetsource() { sourceSpecified = false; }

[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nTargetID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nTargetID
    {
      get { return _nTargetID ?? default(long); }
      set { _nTargetID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTargetIDSpecified
    {
      get { return _nTargetID != null; }
      set { if (value == (_nTargetID == null)) _nTargetID = value ? this.nTargetID : (long?)null; }
    }
    private bool ShouldSerializenTargetID() { return nTargetIDSpecified; }
    private void ResetnTargetID() { nTargetIDSpecified = false; }

/// <summary>
/// There is no setter, so callers add entries to the existing list. Repeated deserialization into
/// the same object appends rather than replaces.
/// </summary>
[global::ProtoBuf.ProtoMember(4, Name=@"arrOperateItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<OperateItemInfo> arrOperateItemInfo
    {
      get { return _arrOperateItemInfo; }
    }
  
/// <summary>
/// DataFormat.Default writes a bool as a varint of 0 or 1.
/// </summary>
[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bBuy
    {
      get { return _bBuy ?? default(bool); }
      set { _bBuy = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bBuySpecified
    {
      get { return _bBuy != null; }
      // Uses the same toggle rule as the other flags. It only stores false (the getter's default)
      // or null, and never flips the stored value.
      set { if (value == (_bBuy == null)) _bBuy = value ? this.bBuy : (bool?)null; }
    }
    private bool ShouldSerializebBuy() { return bBuySpecified; }
    private void ResetbBuy() { bBuySpecified = false; }

[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nTargetID2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nTargetID2
    {
      get { return _nTargetID2 ?? default(long); }
      set { _nTargetID2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTargetID2Specified
    {
      get { return _nTargetID2 != null; }
      set { if (value == (_nTargetID2 == null)) _nTargetID2 = value ? this.nTargetID2 : (long?)null; }
    }
    private bool ShouldSerializenTargetID2() { return nTargetID2Specified; }
    private void ResetnTargetID2() { nTargetID2Specified = false; }

    /// <summary>
    /// Keeps fields that this class has no member for, so they are written back out when the
    /// request is reserialized.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBUseItemResp")]
  public class PDBUseItemResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    /// <summary>
    /// Null means no code was received. The getter then returns 0, so an absent code and an
    /// explicit 0 look the same without nErrorCodeSpecified.
    /// </summary>
    private global::System.Nullable<int> _nErrorCode;
    private global::System.Nullable<long> _nRoleID;
    private global::System.Nullable<SourceChannel> _source;
    private global::System.Nullable<long> _nTargetID;
    private readonly global::System.Collections.Generic.List<OperateItemInfo> _arrOperateItemInfo = new global::System.Collections.Generic.List<OperateItemInfo>();
    /// <summary>
    /// This list is filled independently of arrOperateItemInfo. Nothing here links the counts or
    /// order of the two lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemBase> _arrAddedItemBase = new global::System.Collections.Generic.List<ItemBase>();
    /// <summary>
    /// The reference itself marks presence. Unlike the value-type fields, assigning null through
    /// the szTransID setter clears presence.
    /// </summary>
    private string _szTransID;
    private global::ProtoBuf.IExtension extensionObject;

/// <summary>
/// ZigZag keeps negative codes compact. For example, -2 becomes varint 3, one byte, rather than ten
/// bytes under TwosComplement.
/// </summary>
[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      get { return _nErrorCode ?? default(int); }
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
      get { return _nRoleID ?? default(long); }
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

[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SourceChannel source
    {
      get { return _source ?? SourceChannel.enmSourceChannel_None; }
      set { _source = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sourceSpecified
    {
      get { return _source != null; }
      set { if (value == (_source == null)) _source = value ? this.source : (SourceChannel?)null; }
    }
    private bool ShouldSerializesource() { return sourceSpecified; }
    private void Resetsource() { sourceSpecified = false; }

[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nTargetID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nTargetID
    {
      get { return _nTargetID ?? default(long); }
      set { _nTargetID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTargetIDSpecified
    {
      get { return _nTargetID != null; }
      set { if (value == (_nTargetID == null)) _nTargetID = value ? this.nTargetID : (long?)null; }
    }
    private bool ShouldSerializenTargetID() { return nTargetIDSpecified; }
    private void ResetnTargetID() { nTargetIDSpecified = false; }

[global::ProtoBuf.ProtoMember(5, Name=@"arrOperateItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<OperateItemInfo> arrOperateItemInfo
    {
      get { return _arrOperateItemInfo; }
    }
  
[global::ProtoBuf.ProtoMember(6, Name=@"arrAddedItemBase", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ItemBase> arrAddedItemBase
    {
      get { return _arrAddedItemBase; }
    }
  
[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"szTransID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szTransID
    {
      // An absent ID reads as an empty string. Check szTransIDSpecified rather than the text to
      // learn whether an ID was sent.
      get { return _szTransID ?? ""; }
      set { _szTransID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szTransIDSpecified
    {
      get { return _szTransID != null; }
      // Setting true on an absent ID stores the getter's empty string, which makes the field
      // present and written. Setting false nulls it.
      set { if (value == (_szTransID == null)) _szTransID = value ? this.szTransID : (string)null; }
    }
    private bool ShouldSerializeszTransID() { return szTransIDSpecified; }
    private void ResetszTransID() { szTransIDSpecified = false; }

    /// <summary>
    /// Unknown wire fields are stored here and written back, so a reply passed through this class
    /// keeps them.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBUseItemNoti")]
  public class PDBUseItemNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    /// <summary>
    /// Uses the same presence rule as the request. An unsent role reads 0 and nRoleIDSpecified is
    /// false.
    /// </summary>
    private global::System.Nullable<long> _nRoleID;
    private global::System.Nullable<SourceChannel> _source;
    private global::System.Nullable<long> _nTargetID;
    /// <summary>
    /// Field 4 holds the same type and number as in PDBUseItemReq, so the two lists match on the
    /// wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OperateItemInfo> _arrOperateItemInfo = new global::System.Collections.Generic.List<OperateItemInfo>();
    /// <summary>
    /// Only the message text is specific to this notice. Like szTransID, a null reference marks it
    /// absent.
    /// </summary>
    private string _szMessage;
    private global::ProtoBuf.IExtension extensionObject;

[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID ?? default(long); }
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

[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SourceChannel source
    {
      get { return _source ?? SourceChannel.enmSourceChannel_None; }
      set { _source = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sourceSpecified
    {
      get { return _source != null; }
      set { if (value == (_source == null)) _source = value ? this.source : (SourceChannel?)null; }
    }
    private bool ShouldSerializesource() { return sourceSpecified; }
    private void Resetsource() { sourceSpecified = false; }

[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nTargetID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nTargetID
    {
      get { return _nTargetID ?? default(long); }
      set { _nTargetID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTargetIDSpecified
    {
      get { return _nTargetID != null; }
      set { if (value == (_nTargetID == null)) _nTargetID = value ? this.nTargetID : (long?)null; }
    }
    private bool ShouldSerializenTargetID() { return nTargetIDSpecified; }
    private void ResetnTargetID() { nTargetIDSpecified = false; }

[global::ProtoBuf.ProtoMember(4, Name=@"arrOperateItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<OperateItemInfo> arrOperateItemInfo
    {
      get { return _arrOperateItemInfo; }
    }
  
[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"szMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szMessage
    {
      // An absent message reads as an empty string. Callers that need to know whether text was
      // actually sent should use szMessageSpecified.
      get { return _szMessage ?? ""; }
      set { _szMessage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szMessageSpecified
    {
      get { return _szMessage != null; }
      // Setting true when absent stores the empty getter value and makes the message present.
      // Setting false clears it, so it is not serialized.
      set { if (value == (_szMessage == null)) _szMessage = value ? this.szMessage : (string)null; }
    }
    private bool ShouldSerializeszMessage() { return szMessageSpecified; }
    private void ResetszMessage() { szMessageSpecified = false; }

    /// <summary>
    /// Lazily holds unrecognized fields for round-tripping. It stays null until a caller asks for
    /// it with createIfMissing set to true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}


#pragma warning restore CS1591, CS0612, CS3021, IDE1006
