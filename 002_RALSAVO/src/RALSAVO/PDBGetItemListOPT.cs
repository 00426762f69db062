/*
 * Defines the request and reply messages for reading a role's item list, serialized with
 * protobuf-net. PDBGetItemListReq carries a role ID and an item type. PDBGetItemListResp echoes
 * both and adds an error code, item units, a capacity limit and per-bag purchase flags. Each
 * scalar is kept in a nullable backing field, so an absent value can be told apart from a zero
 * one. The XSpecified, ShouldSerializeX and ResetX members all read or clear that one field, and
 * only present scalars are written.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGetItemListReq")]
  public class PDBGetItemListReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    /// <summary>
    /// Null means the ID was never received or was cleared. The getter then returns 0, so check
    /// nRoleIDSpecified to tell an absent ID from an explicit 0.
    /// </summary>
    private global::System.Nullable<long> _nRoleID;
    private global::System.Nullable<ItemType> _itemField;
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
      // This acts only when the flag would change. Setting true on an absent field stores the
      // getter's current value, 0, so the field is then written as an explicit 0. Setting false on
      // a present field nulls it. Setting the flag it already holds does nothing.
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerializeX and ResetX by name. If the property is renamed and these
    /// are not, the presence check stops applying to it.
    /// </summary>
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemField", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ItemType itemField
    {
      // An absent type reads as enmItemType_Invalid. An unsent type and one explicitly set to that
      // value therefore look alike unless itemFieldSpecified is checked.
      get { return _itemField ?? ItemType.enmItemType_Invalid; }
      set { _itemField = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool itemFieldSpecified
    {
      get { return _itemField != null; }
      set { if (value == (_itemField == null)) _itemField = value ? this.itemField : (ItemType?)null; }
    }
    private bool ShouldSerializeitemField() { return itemFieldSpecified; }
    private void ResetitemField() { itemFieldSpecified = false; }

    /// <summary>
    /// Holds wire fields that have no member in this class, so they survive a read-then-write round
    /// trip. The holder is created only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGetItemListResp")]
  public class PDBGetItemListResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    /// <summary>
    /// Encoded with ZigZag, so negative codes stay short. For example, -1 is written as varint 1
    /// (one byte), where TwosComplement would take ten bytes.
    /// </summary>
    private global::System.Nullable<int> _nErrorCode;
    private global::System.Nullable<long> _nRoleID;
    /// <summary>
    /// Readonly with no setter. Deserializing appends into this same list, and an empty list puts
    /// nothing on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemUnit> _arrItemUnit = new global::System.Collections.Generic.List<ItemUnit>();
    private global::System.Nullable<ItemType> _itemField;
    private global::System.Nullable<int> _nCapLimit;
    /// <summary>
    /// Not packed, so each bool is written as its own tagged entry. Nothing in this class ties its
    /// length to arrItemUnit.
    /// </summary>
    private readonly global::System.Collections.Generic.List<bool> _arrHasBuyBag = new global::System.Collections.Generic.List<bool>();
    private global::ProtoBuf.IExtension extensionObject;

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

/// <summary>
/// Field number 5 is declared here, between tags 2 and 3. On the wire each member is identified by
/// its field number, not by where it is declared.
/// </summary>
[global::ProtoBuf.ProtoMember(5, Name=@"arrItemUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ItemUnit> arrItemUnit
    {
      get { return _arrItemUnit; }
    }
  
[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemField", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ItemType itemField
    {
      get { return _itemField ?? ItemType.enmItemType_Invalid; }
      set { _itemField = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool itemFieldSpecified
    {
      get { return _itemField != null; }
      set { if (value == (_itemField == null)) _itemField = value ? this.itemField : (ItemType?)null; }
    }
    private bool ShouldSerializeitemField() { return itemFieldSpecified; }
    private void ResetitemField() { itemFieldSpecified = false; }

[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nCapLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCapLimit
    {
      // Reads 0 when absent, so a zero cap and a missing cap look the same unless
      // nCapLimitSpecified is checked.
      get { return _nCapLimit ?? default(int); }
      set { _nCapLimit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCapLimitSpecified
    {
      get { return _nCapLimit != null; }
      set { if (value == (_nCapLimit == null)) _nCapLimit = value ? this.nCapLimit : (int?)null; }
    }
    private bool ShouldSerializenCapLimit() { return nCapLimitSpecified; }
    private void ResetnCapLimit() { nCapLimitSpecified = false; }

[global::ProtoBuf.ProtoMember(6, Name=@"arrHasBuyBag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<bool> arrHasBuyBag
    {
      get { return _arrHasBuyBag; }
    }
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}



#pragma warning restore CS1591, CS0612, CS3021, IDE1006
