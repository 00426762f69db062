/*
 * Defines four protobuf-net message types for social data: an account-ID wrapper, a single
 * marriage record, a partner summary holding a list of those records, and a recommendation entry
 * for a role. Each scalar field sits in a nullable or reference backing field whose null state
 * means the field is absent from the message. The public getter substitutes a default for a null
 * field, and the matching Specified property, ShouldSerialize method and Reset method expose, test
 * and clear its presence. When writing, protobuf-net calls ShouldSerialize so only present fields
 * reach the wire; when reading, it assigns through the setters, which marks each received field
 * present. Repeated fields are read-only lists that deserialization appends to, and each type
 * keeps its own extension object for fields it does not declare.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace RALSAVO {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteAccountIDInfo")]
  public partial class InviteAccountIDInfo : global::ProtoBuf.IExtensible {
    
    /// <summary>
    /// Null means the field was not received or was cleared. An empty string counts as a present
    /// value, so setting friendAccountID = "" makes the field present and it is written as a
    /// zero-length string.
    /// </summary>
    private string _friendAccountID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friendAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string friendAccountID {
      // Readers never see null: an absent ID reads as "", so callers must check
      // friendAccountIDSpecified, not the value, to tell absent from empty.
      get { return _friendAccountID ?? ""; }
      set { _friendAccountID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool friendAccountIDSpecified {
      get { return _friendAccountID != null; }
      set {
        // Acts only when the requested presence differs from the current one. Setting true on an
        // absent field stores "" (the getter's default), and setting false drops the stored value,
        // so true then false loses any earlier text.
        if (value == (_friendAccountID == null))
          _friendAccountID = value ? this.friendAccountID : (string)null;
      }
    }
    /// <summary>
    /// protobuf-net finds this private method by name while writing; returning false leaves tag 1
    /// out entirely rather than writing a default.
    /// </summary>
    private bool ShouldSerializefriendAccountID() { return friendAccountIDSpecified; }
    /// <summary>
    /// Clears the field back to absent through the Specified setter, following the same
    /// ShouldSerialize/Reset naming pattern used for every optional field below.
    /// </summary>
    private void ResetfriendAccountID() { friendAccountIDSpecified = false; }
    
    /// <summary>
    /// Lazily created holder for wire fields this class does not declare; it stays null until
    /// protobuf-net asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so the store is reachable only through an IExtensible
    /// reference. Extensible.GetExtensionObject creates it on demand and writes it back into the
    /// field through ref.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarriageCertificate")]
  public partial class MarriageCertificate : global::ProtoBuf.IExtensible {
    
    /// <summary>
    /// Nullable so an explicit 0 can be told apart from an absent index. With TwosComplement, a
    /// negative value is sent as a ten-byte varint.
    /// </summary>
    private int? _marrigeIntdex;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marrigeIntdex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int marrigeIntdex {
      // An absent value reads as 0, the same as a received 0; check marrigeIntdexSpecified where
      // the difference matters.
      get { return _marrigeIntdex ?? default(int); }
      set { _marrigeIntdex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool marrigeIntdexSpecified {
      get { return _marrigeIntdex != null; }
      set {
        // For example, with _marrigeIntdex null, setting marrigeIntdexSpecified = true stores 0,
        // and the next serialization writes tag 1 with value 0.
        if (value == (_marrigeIntdex == null))
          _marrigeIntdex = value ? this.marrigeIntdex : (int?)null;
      }
    }
    private bool ShouldSerializemarrigeIntdex() { return marrigeIntdexSpecified; }
    private void ResetmarrigeIntdex() { marrigeIntdexSpecified = false; }
    
    /// <summary>
    /// Sent as an unsigned varint. An unset value reads back as 0, so a 0 here is ambiguous without
    /// marrigeTimeSpecified.
    /// </summary>
    private uint? _marrigeTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"marrigeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint marrigeTime {
      get { return _marrigeTime ?? default(uint); }
      set { _marrigeTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool marrigeTimeSpecified {
      get { return _marrigeTime != null; }
      set {
        if (value == (_marrigeTime == null))
          _marrigeTime = value ? this.marrigeTime : (uint?)null;
      }
    }
    private bool ShouldSerializemarrigeTime() { return marrigeTimeSpecified; }
    private void ResetmarrigeTime() { marrigeTimeSpecified = false; }
    
    /// <summary>
    /// Has its own presence flag, separate from marrigeTime, so a record may carry a marriage time
    /// while divorceTime is absent and reads as 0.
    /// </summary>
    private uint? _divorceTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"divorceTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint divorceTime {
      get { return _divorceTime ?? default(uint); }
      set { _divorceTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool divorceTimeSpecified {
      get { return _divorceTime != null; }
      set {
        if (value == (_divorceTime == null))
          _divorceTime = value ? this.divorceTime : (uint?)null;
      }
    }
    private bool ShouldSerializedivorceTime() { return divorceTimeSpecified; }
    private void ResetdivorceTime() { divorceTimeSpecified = false; }
    
    /// <summary>
    /// As with every string field here, null marks absence, while "" is a real value that still
    /// gets written.
    /// </summary>
    private string _nickname;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nickname {
      get { return _nickname ?? ""; }
      set { _nickname = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nicknameSpecified {
      get { return _nickname != null; }
      set {
        if (value == (_nickname == null))
          _nickname = value ? this.nickname : (string)null;
      }
    }
    private bool ShouldSerializenickname() { return nicknameSpecified; }
    private void Resetnickname() { nicknameSpecified = false; }
    
    /// <summary>
    /// The getter returns "" when absent, so display code can use the value directly but should
    /// test loveDeclarationSpecified before treating it as sent.
    /// </summary>
    private string _loveDeclaration;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"loveDeclaration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string loveDeclaration {
      get { return _loveDeclaration ?? ""; }
      set { _loveDeclaration = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool loveDeclarationSpecified {
      get { return _loveDeclaration != null; }
      set {
        if (value == (_loveDeclaration == null))
          _loveDeclaration = value ? this.loveDeclaration : (string)null;
      }
    }
    private bool ShouldSerializeloveDeclaration() { return loveDeclarationSpecified; }
    private void ResetloveDeclaration() { loveDeclarationSpecified = false; }
    
    /// <summary>
    /// Readonly and created once, so the list is never null and has no setter. protobuf-net fills
    /// it by calling Add, so deserializing into an existing instance appends to the entries already
    /// there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _item = new global::System.Collections.Generic.List<uint>();
    /// <summary>
    /// The wire tag is 7 and must match the peer's schema. Without IsPacked, each element is
    /// written with its own tag, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> item {
      get { return _item; }
    }
    
    /// <summary>
    /// Per-instance store for undeclared fields, so extra fields sent with a certificate can be
    /// kept when the record is read and written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarriageCertificateInfo")]
  public partial class MarriageCertificateInfo : global::ProtoBuf.IExtensible {
    
    /// <summary>
    /// A 64-bit ID sent as a varint. An absent ID reads as 0, so 0 alone does not prove an ID was
    /// received.
    /// </summary>
    private long? _loverID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long loverID {
      get { return _loverID ?? default(long); }
      set { _loverID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool loverIDSpecified {
      get { return _loverID != null; }
      set {
        if (value == (_loverID == null))
          _loverID = value ? this.loverID : (long?)null;
      }
    }
    private bool ShouldSerializeloverID() { return loverIDSpecified; }
    private void ResetloverID() { loverIDSpecified = false; }
    
    private RALSAVO.Gender? _loverGender;
    /// <summary>
    /// Enums are written as their integer value, so renumbering RALSAVO.Gender members changes how the
    /// received data is read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loverGender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RALSAVO.Gender loverGender {
      // An absent gender reads as enmGender_Unknown, the same as an explicitly sent Unknown; only
      // loverGenderSpecified separates the two.
      get { return _loverGender ?? RALSAVO.Gender.enmGender_Unknown; }
      set { _loverGender = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool loverGenderSpecified {
      get { return _loverGender != null; }
      set {
        // Setting loverGenderSpecified = true on an absent field stores enmGender_Unknown, which
        // is then written as that member's integer value.
        if (value == (_loverGender == null))
          _loverGender = value ? this.loverGender : (RALSAVO.Gender?)null;
      }
    }
    private bool ShouldSerializeloverGender() { return loverGenderSpecified; }
    private void ResetloverGender() { loverGenderSpecified = false; }
    
    private int? _loverLevel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loverLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int loverLevel {
      get { return _loverLevel ?? default(int); }
      set { _loverLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool loverLevelSpecified {
      get { return _loverLevel != null; }
      set {
        if (value == (_loverLevel == null))
          _loverLevel = value ? this.loverLevel : (int?)null;
      }
    }
    private bool ShouldSerializeloverLevel() { return loverLevelSpecified; }
    private void ResetloverLevel() { loverLevelSpecified = false; }
    
    private string _loverName;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"loverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string loverName {
      get { return _loverName ?? ""; }
      set { _loverName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool loverNameSpecified {
      get { return _loverName != null; }
      set {
        if (value == (_loverName == null))
          _loverName = value ? this.loverName : (string)null;
      }
    }
    private bool ShouldSerializeloverName() { return loverNameSpecified; }
    private void ResetloverName() { loverNameSpecified = false; }
    
    /// <summary>
    /// Kept separately from the marriageCertificate list, and nothing here ties the two together,
    /// so the count and the list length are not forced to agree.
    /// </summary>
    private uint? _marriageCount;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"marriageCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint marriageCount {
      get { return _marriageCount ?? default(uint); }
      set { _marriageCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool marriageCountSpecified {
      get { return _marriageCount != null; }
      set {
        if (value == (_marriageCount == null))
          _marriageCount = value ? this.marriageCount : (uint?)null;
      }
    }
    private bool ShouldSerializemarriageCount() { return marriageCountSpecified; }
    private void ResetmarriageCount() { marriageCountSpecified = false; }
    
    /// <summary>
    /// Holds nested MarriageCertificate messages; the list is never null and is appended to during
    /// deserialization. Elements are references, so editing one through this list changes that same
    /// object.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RALSAVO.MarriageCertificate> _marriageCertificate = new global::System.Collections.Generic.List<RALSAVO.MarriageCertificate>();
    /// <summary>
    /// DataFormat.Default on a message type means each certificate is written as a length-delimited
    /// sub-message under tag 6, one per element, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"marriageCertificate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RALSAVO.MarriageCertificate> marriageCertificate {
      get { return _marriageCertificate; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecommendInfo")]
  public partial class RecommendInfo : global::ProtoBuf.IExtensible {
    
    /// <summary>
    /// An absent roleID reads as 0, as with loverID above.
    /// </summary>
    private long? _roleID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roleID {
      get { return _roleID ?? default(long); }
      set { _roleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roleIDSpecified {
      get { return _roleID != null; }
      set {
        if (value == (_roleID == null))
          _roleID = value ? this.roleID : (long?)null;
      }
    }
    private bool ShouldSerializeroleID() { return roleIDSpecified; }
    private void ResetroleID() { roleIDSpecified = false; }
    
    /// <summary>
    /// roleName and accountID each default to "" when absent and carry their own flags, so a
    /// recommendation may hold one without the other.
    /// </summary>
    private string _roleName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string roleName {
      get { return _roleName ?? ""; }
      set { _roleName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roleNameSpecified {
      get { return _roleName != null; }
      set {
        if (value == (_roleName == null))
          _roleName = value ? this.roleName : (string)null;
      }
    }
    private bool ShouldSerializeroleName() { return roleNameSpecified; }
    private void ResetroleName() { roleNameSpecified = false; }
    
    private string _accountID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"accountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string accountID {
      get { return _accountID ?? ""; }
      set { _accountID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool accountIDSpecified {
      get { return _accountID != null; }
      set {
        if (value == (_accountID == null))
          _accountID = value ? this.accountID : (string)null;
      }
    }
    private bool ShouldSerializeaccountID() { return accountIDSpecified; }
    private void ResetaccountID() { accountIDSpecified = false; }
    
    /// <summary>
    /// A nullable enum, so absence is tracked separately from an explicitly sent enmGender_Unknown.
    /// </summary>
    private RALSAVO.Gender? _gender;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RALSAVO.Gender gender {
      get { return _gender ?? RALSAVO.Gender.enmGender_Unknown; }
      set { _gender = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool genderSpecified {
      get { return _gender != null; }
      set {
        if (value == (_gender == null))
          _gender = value ? this.gender : (RALSAVO.Gender?)null;
      }
    }
    private bool ShouldSerializegender() { return genderSpecified; }
    private void Resetgender() { genderSpecified = false; }
    
    private int? _level;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelSpecified {
      get { return _level != null; }
      set {
        if (value == (_level == null))
          _level = value ? this.level : (int?)null;
      }
    }
    private bool ShouldSerializelevel() { return levelSpecified; }
    private void Resetlevel() { levelSpecified = false; }
    
    private RALSAVO.PicType? _picType;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"picType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RALSAVO.PicType picType {
      // Unlike gender, the fallback here is enmPicType_HeadGame rather than an unknown member, so
      // an absent picType reads as that type; check picTypeSpecified before relying on it.
      get { return _picType ?? RALSAVO.PicType.enmPicType_HeadGame; }
      set { _picType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool picTypeSpecified {
      get { return _picType != null; }
      set {
        if (value == (_picType == null))
          _picType = value ? this.picType : (RALSAVO.PicType?)null;
      }
    }
    private bool ShouldSerializepicType() { return picTypeSpecified; }
    private void ResetpicType() { picTypeSpecified = false; }
    
    /// <summary>
    /// An absent value reads as 0. Nothing here links rolePicID to picType, so either may be
    /// present without the other.
    /// </summary>
    private int? _rolePicID;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rolePicID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rolePicID {
      get { return _rolePicID ?? default(int); }
      set { _rolePicID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rolePicIDSpecified {
      get { return _rolePicID != null; }
      set {
        if (value == (_rolePicID == null))
          _rolePicID = value ? this.rolePicID : (int?)null;
      }
    }
    private bool ShouldSerializerolePicID() { return rolePicIDSpecified; }
    private void ResetrolePicID() { rolePicIDSpecified = false; }
    
    /// <summary>
    /// Same lazily created unknown-field store as the other types, filled only when protobuf-net
    /// reads fields this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
