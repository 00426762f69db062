/*
 * Protobuf notification message carrying a role ID, an item instance ID and an ItemUnit, where
 * each number is stored as a nullable so that an unset field can be told apart from an explicit
 * zero.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace RALSAVO
{
[ProtoBuf.ProtoContract(Name = @"PDBItemUnitUpdateNoti")][System.Serializable]

public class PDBItemUnitUpdateNoti : ProtoBuf.IExtensible, ProtoBuf.INoti
{
  private long? _nRoleID;
  [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
  public long nRoleID
  {
    // Reading an unset field yields 0, so check nRoleIDSpecified to tell absence from a real zero.
    get { return _nRoleID ?? default(long); }
    set { _nRoleID = value; }
  }
  [System.Xml.Serialization.XmlIgnore]
  [System.ComponentModel.Browsable(false)]
  public bool nRoleIDSpecified
  {
    get { return _nRoleID != null; }
    // Setting true on an unset field stores 0; setting false clears it; setting the state it
    // already has changes nothing.
    set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
  }
  /// <summary>
  /// protobuf-net finds these methods by name, writing the field only when set and using Reset to
  /// clear it.
  /// </summary>
  private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
  private void ResetnRoleID() { nRoleIDSpecified = false; }

  private long? _nItemInsID;
  [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nItemInsID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
  public long nItemInsID
  {
    get { return _nItemInsID ?? default(long); }
    set { _nItemInsID = value; }
  }
  [System.Xml.Serialization.XmlIgnore]
  [System.ComponentModel.Browsable(false)]
  public bool nItemInsIDSpecified
  {
    get { return _nItemInsID != null; }
    set { if (value == (_nItemInsID == null)) _nItemInsID = value ? this.nItemInsID : (long?)null; }
  }
  private bool ShouldSerializenItemInsID() { return nItemInsIDSpecified; }
  private void ResetnItemInsID() { nItemInsIDSpecified = false; }

  /// <summary>
  /// A null item unit leaves field 3 out of the message.
  /// </summary>
  private ItemUnit _stItemUnit = null;
  [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stItemUnit", DataFormat = ProtoBuf.DataFormat.Default)]
  [System.ComponentModel.DefaultValue(null)]
  public ItemUnit stItemUnit
  {
    get { return _stItemUnit; }
    set { _stItemUnit = value; }
  }
  private ProtoBuf.IExtension extensionObject;
  /// <summary>
  /// Holds fields from the wire that this class does not declare, so they survive a round trip.
  /// </summary>
  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
