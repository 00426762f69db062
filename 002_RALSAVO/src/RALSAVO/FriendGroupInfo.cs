/*
 * Defines a protobuf-net message that carries an optional integer group ID under tag 1 and an
 * optional group name under tag 2. Each value sits in a nullable backing field, so null means
 * absent. The getters fall back to 0 or an empty string, and the paired Specified, ShouldSerialize
 * and Reset members read or clear that presence.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendGroupInfo")]
  public class FriendGroupInfo : global::ProtoBuf.IExtensible
  {
    public FriendGroupInfo() {}
    
    private int? _groupID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int groupID
    {
      get { return _groupID ?? default(int); }
      set { _groupID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool groupIDSpecified
    {
      get { return _groupID != null; }
      // This acts only when the requested state differs from the current one. Setting true while
      // _groupID is null stores the getter's 0, and setting false while it holds, say, 5 drops it
      // to null. A request that matches the current state changes nothing.
      set { if (value == (_groupID == null)) _groupID = value ? this.groupID : (int?)null; }
    }
    private bool ShouldSerializegroupID() { return groupIDSpecified; }
    private void ResetgroupID() { groupIDSpecified = false; }
    
    private string _groupName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"groupName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string groupName
    {
      // Assigning null through the setter leaves the name unspecified, and reads then return an
      // empty string.
      get { return _groupName ?? ""; }
      set { _groupName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool groupNameSpecified
    {
      get { return _groupName != null; }
      set { if (value == (_groupName == null)) _groupName = value ? this.groupName : default(string); }
    }
    private bool ShouldSerializegroupName() { return groupNameSpecified; }
    private void ResetgroupName() { groupNameSpecified = false; }
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
