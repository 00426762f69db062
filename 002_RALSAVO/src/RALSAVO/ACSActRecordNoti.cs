/*
 * Carries a role ID, an activity type and a list of ActRecordInfo entries as protobuf-net fields
 * 1, 2 and 3. Each scalar is kept in a nullable field, so an unset value can be told apart from
 * one set to its default. The getters hide this by returning a default. The Specified properties
 * and the ShouldSerialize/Reset pairs expose and control it during serialization. The list is
 * created with the object and only ever read, so callers fill it in place.
 */
namespace RALSAVO {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSActRecordNoti")]
  public class ACSActRecordNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti {
    private long? _roleID;
    private ActivityType? _actType;
    private readonly global::System.Collections.Generic.List<ActRecordInfo> _actRecordInfoList = new global::System.Collections.Generic.List<ActRecordInfo>();
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roleID {
      get { return _roleID ?? default(long); }
      set { _roleID = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roleIDSpecified {
      get { return _roleID != null; }
      // Acts only when the requested state differs from the current one. Setting true on an unset
      // field stores the getter's default, 0, and makes it present. Setting false clears it.
      set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool actTypeSpecified {
      get { return _actType != null; }
      set { if (value == (_actType == null)) _actType = value ? this.actType : (ActivityType?)null; }
    }

    private bool ShouldSerializeroleID() { return roleIDSpecified; }
    private void ResetroleID() { roleIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"actType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ActivityType actType {
      get { return _actType ?? ActivityType.enmActivityType_None; }
      set { _actType = value; }
    }
    private bool ShouldSerializeactType() { return actTypeSpecified; }
    private void ResetactType() { actTypeSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, Name=@"actRecordInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ActRecordInfo> actRecordInfoList {
      get { return _actRecordInfoList; }
    }
  }
}
