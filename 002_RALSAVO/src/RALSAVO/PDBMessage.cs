/*
 * Defines protobuf-net message contracts for role-scoped requests and responses that delete items,
 * update an avatar, sell items and level up an item. Each scalar is held in a nullable backing
 * field, so a message can tell "never set" from "set to zero". The public getter hides that by
 * returning a default, and the paired Specified property and the ShouldSerialize and Reset methods
 * expose and control presence. protobuf-net calls ShouldSerializeX before writing a member and
 * skips it when that returns false, so only assigned scalars reach the wire. Lists are created
 * once and only exposed through getters, and unknown tags are kept in an extension object.
 */
#pragma warning disable 1591
#pragma warning disable 0612
#pragma warning disable 3021

using ProtoBuf;
using System;
using System.Collections.Generic;

namespace RALSAVO
{
        /// <summary>
        /// Carries a role id, a list of item operations and a source channel. The wire tags are
        /// nRoleID 1, source 2 and arrOperateItemInfo 3. Tag numbers, not member order, fix the
        /// encoded layout, so any peer decoding this message must use the same numbers.
        /// </summary>
        [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"PDBDeleteItemReq")]
    public class PDBDeleteItemReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    /// <summary>
    /// Null means absent. Assigning nRoleID, even the value 0, makes it present, and it will then
    /// be written.
    /// </summary>
    private  System.Nullable<long> _nRoleID;

    
    /// <summary>
    /// Readonly and created with the object, so the list is never null. On decode, protobuf-net
    /// adds entries to this instance. An empty list writes nothing, so an empty list and an absent
    /// field read back the same.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OperateItemInfo> _arrOperateItemInfo = new global::System.Collections.Generic.List<OperateItemInfo>();
    
    /// <summary>
    /// An absent source reads as enmSourceChannel_None through the getter but is not sent.
    /// </summary>
    private  System.Nullable<SourceChannel> _source;

    public PDBDeleteItemReq()
    {
    }
    
              
    /// <summary>
    /// Holds fields whose tags this contract does not declare. protobuf-net fills it on read and
    /// writes it back on write, so passing a message through this type keeps those fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The extension object is created lazily, and only when createIfMissing is true; otherwise a
    /// null field stays null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// TwosComplement writes the long as a plain varint, so a negative id costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      // Returns 0 when absent, so an unset id and id 0 look alike here; only nRoleIDSpecified
      // tells them apart.
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }


    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified
    {
      // This presence test is what ShouldSerializenRoleID returns. The attributes above hide it
      // from XmlSerializer and property grids.
      get => _nRoleID != null;
      // Acts only when the requested state differs from the current one. Example: on a new object,
      // setting true finds true == (_nRoleID == null), so it stores this.nRoleID, the 0 default,
      // and 0 becomes present and sent. Setting false then clears it to null. Setting true while
      // already present leaves the value untouched.
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : default(long?);; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize&lt;Member&gt; and Reset&lt;Member&gt; by name, so
    /// renaming either one changes what gets emitted or cleared.
    /// </summary>
    private bool ShouldSerializenRoleID() => nRoleIDSpecified;
    private void ResetnRoleID() => nRoleIDSpecified = false;

    /// <summary>
    /// Getter-only, so callers fill or clear the list in place rather than replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"arrOperateItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OperateItemInfo> arrOperateItemInfo
    {
      get { return _arrOperateItemInfo; }
    }
  
    /// <summary>
    /// The enum is sent as its integer value with TwosComplement encoding.
    /// </summary>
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
      get => _source != null;
      // Uses the same toggle as nRoleIDSpecified. Enabling it on an absent source stores
      // enmSourceChannel_None explicitly, so that value is then sent.
      set { if (value == (_source == null)) _source = value ? this.source : default(SourceChannel?);; }
    }
    private bool ShouldSerializesource() => sourceSpecified;
    private void Resetsource() => sourceSpecified = false;

  }
  
    
        
        /// <summary>
        /// Has the request's members plus nErrorCode, with the tags shifted: nErrorCode 1, nRoleID
        /// 2, source 3 and arrOperateItemInfo 4. Because the layouts differ, a request and a
        /// response cannot be read as each other.
        /// </summary>
        [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"PDBDeleteItemResp")]
    public class PDBDeleteItemResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    /// <summary>
    /// An absent code reads as 0 through the getter. Presence shows only through
    /// nErrorCodeSpecified.
    /// </summary>
    private  System.Nullable<int> _nErrorCode;

    
    private  System.Nullable<long> _nRoleID;

    
    private readonly global::System.Collections.Generic.List<OperateItemInfo> _arrOperateItemInfo = new global::System.Collections.Generic.List<OperateItemInfo>();

    
    private  System.Nullable<SourceChannel> _source;

    public PDBDeleteItemResp()
    {
    }
    
              
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      
    /// <summary>
    /// ZigZag maps signed values to small unsigned ones, for example -1 to 1 and 1 to 2. A negative
    /// code then fits in one byte instead of the ten bytes TwosComplement uses for a negative int.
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
      get => _nErrorCode != null;
      // Same toggle rule: setting true on an absent code stores 0 and sends it.
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : default(int?);; }
    }
    private bool ShouldSerializenErrorCode() => nErrorCodeSpecified;
    private void ResetnErrorCode() => nErrorCodeSpecified = false;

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
      get => _nRoleID != null;
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : default(long?);; }
    }
    private bool ShouldSerializenRoleID() => nRoleIDSpecified;
    private void ResetnRoleID() => nRoleIDSpecified = false;

    /// <summary>
    /// This list is tag 4 here but tag 3 in PDBDeleteItemReq.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"arrOperateItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OperateItemInfo> arrOperateItemInfo
    {
      get { return _arrOperateItemInfo; }
    }
  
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
      get => _source != null;
      set { if (value == (_source == null)) _source = value ? this.source : default(SourceChannel?);; }
    }
    private bool ShouldSerializesource() => sourceSpecified;
    private void Resetsource() => sourceSpecified = false;

  }
  
    
        
        /// <summary>
        /// Carries a role id (tag 1), an avatar type (tag 2) and an AvatarInfo message (tag 3).
        /// </summary>
        [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"PDBUpdateAvatarReq")]
    public class PDBUpdateAvatarReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    private  System.Nullable<long> _nRoleID;

    
    private  System.Nullable<AvatarType> _avatarType;

    
    /// <summary>
    /// A plain reference with no Specified flag: null is the absent state and is not written.
    /// </summary>
    private AvatarInfo _stAvatarInfo;

    public PDBUpdateAvatarReq()
    {
    }
    
              
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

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
      get => _nRoleID != null;
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : default(long?);; }
    }
    private bool ShouldSerializenRoleID() => nRoleIDSpecified;
    private void ResetnRoleID() => nRoleIDSpecified = false;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"avatarType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AvatarType avatarType
    {
      // An absent type reads as enmAvatarType_Normal, yet it is not sent unless it is assigned or
      // enabled through avatarTypeSpecified.
      get { return _avatarType ?? AvatarType.enmAvatarType_Normal; }
      set { _avatarType = value; }
    }


    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool avatarTypeSpecified
    {
      get => _avatarType != null;
      // Enabling this on an absent value stores enmAvatarType_Normal explicitly, so it is then
      // sent.
      set { if (value == (_avatarType == null)) _avatarType = value ? this.avatarType : default(AvatarType?);; }
    }
    private bool ShouldSerializeavatarType() => avatarTypeSpecified;
    private void ResetavatarType() => avatarTypeSpecified = false;

    /// <summary>
    /// DefaultValue(null) marks null as the default for XmlSerializer and designers, matching the
    /// absent state of the backing field.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stAvatarInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public AvatarInfo stAvatarInfo
    {
      get { return _stAvatarInfo; }
      set { _stAvatarInfo = value; }
    }
  }
  
    
        
        /// <summary>
        /// Holds only an error code (tag 1, ZigZag) and the role id (tag 2), with no avatar data
        /// echoed back.
        /// </summary>
        [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"PDBUpdateAvatarResp")]
    public class PDBUpdateAvatarResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    private  System.Nullable<int> _nErrorCode;

    
    private  System.Nullable<long> _nRoleID;

    public PDBUpdateAvatarResp()
    {
    }
    
              
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      
    /// <summary>
    /// Uses ZigZag, as the other responses do, so negative codes stay one byte when small.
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
      get => _nErrorCode != null;
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : default(int?);; }
    }
    private bool ShouldSerializenErrorCode() => nErrorCodeSpecified;
    private void ResetnErrorCode() => nErrorCodeSpecified = false;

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
      get => _nRoleID != null;
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : default(long?);; }
    }
    private bool ShouldSerializenRoleID() => nRoleIDSpecified;
    private void ResetnRoleID() => nRoleIDSpecified = false;

  }
  
    
        
        /// <summary>
        /// Carries a role id (tag 1) and a list of ItemExtra entries (tag 2), with no source
        /// channel.
        /// </summary>
        [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"PDBSaleItemReq")]
    public class PDBSaleItemReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    private  System.Nullable<long> _nRoleID;

    
    /// <summary>
    /// Never null. Decoded entries are added to this same instance, and an empty list writes no tag
    /// 2 at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemExtra> _arrItemExtra = new global::System.Collections.Generic.List<ItemExtra>();

    public PDBSaleItemReq()
    {
    }
    
              
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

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
      get => _nRoleID != null;
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : default(long?);; }
    }
    private bool ShouldSerializenRoleID() => nRoleIDSpecified;
    private void ResetnRoleID() => nRoleIDSpecified = false;

    [global::ProtoBuf.ProtoMember(2, Name=@"arrItemExtra", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemExtra> arrItemExtra
    {
      get { return _arrItemExtra; }
    }
  }
  
    
        
        /// <summary>
        /// Has the same two-field shape as PDBUpdateAvatarResp: an error code on tag 1, then the
        /// role id on tag 2.
        /// </summary>
        [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"PDBSaleItemResp")]
    public class PDBSaleItemResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    private  System.Nullable<int> _nErrorCode;

    
    private  System.Nullable<long> _nRoleID;

    public PDBSaleItemResp()
    {
    }
    
              
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      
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
      get => _nErrorCode != null;
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : default(int?);; }
    }
    private bool ShouldSerializenErrorCode() => nErrorCodeSpecified;
    private void ResetnErrorCode() => nErrorCodeSpecified = false;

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
      get => _nRoleID != null;
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : default(long?);; }
    }
    private bool ShouldSerializenRoleID() => nRoleIDSpecified;
    private void ResetnRoleID() => nRoleIDSpecified = false;

  }
  
    
        
        /// <summary>
        /// Carries a role id, an item instance id and a target level on tags 1 to 3. All three are
        /// optional scalars with the same presence rules as above.
        /// </summary>
        [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"PDBLevelUpItemReq")]
    public class PDBLevelUpItemReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    private  System.Nullable<long> _nRoleID;

    
    /// <summary>
    /// Absent reads as 0 through the getter. As with nRoleID, only nItemInsIDSpecified
    /// distinguishes an unset id from id 0.
    /// </summary>
    private  System.Nullable<long> _nItemInsID;

    
    private  System.Nullable<int> _nNewLevel;

    public PDBLevelUpItemReq()
    {
    }
    
              
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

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
      get => _nRoleID != null;
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : default(long?);; }
    }
    private bool ShouldSerializenRoleID() => nRoleIDSpecified;
    private void ResetnRoleID() => nRoleIDSpecified = false;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nItemInsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nItemInsID
    {
      get { return _nItemInsID ?? default(long); }
      set { _nItemInsID = value; }
    }


    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemInsIDSpecified
    {
      get => _nItemInsID != null;
      set { if (value == (_nItemInsID == null)) _nItemInsID = value ? this.nItemInsID : default(long?);; }
    }
    private bool ShouldSerializenItemInsID() => nItemInsIDSpecified;
    private void ResetnItemInsID() => nItemInsIDSpecified = false;

    /// <summary>
    /// Sent with TwosComplement, so a negative level would take ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nNewLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nNewLevel
    {
      // An absent level reads as 0, so a receiver cannot tell "level 0 requested" from "no level
      // given" without nNewLevelSpecified.
      get { return _nNewLevel ?? default(int); }
      set { _nNewLevel = value; }
    }


    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nNewLevelSpecified
    {
      get => _nNewLevel != null;
      // Enabling this on an absent level stores 0 and sends it. Disabling it clears the field to
      // null, so it is omitted.
      set { if (value == (_nNewLevel == null)) _nNewLevel = value ? this.nNewLevel : default(int?);; }
    }
    private bool ShouldSerializenNewLevel() => nNewLevelSpecified;
    private void ResetnNewLevel() => nNewLevelSpecified = false;

  }
}

       
#pragma warning restore 1591
#pragma warning restore 0612
#pragma warning restore 3021
