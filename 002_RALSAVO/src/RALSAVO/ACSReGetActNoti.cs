/*
 * Describes a notification carrying a role ID and a list of ActivityType values for protobuf-net.
 */
namespace RALSAVO {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSReGetActNoti")]
  public class ACSReGetActNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti {
    private long? _roleID;
    /// <summary>
    /// Created once and readonly, so actType is never null; callers add or remove entries in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ActivityType> _actType = new global::System.Collections.Generic.List<ActivityType>();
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
      set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
    }
    private bool ShouldSerializeroleID() { return roleIDSpecified; }
    private void ResetroleID() { roleIDSpecified = false; }

    /// <summary>
    /// No IsPacked is set, so each enum value is written as its own field-2 entry with two's
    /// complement encoding; a negative enum value would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"actType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ActivityType> actType {
      get { return _actType; }
    }
  }
}
