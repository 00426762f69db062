/*
 * Declares protobuf-net message contracts for guild activity info, invite code generation and
 * binding, the caller's invite list, online time points and a consume-rank range query. Each
 * optional scalar keeps a nullable backing field. Its public getter substitutes a default when the
 * field is absent, and its Specified flag reports whether a value is present. The private
 * ShouldSerialize/Reset pair lets protobuf-net skip or clear the field by that flag. Repeated
 * fields are read-only lists created with the object, so the serializer fills them in place, and
 * every class keeps one extension slot for wire data outside its declared members.
 */
#region Designer generated code

namespace RALSAVO {
  #region Messages

        /// <summary>
        /// Response carrying a guild activity's type, its guild list, a state value, the caller's
        /// donation count, a prize limit and the prize items; the contract name is fixed here, so
        /// renaming the class does not change the schema name.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name="ACSGetGuildActInfoResp")]
        [global::System.Serializable]public class ACSGetGuildActInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
        {
             /// <summary>
             /// Empty constructor: the lists are built by their field initializers and every
             /// optional scalar starts null, meaning absent.
             /// </summary>
             public ACSGetGuildActInfoResp()
             {
             }

    #region IExtensible
    /// <summary>
    /// Created lazily by the explicit GetExtensionObject below; stays null until protobuf-net asks
    /// for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Delegates to Extensible.GetExtensionObject with the field by ref, so the library can create
    /// and store the slot on first use while reads with createIfMissing false may get null back.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
    
    /// <summary>
    /// Null means not received and not to be sent, which differs from an explicit 0 that is sent.
    /// </summary>
    private int? _nErrorCode;
    /// <summary>
    /// ZigZag maps signed values to small varints: 0 gives 0, -1 gives 1, 1 gives 2, -2 gives 3, so
    /// negative codes stay one byte instead of ten under plain two's complement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      // Absent reads as 0, so test nErrorCodeSpecified to tell a missing code from an explicit 0.
      get { return _nErrorCode ?? default(int); }
      set { _nErrorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode != null; }
      // Setter only acts when the flag must change. Setting true while null stores the getter's
      // default (0), and setting false while set clears it to null. Setting the state it already
      // has does nothing, so an existing value survives.
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    /// <summary>
    /// Found by name by protobuf-net; returning false keeps the field off the wire entirely.
    /// </summary>
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    /// <summary>
    /// Found by name by protobuf-net; it drops the value back to absent.
    /// </summary>
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
    private global::RALSAVO.GuildActType? _guildActType;
    /// <summary>
    /// Enum sent as a plain varint (TwosComplement); a negative enum value would cost ten bytes on
    /// the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildActType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::RALSAVO.GuildActType guildActType
    {
      // Absent reads as enmGuildActType_Null, not the enum's zero value, so check
      // guildActTypeSpecified rather than comparing to Null when presence matters.
      get { return _guildActType ?? global::RALSAVO.GuildActType.enmGuildActType_Null; }
      set { _guildActType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool guildActTypeSpecified
    {
      get { return _guildActType != null; }
      set { if (value == (_guildActType == null)) _guildActType = value ? this.guildActType : (global::RALSAVO.GuildActType?)null; }
    }
    private bool ShouldSerializeguildActType() { return guildActTypeSpecified; }
    private void ResetguildActType() { guildActTypeSpecified = false; }
    
    /// <summary>
    /// Readonly and created here: there is no setter, so deserialization appends incoming GuildInfo
    /// entries to this instance, and callers fill it with Add rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::RALSAVO.GuildInfo> _arrGuildInfo = new global::System.Collections.Generic.List<global::RALSAVO.GuildInfo>();
    /// <summary>
    /// Repeated field with no IsRequired or Specified hook; an empty list simply writes nothing for
    /// tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"arrGuildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::RALSAVO.GuildInfo> arrGuildInfo
    {
      get { return _arrGuildInfo; }
    }
    

    /// <summary>
    /// Same nullable pattern as nErrorCode but TwosComplement encoded, so any negative State value
    /// takes ten bytes.
    /// </summary>
    private int? _State;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int State
    {
      get { return _State ?? default(int); }
      set { _State = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool StateSpecified
    {
      get { return _State != null; }
      set { if (value == (_State == null)) _State = value ? this.State : (int?)null; }
    }
    private bool ShouldSerializeState() { return StateSpecified; }
    private void ResetState() { StateSpecified = false; }
    
    /// <summary>
    /// Optional count at tag 5; absent reads as 0, so use nSelfDonateSpecified to distinguish an
    /// explicit zero.
    /// </summary>
    private int? _nSelfDonate;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nSelfDonate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSelfDonate
    {
      get { return _nSelfDonate ?? default(int); }
      set { _nSelfDonate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSelfDonateSpecified
    {
      get { return _nSelfDonate != null; }
      set { if (value == (_nSelfDonate == null)) _nSelfDonate = value ? this.nSelfDonate : (int?)null; }
    }
    private bool ShouldSerializenSelfDonate() { return nSelfDonateSpecified; }
    private void ResetnSelfDonate() { nSelfDonateSpecified = false; }
    
    /// <summary>
    /// Optional value at tag 6; absent reads as 0 through the getter below.
    /// </summary>
    private int? _nPrizeLimit;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nPrizeLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPrizeLimit
    {
      get { return _nPrizeLimit ?? default(int); }
      set { _nPrizeLimit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPrizeLimitSpecified
    {
      get { return _nPrizeLimit != null; }
      set { if (value == (_nPrizeLimit == null)) _nPrizeLimit = value ? this.nPrizeLimit : (int?)null; }
    }
    private bool ShouldSerializenPrizeLimit() { return nPrizeLimitSpecified; }
    private void ResetnPrizeLimit() { nPrizeLimitSpecified = false; }
    
    /// <summary>
    /// Readonly list of ItemBase at tag 7, filled in place on deserialization like arrGuildInfo.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::RALSAVO.ItemBase> _arrPrizeList = new global::System.Collections.Generic.List<global::RALSAVO.ItemBase>();
    [global::ProtoBuf.ProtoMember(7, Name=@"arrPrizeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::RALSAVO.ItemBase> arrPrizeList
    {
      get { return _arrPrizeList; }
    }
    

  }

        /// <summary>
        /// Request with one optional string at tag 1; if it is unset the message body is empty
        /// apart from any extension data.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name="ACSGenerateInviteCodeReq")]
        [global::System.Serializable]public class ACSGenerateInviteCodeReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
        {
             public ACSGenerateInviteCodeReq()
             {
             }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
    
    /// <summary>
    /// Null means absent; an empty string set explicitly is still sent, as a zero-length field.
    /// </summary>
    private string _szDevideCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szDevideCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szDevideCode
    {
      // Absent reads as "", so an empty result does not tell whether the field arrived.
      get { return _szDevideCode ?? ""; }
      set { _szDevideCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szDevideCodeSpecified
    {
      get { return _szDevideCode != null; }
      // Setting true while null stores "" so the field is then sent empty; setting false discards
      // the string.
      set { if (value == (_szDevideCode == null)) _szDevideCode = value ? this.szDevideCode : (string)null; }
    }
    private bool ShouldSerializeszDevideCode() { return szDevideCodeSpecified; }
    private void ResetszDevideCode() { szDevideCodeSpecified = false; }
    
  }

        /// <summary>
        /// Response returning an error code at tag 1 and the generated invite code string at tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name="ACSGenerateInviteCodeResp")]
        [global::System.Serializable]public class ACSGenerateInviteCodeResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
        {
             public ACSGenerateInviteCodeResp()
             {
             }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
    
    /// <summary>
    /// ZigZag-encoded like the other error codes, so small negative codes stay compact.
    /// </summary>
    private int? _nErrorCode;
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
    
    /// <summary>
    /// Absent reads as "" through the getter, so check szInviteCodeSpecified when the error code is
    /// nonzero.
    /// </summary>
    private string _szInviteCode;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szInviteCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szInviteCode
    {
      get { return _szInviteCode ?? ""; }
      set { _szInviteCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szInviteCodeSpecified
    {
      get { return _szInviteCode != null; }
      set { if (value == (_szInviteCode == null)) _szInviteCode = value ? this.szInviteCode : (string)null; }
    }
    private bool ShouldSerializeszInviteCode() { return szInviteCodeSpecified; }
    private void ResetszInviteCode() { szInviteCodeSpecified = false; }
    
  }

        /// <summary>
        /// Request pairing an invite code (tag 1) with a device code (tag 2); each is optional and
        /// sent only when its backing field is non-null.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name="ACSBindInviteCodeReq")]
        [global::System.Serializable]public class ACSBindInviteCodeReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
        {
             public ACSBindInviteCodeReq()
             {
             }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
    
    /// <summary>
    /// Same string presence rules as ACSGenerateInviteCodeResp.szInviteCode: null is absent, "" is
    /// sent.
    /// </summary>
    private string _szInviteCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szInviteCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szInviteCode
    {
      get { return _szInviteCode ?? ""; }
      set { _szInviteCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szInviteCodeSpecified
    {
      get { return _szInviteCode != null; }
      set { if (value == (_szInviteCode == null)) _szInviteCode = value ? this.szInviteCode : (string)null; }
    }
    private bool ShouldSerializeszInviteCode() { return szInviteCodeSpecified; }
    private void ResetszInviteCode() { szInviteCodeSpecified = false; }
    
    /// <summary>
    /// Optional at tag 2; assigning null through the setter makes it absent again, the same as
    /// clearing szDeviceCodeSpecified.
    /// </summary>
    private string _szDeviceCode;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szDeviceCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szDeviceCode
    {
      get { return _szDeviceCode ?? ""; }
      set { _szDeviceCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szDeviceCodeSpecified
    {
      get { return _szDeviceCode != null; }
      set { if (value == (_szDeviceCode == null)) _szDeviceCode = value ? this.szDeviceCode : (string)null; }
    }
    private bool ShouldSerializeszDeviceCode() { return szDeviceCodeSpecified; }
    private void ResetszDeviceCode() { szDeviceCodeSpecified = false; }
    
  }

        /// <summary>
        /// Response whose only field is the ZigZag error code; with the code unset it serializes to
        /// zero bytes.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name="ACSBindInviteCodeResp")]
        [global::System.Serializable]public class ACSBindInviteCodeResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
        {
             public ACSBindInviteCodeResp()
             {
             }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
    
    /// <summary>
    /// Absent reads as 0, the same as an explicit 0, so use nErrorCodeSpecified to tell them apart.
    /// </summary>
    private int? _nErrorCode;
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
    
  }

        /// <summary>
        /// Request with no fields; its encoded form is empty apart from any extension data.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name="ACSGetMyInviteListReq")]
        [global::System.Serializable]public class ACSGetMyInviteListReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
        {
             public ACSGetMyInviteListReq()
             {
             }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
    
  }

        /// <summary>
        /// Response returning an error code and the list of RolePublicInfo entries at tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name="ACSGetMyInviteListResp")]
        [global::System.Serializable]public class ACSGetMyInviteListResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
        {
             public ACSGetMyInviteListResp()
             {
             }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
    
    private int? _nErrorCode;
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
    
    /// <summary>
    /// Readonly list filled in place by the deserializer; it is never null, so an absent list reads
    /// as empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::RALSAVO.RolePublicInfo> _arrRoleInfoList = new global::System.Collections.Generic.List<global::RALSAVO.RolePublicInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"arrRoleInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::RALSAVO.RolePublicInfo> arrRoleInfoList
    {
      get { return _arrRoleInfoList; }
    }
    

  }

        /// <summary>
        /// Field-less request; only the message type distinguishes it on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name="ACSGetPointOnlineActReq")]
        [global::System.Serializable]public class ACSGetPointOnlineActReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
        {
             public ACSGetPointOnlineActReq()
             {
             }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
    
  }

        /// <summary>
        /// Response returning an error code and a repeated list of int time points.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name="ACSGetPointOnlineActResp")]
        [global::System.Serializable]public class ACSGetPointOnlineActResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
        {
             public ACSGetPointOnlineActResp()
             {
             }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
    
    private int? _nErrorCode;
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
    
    /// <summary>
    /// Readonly list of plain ints appended to on deserialization; never null, so absent reads as
    /// empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _arrTimePoint = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Each element is a TwosComplement varint, so negative entries cost ten bytes each; both
    /// packed and unpacked repeated encodings are standard protobuf forms for this list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"arrTimePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> arrTimePoint
    {
      get { return _arrTimePoint; }
    }
    

  }

        /// <summary>
        /// Request for a rank range given by a start position (tag 1) and an end position (tag 2);
        /// no check here ties the two together or orders them.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name="ACSGetConsumeRankActReq")]
        [global::System.Serializable]public class ACSGetConsumeRankActReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
        {
             public ACSGetConsumeRankActReq()
             {
             }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
    
    /// <summary>
    /// Optional start position; absent reads as 0, so an unset start and an explicit 0 look the
    /// same unless nStartPosSpecified is checked.
    /// </summary>
    private int? _nStartPos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nStartPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nStartPos
    {
      get { return _nStartPos ?? default(int); }
      set { _nStartPos = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStartPosSpecified
    {
      get { return _nStartPos != null; }
      set { if (value == (_nStartPos == null)) _nStartPos = value ? this.nStartPos : (int?)null; }
    }
    private bool ShouldSerializenStartPos() { return nStartPosSpecified; }
    private void ResetnStartPos() { nStartPosSpecified = false; }
    
    /// <summary>
    /// Optional end position at tag 2, TwosComplement encoded. A negative value is accepted here
    /// and costs ten bytes.
    /// </summary>
    private int? _nEndPos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nEndPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nEndPos
    {
      get { return _nEndPos ?? default(int); }
      set { _nEndPos = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nEndPosSpecified
    {
      get { return _nEndPos != null; }
      // Setting true while null stores 0, so nEndPosSpecified = true without a value sends an end
      // position of 0.
      set { if (value == (_nEndPos == null)) _nEndPos = value ? this.nEndPos : (int?)null; }
    }
    private bool ShouldSerializenEndPos() { return nEndPosSpecified; }
    private void ResetnEndPos() { nEndPosSpecified = false; }
    
  }
  #endregion
  
}
#endregion Designer generated code
