/*
 * Describes one room as a protobuf-net message: an optional general-info sub-message plus six
 * repeated lists of per-role sub-messages under tags 2 to 7. Each list is created once in its
 * field initializer and exposed only through a getter. protobuf-net fills each list by calling Add
 * on the existing instance, and callers can clear or fill it but never replace it or set it to
 * null. Deserializing into an instance that already holds data appends to these lists rather than
 * replacing them.
 */
namespace RALSAVO
{
  /// <summary>
  /// A room with everyone in it, lists paired by position.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoomDetailInfo")]
  public class RoomDetailInfo : global::ProtoBuf.IExtensible
  {
    public RoomDetailInfo() {}

    /// <summary>
    /// This field is null unless the sender included it, and a null value is not written, so
    /// readers must check it before use.
    /// </summary>
    private RoomGeneralInfo _stRoomGeneralInfo = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stRoomGeneralInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoomGeneralInfo stRoomGeneralInfo
    {
      get { return _stRoomGeneralInfo; }
      set { _stRoomGeneralInfo = value; }
    }

    private readonly global::System.Collections.Generic.List<RolePublicInfo> _arrPlayerPublicInfo = new global::System.Collections.Generic.List<RolePublicInfo>();
    /// <summary>
    /// Each player is written as one tag-2 entry in list order, and that order alone links an entry
    /// to the entry at the same index in the other player lists. Nothing in this class checks that
    /// the lengths match.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"arrPlayerPublicInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RolePublicInfo> arrPlayerPublicInfo
    {
      get { return _arrPlayerPublicInfo; }
    }

    private readonly global::System.Collections.Generic.List<AvatarInfo> _arrPlayerAvatarInfo = new global::System.Collections.Generic.List<AvatarInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"arrPlayerAvatarInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AvatarInfo> arrPlayerAvatarInfo
    {
      get { return _arrPlayerAvatarInfo; }
    }

    private readonly global::System.Collections.Generic.List<RolePublicInfo> _arrObserverPublicInfo = new global::System.Collections.Generic.List<RolePublicInfo>();
    /// <summary>
    /// Observer entries sit in a list of their own. An empty list writes nothing to the wire and
    /// reads back as an empty list, never null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"arrObserverPublicInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RolePublicInfo> arrObserverPublicInfo
    {
      get { return _arrObserverPublicInfo; }
    }

    private readonly global::System.Collections.Generic.List<RoleRoomDetailInfo> _arrPlayerRoomDetailInfo = new global::System.Collections.Generic.List<RoleRoomDetailInfo>();
    [global::ProtoBuf.ProtoMember(5, Name=@"arrPlayerRoomDetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RoleRoomDetailInfo> arrPlayerRoomDetailInfo
    {
      get { return _arrPlayerRoomDetailInfo; }
    }

    private readonly global::System.Collections.Generic.List<RoleLoverInfo> _arrRoleLoverInfo = new global::System.Collections.Generic.List<RoleLoverInfo>();
    [global::ProtoBuf.ProtoMember(6, Name=@"arrRoleLoverInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RoleLoverInfo> arrRoleLoverInfo
    {
      get { return _arrRoleLoverInfo; }
    }

    private readonly global::System.Collections.Generic.List<RoleGuildInfo> _arrRoleGuildInfo = new global::System.Collections.Generic.List<RoleGuildInfo>();
    [global::ProtoBuf.ProtoMember(7, Name=@"arrRoleGuildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RoleGuildInfo> arrRoleGuildInfo
    {
      get { return _arrRoleGuildInfo; }
    }

    /// <summary>
    /// Stays null until an unmapped tag is read, then holds that data so it is written out again
    /// with the room.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
