/*
 * Describes a notification wrapping a single ActivityInfo as protobuf-net field 1.
 */
namespace RALSAVO {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSGetActivityInfoNoti")]
  public class ACSGetActivityInfoNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti {
    private ActivityInfo _activityInfo;
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// DefaultValue(null) marks null as the default, and a null activityInfo is left out when
    /// serializing; on reading, the field stays null if absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ActivityInfo activityInfo {
      get { return _activityInfo; }
      set { _activityInfo = value; }
    }
  }
}
