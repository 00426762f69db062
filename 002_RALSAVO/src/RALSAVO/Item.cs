/*
 * Defines protobuf-net message classes for item data: gained item lists, item operations, item
 * scripts and item definitions. Each optional scalar is kept in a nullable field, where null means
 * "absent". The public property reads the default when it is absent, and any assignment marks it
 * present. The matching Specified, ShouldSerialize and Reset members expose that presence flag so
 * the serializer writes only the fields that were set. Lists are created once, never replaced, and
 * filled in place. Each class keeps unrecognised wire fields in its extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace RALSAVO
{
  /// <summary>
  /// Wraps one repeated field of ItemBase messages under tag 1, with no scalar fields of its own.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ItemGained")]
  public class ItemGained : IExtensible
  {
    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject. It holds fields read from the wire that
    /// match no ProtoMember tag, so they are written back on reserialization.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Readonly and never null, so callers can add to it directly. On deserialization the
    /// serializer appends into this existing instance.
    /// </summary>
    private readonly List<ItemBase> _arrItemBase = new List<ItemBase>();

    public ItemGained() {}

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // When createIfMissing is false and nothing was stored, this returns null rather than
      // allocating an empty extension.
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    /// <summary>
    /// Get-only, so the list cannot be swapped out. Each element is encoded as a length-delimited
    /// sub-message under tag 1.
    /// </summary>
    [ProtoMember(1, Name = @"arrItemBase", DataFormat = DataFormat.Default)]
    public List<global::RALSAVO.ItemBase> arrItemBase
    {
      get { return _arrItemBase; }
    }

  }
  
  /// <summary>
  /// Describes one item operation as four optional fields, each of which may be present or absent
  /// on its own.
  /// </summary>
  [Serializable, ProtoContract(Name=@"OperateItemInfo")]
  public class OperateItemInfo : IExtensible
  {
    /// <summary>
    /// Null in any of these nullable fields means the field was never set or read, which is
    /// different from a set zero.
    /// </summary>
    private OperateItemType? _operateItemType;
    private uint? _nQuantity;
    private int? _nItemID;
    private ulong? _nItemInsID;
    private IExtension extensionObject;
    public OperateItemInfo() {}

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    [ProtoMember(1, IsRequired = false, Name=@"operateItemType", DataFormat = DataFormat.TwosComplement)]
    public OperateItemType operateItemType
    {
      // Reads as enmOperateItemType_None when absent. Setting that same value explicitly still
      // marks the field present, so it gets written.
      get { return _operateItemType ?? OperateItemType.enmOperateItemType_None; }
      set { _operateItemType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool operateItemTypeSpecified
    {
      get { return _operateItemType != null; }
      // Acts only when the requested state differs from the current one. Trace: when absent, true
      // stores the current getter value (the default), so the field is written as None. When
      // present, false resets it to null. True on a present field keeps the stored value.
      set { if (value == (_operateItemType == null)) _operateItemType = value ? this.operateItemType : (OperateItemType?)null; }
    }
    /// <summary>
    /// protobuf-net finds this private method by its name pattern and skips tag 1 on output when it
    /// returns false.
    /// </summary>
    private bool ShouldSerializeoperateItemType() { return operateItemTypeSpecified; }
    /// <summary>
    /// Clears presence through the Specified setter, so the next read returns the default again.
    /// </summary>
    private void ResetoperateItemType() { operateItemTypeSpecified = false; }

    [ProtoMember(2, IsRequired = false, Name=@"nQuantity", DataFormat = DataFormat.TwosComplement)]
    public uint nQuantity
    {
      // Trace: an unset quantity reads 0 but is not written. After an explicit assignment of 0,
      // nQuantitySpecified is true and 0 goes on the wire.
      get { return _nQuantity ?? default(uint); }
      set { _nQuantity = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nQuantitySpecified
    {
      get { return _nQuantity != null; }
      set { if (value == (_nQuantity == null)) _nQuantity = value ? this.nQuantity : (uint?)null; }
    }
    private bool ShouldSerializenQuantity() { return nQuantitySpecified; }
    private void ResetnQuantity() { nQuantitySpecified = false; }

    [ProtoMember(3, IsRequired = false, Name=@"nItemID", DataFormat = DataFormat.TwosComplement)]
    public int nItemID
    {
      get { return _nItemID ?? default(int); }
      set { _nItemID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemIDSpecified
    {
      get { return _nItemID != null; }
      set { if (value == (_nItemID == null)) _nItemID = value ? this.nItemID : (int?)null; }
    }
    private bool ShouldSerializenItemID() { return nItemIDSpecified; }
    private void ResetnItemID() { nItemIDSpecified = false; }

    /// <summary>
    /// An unsigned 64-bit value written as a plain varint, which takes from 1 to 10 bytes depending
    /// on its size.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"nItemInsID", DataFormat = DataFormat.TwosComplement)]
    public ulong nItemInsID
    {
      get { return _nItemInsID ?? default(ulong); }
      set { _nItemInsID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemInsIDSpecified
    {
      get { return _nItemInsID != null; }
      set { if (value == (_nItemInsID == null)) _nItemInsID = value ? this.nItemInsID : (ulong?)null; }
    }
    private bool ShouldSerializenItemInsID() { return nItemInsIDSpecified; }
    private void ResetnItemInsID() { nItemInsIDSpecified = false; }

  }
  
  /// <summary>
  /// Pairs an optional script type with two independent integer lists. Nothing in this class ties
  /// the lengths or order of the two lists to each other.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ItemScript")]
  public class ItemScript : IExtensible
  {
    private ScriptType? _scriptType;
    private IExtension extensionObject;
    private readonly List<int> _arrValue1 = new List<int>();

    private readonly List<int> _arrValue2 = new List<int>();

    public ItemScript() {}

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    [ProtoMember(1, IsRequired = false, Name=@"scriptType", DataFormat = DataFormat.TwosComplement)]
    public ScriptType scriptType
    {
      // Absent reads as enmScriptType_Common, not as a None value as in OperateItemInfo.
      get { return _scriptType ?? ScriptType.enmScriptType_Common; }
      set { _scriptType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool scriptTypeSpecified
    {
      get { return _scriptType != null; }
      set { if (value == (_scriptType == null)) _scriptType = value ? this.scriptType : (ScriptType?)null; }
    }
    private bool ShouldSerializescriptType() { return scriptTypeSpecified; }
    private void ResetscriptType() { scriptTypeSpecified = false; }

    /// <summary>
    /// No IsPacked is set, so each element is written with its own tag 2 key. Negative values in
    /// TwosComplement format take 10 bytes each.
    /// </summary>
    [ProtoMember(2, Name = @"arrValue1", DataFormat = DataFormat.TwosComplement)]
    public List<int> arrValue1
    {
      get { return _arrValue1; }
    }
  
    [ProtoMember(3, Name = @"arrValue2", DataFormat = DataFormat.TwosComplement)]
    public List<int> arrValue2
    {
      get { return _arrValue2; }
    }
  
  }
  
  /// <summary>
  /// Holds one item definition: numeric IDs and categories, display strings, an optional use-limit
  /// sub-message and a list of scripts.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ItemInfo")]
  public class ItemInfo : IExtensible
  {
    private int? _nItemID;
    private int? _nItemType;
    private UseMeans? _useMeans;
    private int? _nKind;
    private int? _nSuitID;
    private int? _nOptional;
    /// <summary>
    /// For the strings, null means absent. An empty string assigned explicitly counts as present
    /// and is written as a zero-length value.
    /// </summary>
    private string _szName;
    private string _szIcon;
    /// <summary>
    /// A reference-typed sub-message, so its presence is simply whether it is non-null, and it has
    /// no Specified flag.
    /// </summary>
    private ItemUseLimit _stItemUseLimit;
    private int? _nChipID;
    private IExtension extensionObject;
    private readonly List<ItemScript> _arrScript = new List<ItemScript>();

    public ItemInfo() {}

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    [ProtoMember(1, IsRequired = false, Name=@"nItemID", DataFormat = DataFormat.TwosComplement)]
    public int nItemID
    {
      get { return _nItemID ?? default(int); }
      set { _nItemID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemIDSpecified
    {
      get { return _nItemID != null; }
      set { if (value == (_nItemID == null)) _nItemID = value ? this.nItemID : (int?)null; }
    }
    private bool ShouldSerializenItemID() { return nItemIDSpecified; }
    private void ResetnItemID() { nItemIDSpecified = false; }

    [ProtoMember(2, IsRequired = false, Name=@"nItemType", DataFormat = DataFormat.TwosComplement)]
    public int nItemType
    {
      get { return _nItemType ?? default(int); }
      set { _nItemType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemTypeSpecified
    {
      get { return _nItemType != null; }
      set { if (value == (_nItemType == null)) _nItemType = value ? this.nItemType : (int?)null; }
    }
    private bool ShouldSerializenItemType() { return nItemTypeSpecified; }
    private void ResetnItemType() { nItemTypeSpecified = false; }

    [ProtoMember(3, IsRequired = false, Name=@"useMeans", DataFormat = DataFormat.TwosComplement)]
    public UseMeans useMeans
    {
      get { return _useMeans ?? UseMeans.enmUseMeans_None; }
      set { _useMeans = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool useMeansSpecified
    {
      get { return _useMeans != null; }
      set { if (value == (_useMeans == null)) _useMeans = value ? this.useMeans : (UseMeans?)null; }
    }
    private bool ShouldSerializeuseMeans() { return useMeansSpecified; }
    private void ResetuseMeans() { useMeansSpecified = false; }

    [ProtoMember(4, IsRequired = false, Name=@"nKind", DataFormat = DataFormat.TwosComplement)]
    public int nKind
    {
      get { return _nKind ?? default(int); }
      set { _nKind = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nKindSpecified
    {
      get { return _nKind != null; }
      set { if (value == (_nKind == null)) _nKind = value ? this.nKind : (int?)null; }
    }
    private bool ShouldSerializenKind() { return nKindSpecified; }
    private void ResetnKind() { nKindSpecified = false; }

    [ProtoMember(5, IsRequired = false, Name=@"nSuitID", DataFormat = DataFormat.TwosComplement)]
    public int nSuitID
    {
      get { return _nSuitID ?? default(int); }
      set { _nSuitID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSuitIDSpecified
    {
      get { return _nSuitID != null; }
      set { if (value == (_nSuitID == null)) _nSuitID = value ? this.nSuitID : (int?)null; }
    }
    private bool ShouldSerializenSuitID() { return nSuitIDSpecified; }
    private void ResetnSuitID() { nSuitIDSpecified = false; }

    [ProtoMember(6, IsRequired = false, Name=@"nOptional", DataFormat = DataFormat.TwosComplement)]
    public int nOptional
    {
      get { return _nOptional ?? default(int); }
      set { _nOptional = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nOptionalSpecified
    {
      get { return _nOptional != null; }
      set { if (value == (_nOptional == null)) _nOptional = value ? this.nOptional : (int?)null; }
    }
    private bool ShouldSerializenOptional() { return nOptionalSpecified; }
    private void ResetnOptional() { nOptionalSpecified = false; }

    [ProtoMember(7, IsRequired = false, Name=@"szName", DataFormat = DataFormat.Default)]
    public string szName
    {
      // Callers never see null here. An absent name and an explicitly empty name both read as an
      // empty string, and only szNameSpecified tells them apart.
      get { return _szName ?? string.Empty; }
      set { _szName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool szNameSpecified
    {
      get { return _szName != null; }
      // Trace: when absent, setting true stores string.Empty from the getter, so the name is then
      // serialized as empty. Setting false drops the stored text back to null.
      set { if (value == (_szName == null)) _szName = value ? this.szName : (string)null; }
    }
    private bool ShouldSerializeszName() { return szNameSpecified; }
    private void ResetszName() { szNameSpecified = false; }

    [ProtoMember(8, IsRequired = false, Name=@"szIcon", DataFormat = DataFormat.Default)]
    public string szIcon
    {
      get { return _szIcon ?? string.Empty; }
      set { _szIcon = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool szIconSpecified
    {
      get { return _szIcon != null; }
      set { if (value == (_szIcon == null)) _szIcon = value ? this.szIcon : (string)null; }
    }
    private bool ShouldSerializeszIcon() { return szIconSpecified; }
    private void ResetszIcon() { szIconSpecified = false; }

    /// <summary>
    /// A null value is left out of the output, and a missing tag 11 leaves it null after reading.
    /// Tags 9 and 10 are not mapped, so incoming data under them goes to the extension object.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [ProtoMember(11, IsRequired = false, Name=@"stItemUseLimit", DataFormat = DataFormat.Default)]
    public ItemUseLimit stItemUseLimit
    {
      get { return _stItemUseLimit; }
      set { _stItemUseLimit = value; }
    }
    /// <summary>
    /// Repeated ItemScript sub-messages under tag 12. Like the other lists it is get-only and
    /// appended to during deserialization.
    /// </summary>
    [ProtoMember(12, Name = @"arrScript", DataFormat = DataFormat.Default)]
    public List<ItemScript> arrScript
    {
      get { return _arrScript; }
    }
  
    /// <summary>
    /// Tag 13 comes after the list in declaration order. Presence is still tracked through the
    /// nullable field, like the fields before it.
    /// </summary>
    [ProtoMember(13, IsRequired = false, Name=@"nChipID", DataFormat = DataFormat.TwosComplement)]
    public int nChipID
    {
      get { return _nChipID ?? default(int); }
      set { _nChipID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nChipIDSpecified
    {
      get { return _nChipID != null; }
      set { if (value == (_nChipID == null)) _nChipID = value ? this.nChipID : (int?)null; }
    }
    private bool ShouldSerializenChipID() { return nChipIDSpecified; }
    private void ResetnChipID() { nChipIDSpecified = false; }

  }
  
}
