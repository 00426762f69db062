/*
 * Holds a protobuf-net message with three optional fields: a 64-bit role id, a 32-bit channel id
 * and a player channel state. Each field sits in a nullable backing field, so "never set" stays
 * distinct from "set to the default". The getters hide the null by returning a fallback, and the
 * Specified flags expose it. protobuf-net calls the private ShouldSerialize/Reset pairs so that
 * only fields holding a value are written. Fields read from the wire with tags this class does not
 * declare are kept in an extension object.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleChannelInfo")]
  public class RoleChannelInfo : global::ProtoBuf.IExtensible
  {
    public RoleChannelInfo() {}
    
    private long? _nRoleID = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      // An unset id reads as 0, the same as an id explicitly set to 0; only nRoleIDSpecified tells
      // them apart.
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
      // Changes the field only when presence would flip. True on an unset field stores the current
      // fallback (0), and false on a set field clears it back to null. Any other call does
      // nothing, so an existing value is kept.
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }
    private int? _nChannelID = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nChannelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nChannelID
    {
      get { return _nChannelID ?? default(int); }
      set { _nChannelID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nChannelIDSpecified
    {
      get { return _nChannelID != null; }
      set { if (value == (_nChannelID == null)) _nChannelID = value ? this.nChannelID : (int?)null; }
    }
    private bool ShouldSerializenChannelID() { return nChannelIDSpecified; }
    private void ResetnChannelID() { nChannelIDSpecified = false; }
    private PlayerChannelState? _playerChannelState = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playerChannelState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PlayerChannelState playerChannelState
    {
      // Unset reads as enmPlayerChannelState_None; once that member is assigned, it is written
      // even though it equals the fallback.
      get { return _playerChannelState ?? PlayerChannelState.enmPlayerChannelState_None; }
      set { _playerChannelState = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool playerChannelStateSpecified
    {
      get { return _playerChannelState != null; }
      set { if (value == (_playerChannelState == null)) _playerChannelState = value ? this.playerChannelState : (PlayerChannelState?)null; }
    }
    private bool ShouldSerializeplayerChannelState() { return playerChannelStateSpecified; }
    private void ResetplayerChannelState() { playerChannelStateSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net keeps unrecognised fields here; the object is created lazily, only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
