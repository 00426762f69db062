/*
 * Defines the protobuf-net message contracts for room and team changes: request and response pairs
 * for setting a role's team, changing a room's type and fetching room tips, plus notifications for
 * a host change, team lists, room details and per-role room info. Each optional scalar sits in a
 * nullable backing field, so "never set" can be told apart from a zero or default value. The
 * matching Specified, ShouldSerialize and Reset members expose that state to protobuf-net and
 * other serializers. Each response repeats the identifying fields of its request after an error
 * code at tag 1. Every class keeps an extension object, so fields this contract does not declare
 * are kept through a read and rewrite.
 */
namespace RALSAVO
{
	/// <summary>
	/// The numbers in the ProtoMember attributes below are each field's wire identity. Renumbering
	/// a tag changes the bytes written and read, while renaming the C# property does not.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GASChangeHostNoti")]
  	public class GASChangeHostNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  	{
		/// <summary>
		/// A null backing value means the field was neither assigned nor read from the wire. The
		/// getter then yields 0, and ShouldSerializenRoleID keeps the field out of the output.
		/// </summary>
		private long? _nRoleID;
		private long? _nNewHostID;
		private int? _nRoomIndex;
		/// <summary>
		/// Holds fields read from the wire whose tags this class does not declare, so protobuf-net
		/// can write them back out when the same instance is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// TwosComplement writes the value as a plain varint, so small non-negative ids stay short
		/// while any negative long costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			// Reading an unset field returns 0 without storing it, so reading alone never changes
			// nRoleIDSpecified.
			get { return _nRoleID == null ? default(long) : _nRoleID.Value; }
			// Any assignment, including 0, marks the field as present and makes it serialize.
			set { _nRoleID = value; }
		}
		/// <summary>
		/// XmlIgnore and Browsable(false) keep this flag out of XML output and property grids,
		/// where the value property already stands for the field.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return _nRoleID != null; }
			// Acts only when the requested state differs from the current one. True on an unset
			// field stores the getter's default (0 here), and false on a set field clears it back
			// to null. A repeated true leaves an existing value untouched. Example: on a fresh
			// message, nRoleIDSpecified = true makes nRoleID serialize as 0.
			set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
		}
		/// <summary>
		/// protobuf-net finds this method by the ShouldSerialize-plus-name convention and skips
		/// field 1 when it returns false. The Reset method below returns the field to the unset
		/// state through the same flag.
		/// </summary>
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		
		/// <summary>
		/// Uses the same optional pattern as nRoleID: it reads as 0 when unset and is written only
		/// after an assignment.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nNewHostID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nNewHostID
		{
			get { return _nNewHostID == null ? default(long) : _nNewHostID.Value; }
			set { _nNewHostID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool nNewHostIDSpecified
		{
			get { return _nNewHostID != null; }
			set { if (value == (_nNewHostID == null)) _nNewHostID = value ? this.nNewHostID : (long?)null; }
		}
		private bool ShouldSerializenNewHostID() { return nNewHostIDSpecified; }
		private void ResetnNewHostID() { nNewHostIDSpecified = false; }
		
		/// <summary>
		/// An unset index and a real index 0 both read as 0. Only nRoomIndexSpecified tells them
		/// apart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRoomIndex
		{
			get { return _nRoomIndex == null ? default(int) : _nRoomIndex.Value; }
			set { _nRoomIndex = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool nRoomIndexSpecified
		{
			get { return _nRoomIndex != null; }
			set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? this.nRoomIndex : (int?)null; }
		}
		private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
		private void ResetnRoomIndex() { nRoomIndexSpecified = false; }
		
		/// <summary>
		/// The explicit interface implementation means this is reached only through an IExtensible
		/// reference. With createIfMissing false, it returns null until an extension object exists.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Request that carries a role id and a team. GASSetTeamResp, below, returns the same two
	/// fields after an error code.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GASSetTeamReq")]
  	public class GASSetTeamReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  	{
		private long? _nRoleID;
		/// <summary>
		/// Nullable, so an absent team can be told apart from enmTeam_Red, which the getter reports
		/// when nothing was set.
		/// </summary>
		private Team? _team;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return _nRoleID == null ? default(long) : _nRoleID.Value; }
			set { _nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return _nRoleID != null; }
			set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Team team
		{
			// An unset team reads as enmTeam_Red, so check teamSpecified before treating Red as
			// the value that was sent.
			get { return _team == null ? Team.enmTeam_Red : _team.Value; }
			set { _team = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool teamSpecified
		{
			get { return _team != null; }
			// Turning the flag on for an unset team stores enmTeam_Red, the getter's fallback, and
			// that value is then written on the wire.
			set { if (value == (_team == null)) _team = value ? this.team : (Team?)null; }
		}
		private bool ShouldSerializeteam() { return teamSpecified; }
		private void Resetteam() { teamSpecified = false; }
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Response to GASSetTeamReq. Because the error code takes tag 1, nRoleID and team move to tags
	/// 2 and 3, so the two types do not read each other's bytes correctly.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GASSetTeamResp")]
  	public class GASSetTeamResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  	{
		private int? _nErrorCode;
		private long? _nRoleID;
		private Team? _team;
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// ZigZag maps signed values to small varints (-1 becomes 1, 1 becomes 2), so a negative
		/// error code takes one byte instead of the ten a two's-complement varint needs. The
		/// reading side must use the same format for tag 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			// An unset code reads as 0. Nothing in this class decides which codes mean success.
			get { return _nErrorCode == null ? default(int) : _nErrorCode.Value; }
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return _nRoleID == null ? default(long) : _nRoleID.Value; }
			set { _nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return _nRoleID != null; }
			set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Team team
		{
			get { return _team == null ? Team.enmTeam_Red : _team.Value; }
			set { _team = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool teamSpecified
		{
			get { return _team != null; }
			set { if (value == (_team == null)) _team = value ? this.team : (Team?)null; }
		}
		private bool ShouldSerializeteam() { return teamSpecified; }
		private void Resetteam() { teamSpecified = false; }
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}	
	
	/// <summary>
	/// Both repeated fields are created once and exposed without setters. Callers fill them with
	/// Add, and deserialization appends into the same list instances.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GASTeamUpdatedNoti")]
  	public class GASTeamUpdatedNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  	{
		/// <summary>
		/// Nothing in this class links entries of arrRoleID and arrTeam by position or checks that
		/// their counts match. Any pairing rests on the code that fills and reads them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<long> _arrRoleID = new global::System.Collections.Generic.List<long>();
		private readonly global::System.Collections.Generic.List<Team> _arrTeam = new global::System.Collections.Generic.List<Team>();
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// Without IsPacked, each id is written as its own tag-1 entry. An empty list writes
		/// nothing, so an empty list and an omitted field read back the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name="arrRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> arrRoleID { get { return _arrRoleID; } }
		
		/// <summary>
		/// Each Team is written as its integer value under tag 2, one entry per element, in list
		/// order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name="arrTeam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<Team> arrTeam { get { return _arrTeam; } }
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Notification that wraps a single nested RoomDetailInfo message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GASRoomDetailUpdatedNoti")]
  	public class GASRoomDetailUpdatedNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  	{
		private RoomDetailInfo _stRoomDetailInfo = null;
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// DataFormat.Default encodes the nested object as a length-delimited sub-message. With
		/// DefaultValue(null), a null reference writes nothing, and a message without field 1 reads
		/// back with this property still null, so readers must check it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="stRoomDetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoomDetailInfo stRoomDetailInfo
		{
			get { return _stRoomDetailInfo; }
			set { _stRoomDetailInfo = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Notification that wraps a single nested RoleRoomGeneralInfo message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GASRoleRoomInfoUpdatedNoti")]
  	public class GASRoleRoomInfoUpdatedNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  	{
		private RoleRoomGeneralInfo _stRoleRoomGeneralInfo = null;
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// Follows the same null-means-absent rule as stRoomDetailInfo: null is not written, and it
		/// stays null when tag 1 is missing from the input.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="stRoleRoomGeneralInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoleRoomGeneralInfo stRoleRoomGeneralInfo
		{
			get { return _stRoleRoomGeneralInfo; }
			set { _stRoleRoomGeneralInfo = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Request that names a role, a room index and a room type, each optional and written only when
	/// set.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GASChangeRoomTypeReq")]
  	public class GASChangeRoomTypeReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  	{
		private long? _nRoleID;
		private int? _nRoomIndex;
		private RoomType? _roomType;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return _nRoleID == null ? default(long) : _nRoleID.Value; }
			set { _nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return _nRoleID != null; }
			set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRoomIndex
		{
			get { return _nRoomIndex == null ? default(int) : _nRoomIndex.Value; }
			set { _nRoomIndex = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool nRoomIndexSpecified
		{
			get { return _nRoomIndex != null; }
			set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? this.nRoomIndex : (int?)null; }
		}
		private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
		private void ResetnRoomIndex() { nRoomIndexSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="roomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public RoomType roomType
		{
			// An unset roomType reads as enmRoomType_Common, so roomTypeSpecified is the only way
			// to know the type was actually sent.
			get { return _roomType == null ? RoomType.enmRoomType_Common : _roomType.Value; }
			set { _roomType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool roomTypeSpecified
		{
			get { return _roomType != null; }
			// Turning the flag on for an unset field stores enmRoomType_Common, which is then
			// serialized as an explicit value.
			set { if (value == (_roomType == null)) _roomType = value ? this.roomType : (RoomType?)null; }
		}
		private bool ShouldSerializeroomType() { return roomTypeSpecified; }
		private void ResetroomType() { roomTypeSpecified = false; }
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Response to GASChangeRoomTypeReq. The error code takes tag 1 and shifts the request's three
	/// fields to tags 2 to 4, so the request and response layouts differ on the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GASChangeRoomTypeResp")]
  	public class GASChangeRoomTypeResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  	{
		private int? _nErrorCode;
		private long? _nRoleID;
		private int? _nRoomIndex;
		private RoomType? _roomType;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			get { return _nErrorCode == null ? default(int) : _nErrorCode.Value; }
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return _nRoleID == null ? default(long) : _nRoleID.Value; }
			set { _nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return _nRoleID != null; }
			set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRoomIndex
		{
			get { return _nRoomIndex == null ? default(int) : _nRoomIndex.Value; }
			set { _nRoomIndex = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool nRoomIndexSpecified
		{
			get { return _nRoomIndex != null; }
			set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? this.nRoomIndex : (int?)null; }
		}
		private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
		private void ResetnRoomIndex() { nRoomIndexSpecified = false; }
		
		/// <summary>
		/// Here roomType is tag 4, while the request uses tag 3. Code that copies fields between
		/// the two types must go through the properties, not the raw bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="roomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public RoomType roomType
		{
			get { return _roomType == null ? RoomType.enmRoomType_Common : _roomType.Value; }
			set { _roomType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool roomTypeSpecified
		{
			get { return _roomType != null; }
			set { if (value == (_roomType == null)) _roomType = value ? this.roomType : (RoomType?)null; }
		}
		private bool ShouldSerializeroomType() { return roomTypeSpecified; }
		private void ResetroomType() { roomTypeSpecified = false; }
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Request that carries only a room index. If nRoomIndex is never assigned, the message
	/// serializes with no fields at all.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GASGetRoomTipsReq")]
  	public class GASGetRoomTipsReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  	{
		/// <summary>
		/// Unset reads as 0 but is not written, so the receiver sees the field as absent rather
		/// than as index 0.
		/// </summary>
		private int? _nRoomIndex;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRoomIndex
		{
			get { return _nRoomIndex == null ? default(int) : _nRoomIndex.Value; }
			set { _nRoomIndex = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool nRoomIndexSpecified
		{
			get { return _nRoomIndex != null; }
			set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? this.nRoomIndex : (int?)null; }
		}
		private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
		private void ResetnRoomIndex() { nRoomIndexSpecified = false; }
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Response that carries an error code, the room index and a list of per-role tip entries.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GASGetRoomTipsResp")]
  	public class GASGetRoomTipsResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  	{
		private int? _nErrorCode;
		private int? _nRoomIndex;
		/// <summary>
		/// Created once and never replaced, so arrRoleList is never null. An empty response leaves
		/// it with zero entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RoleRoomTipsInfo> _arrRoleList = new global::System.Collections.Generic.List<RoleRoomTipsInfo>();
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			get { return _nErrorCode == null ? default(int) : _nErrorCode.Value; }
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRoomIndex
		{
			get { return _nRoomIndex == null ? default(int) : _nRoomIndex.Value; }
			set { _nRoomIndex = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
		public bool nRoomIndexSpecified
		{
			get { return _nRoomIndex != null; }
			set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? this.nRoomIndex : (int?)null; }
		}
		private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
		private void ResetnRoomIndex() { nRoomIndexSpecified = false; }
		
		/// <summary>
		/// Each RoleRoomTipsInfo is written as a separate length-delimited sub-message under tag 3.
		/// Reading appends the decoded entries to the existing list in wire order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name="arrRoleList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RoleRoomTipsInfo> arrRoleList { get { return _arrRoleList; } }
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
