/*
 * Answers a skill cast with an error code, followed by the same role, target, room, skill, level,
 * cast type and nested result fields that the cast notification carries, but without the
 * per-target list. Every scalar uses the nullable-backing pattern. A field counts as sent only
 * when its backing value is non-null, and only sent fields are serialized. The extension object
 * keeps unrecognised fields across a round trip.
 */
namespace RALSAVO
{
  using System;
  using ProtoBuf;

  [global::System.Serializable, ProtoContract(Name = @"GASCastSkillResp")]
  public class GASCastSkillResp : IExtensible, IResp
  {
    /// <summary>
    /// Null until set; the getter alone cannot tell a missing error code from 0, only
    /// nErrorCodeSpecified can.
    /// </summary>
    private global::System.Nullable<int> _nErrorCode;
    /// <summary>
    /// ZigZag keeps small negative codes short: -1 is written as 1, 1 as 2 and -2 as 3, so values
    /// near zero take one byte either way. The peer must decode tag 1 with the same format.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
      // Flipping the flag changes state only when it disagrees with the field: true on an empty
      // field stores the getter's 0, false on a set field clears it, and any other call does
      // nothing.
      set { if (value == (_nErrorCode == null))_nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

    private global::System.Nullable<long> _nRoleID;
    /// <summary>
    /// These tags sit one higher than the same-named members of GASCastSkillNoti because the error
    /// code takes tag 1, so the two messages cannot be read as each other.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_nRoleID == null))_nRoleID = value ? this.nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    private global::System.Nullable<long> _nTargetID;
    [ProtoMember(3, IsRequired = false, Name = @"nTargetID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    [ProtoMember(4, IsRequired = false, Name = @"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    [ProtoMember(5, IsRequired = false, Name = @"gameSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameSkillID gameSkillID
    {
      // An unset skill reads as enmSkillID_None, which is not a value sent by the peer.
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
    [ProtoMember(6, IsRequired = false, Name = @"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    [ProtoMember(7, IsRequired = false, Name = @"castType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CastType castType
    {
      // An unset cast type reads as enmCastType_All; castTypeSpecified tells whether the peer
      // actually sent it.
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
    /// Null marks the nested result as absent and keeps tag 8 off the wire.
    /// </summary>
    private CastSkillRet _castSkillRet = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [ProtoMember(8, IsRequired = false, Name = @"castSkillRet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CastSkillRet castSkillRet
    {
      get { return _castSkillRet; }
      set { _castSkillRet = value; }
    }
    /// <summary>
    /// Filled lazily by Extensible.GetExtensionObject; it retains tags this class does not declare,
    /// so re-serializing the response keeps them.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
