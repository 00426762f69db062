/*
 * Carries one skill cast as a protobuf-net message: the caster, the target and room index, which
 * skill at what level and cast type, a nested cast result and a list of per-target entries. Each
 * scalar sits in a nullable backing field, so the message can tell an unset field from one set to
 * zero. The getter hides that difference by returning a default, while the Specified flag and the
 * ShouldSerialize method expose it to the serializer. Fields read off the wire that this contract
 * does not declare are kept in the extension object.
 */
namespace RALSAVO
{
  using System;
  using System.Collections.Generic;
  using ProtoBuf;

  [global::System.Serializable, ProtoContract(Name = @"GASCastSkillNoti")]
  public class GASCastSkillNoti : IExtensible, INoti
  {
    /// <summary>
    /// Null means the value never arrived or was cleared; assigning through nRoleID, even 0, makes
    /// it present and written out.
    /// </summary>
    private global::System.Nullable<long> _nRoleID;
    /// <summary>
    /// Tag 1 is this member's wire identity, so renumbering breaks peers; TwosComplement writes a
    /// plain varint, so a negative ID costs ten bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      // The guard acts only when the requested state differs from the current one. With _nRoleID
      // null, setting true stores this.nRoleID, which is 0 at that moment, so the field becomes an
      // explicit 0. With _nRoleID at 5, setting true leaves 5 alone, and setting false clears it
      // to null.
      set { if (value == (_nRoleID == null))_nRoleID = value ? this.nRoleID : (long?)null; }
    }
    /// <summary>
    /// Serializers that look up a ShouldSerialize method by name skip the member when this returns
    /// false, so an unset field is left off the wire.
    /// </summary>
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    private global::System.Nullable<long> _nTargetID;
    [ProtoMember(2, IsRequired = false, Name = @"nTargetID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_nTargetID == null))_nTargetID = value ? this.nTargetID : (long?)null; }
    }
    private bool ShouldSerializenTargetID() { return nTargetIDSpecified; }
    private void ResetnTargetID() { nTargetIDSpecified = false; }

    private global::System.Nullable<int> _nRoomIndex;
    [ProtoMember(3, IsRequired = false, Name = @"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRoomIndex
    {
      get { return _nRoomIndex ?? default(int); }
      set { _nRoomIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoomIndexSpecified
    {
      get { return _nRoomIndex != null; }
      set { if (value == (_nRoomIndex == null))_nRoomIndex = value ? this.nRoomIndex : (int?)null; }
    }
    private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
    private void ResetnRoomIndex() { nRoomIndexSpecified = false; }

    private global::System.Nullable<GameSkillID> _gameSkillID;
    [ProtoMember(4, IsRequired = false, Name = @"gameSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameSkillID gameSkillID
    {
      // An unset skill reads as enmSkillID_None, and gameSkillIDSpecified stays false.
      get { return _gameSkillID ?? GameSkillID.enmSkillID_None; }
      set { _gameSkillID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gameSkillIDSpecified
    {
      get { return _gameSkillID != null; }
      set { if (value == (_gameSkillID == null))_gameSkillID = value ? this.gameSkillID : (GameSkillID?)null; }
    }
    private bool ShouldSerializegameSkillID() { return gameSkillIDSpecified; }
    private void ResetgameSkillID() { gameSkillIDSpecified = false; }

    private global::System.Nullable<uint> _nLevel;
    [ProtoMember(5, IsRequired = false, Name = @"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nLevel
    {
      get { return _nLevel ?? default(uint); }
      set { _nLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLevelSpecified
    {
      get { return _nLevel != null; }
      set { if (value == (_nLevel == null))_nLevel = value ? this.nLevel : (uint?)null; }
    }
    private bool ShouldSerializenLevel() { return nLevelSpecified; }
    private void ResetnLevel() { nLevelSpecified = false; }

    private global::System.Nullable<CastType> _castType;
    [ProtoMember(6, IsRequired = false, Name = @"castType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CastType castType
    {
      get { return _castType ?? CastType.enmCastType_All; }
      set { _castType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool castTypeSpecified
    {
      get { return _castType != null; }
      set { if (value == (_castType == null))_castType = value ? this.castType : (CastType?)null; }
    }
    private bool ShouldSerializecastType() { return castTypeSpecified; }
    private void ResetcastType() { castTypeSpecified = false; }

    /// <summary>
    /// A reference member needs no Specified flag, because null is its unset state and keeps it off
    /// the wire.
    /// </summary>
    private CastSkillRet _castSkillRet = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [ProtoMember(7, IsRequired = false, Name = @"castSkillRet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CastSkillRet castSkillRet
    {
      get { return _castSkillRet; }
      set { _castSkillRet = value; }
    }
    /// <summary>
    /// Created once and exposed without a setter, so it is never null; callers add to it, and
    /// deserializing appends each tag-8 element into this same list.
    /// </summary>
    private readonly List<SkillTargetShow> _arrSkillTargetShow = new List<SkillTargetShow>();
    [ProtoMember(8, Name = @"arrSkillTargetShow", DataFormat = DataFormat.Default)]
    public List<SkillTargetShow> arrSkillTargetShow
    {
      get { return _arrSkillTargetShow; }
    }

    /// <summary>
    /// Starts null and is created only when GetExtensionObject is called with createIfMissing true;
    /// it holds undeclared fields so they are written back unchanged.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
