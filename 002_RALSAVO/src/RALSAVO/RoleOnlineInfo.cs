/*
 * Defines a protobuf-net message describing a role's online status as fields 1 to 7: role ID,
 * online state, channel ID and name, room index, room type and room ID. Each field is kept in a
 * nullable backing value so that "never set" differs from "set to the default value". The public
 * property reads back a fixed default when the field is unset. The Specified flag exposes whether
 * the field is set, and the ShouldSerialize methods let the serializer skip unset fields on write.
 */
namespace RALSAVO
{
  	using System;
	using ProtoBuf;
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RoleOnlineInfo")]
	public class RoleOnlineInfo : global::ProtoBuf.IExtensible
	{
		private long? _nRoleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			// Reading an unset ID yields 0, which cannot be told apart from an explicit 0 without
			// checking nRoleIDSpecified.
			get { return _nRoleID??default(long); }
			// Any assignment, even of 0, marks the field as present, so it will be written.
			set { _nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return _nRoleID != null; }
			// Acts only when the flag actually changes. True on an unset field stores the current
			// default (0) so the field becomes explicitly present. False drops the value back to
			// null. Setting true when already set keeps the stored value.
			set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
		}
		/// <summary>
		/// protobuf-net finds this method by its name and skips field 1 on write when it returns
		/// false.
		/// </summary>
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		
		private OnlineState? _onlineState;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"onlineState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public OnlineState onlineState
		{
			// An unset state reads as enmOnlineState_Normal rather than the enum's zero value.
			get { return _onlineState??OnlineState.enmOnlineState_Normal; }
			set { _onlineState = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool onlineStateSpecified
		{
			get { return _onlineState != null; }
			set { if (value == (_onlineState == null)) _onlineState = value ? this.onlineState : (OnlineState?)null; }
		}
		private bool ShouldSerializeonlineState() { return onlineStateSpecified; }
		private void ResetonlineState() { onlineStateSpecified = false; }
		
		private int? _nChannelID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nChannelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nChannelID
		{
			// An unset channel reads as -1, not 0. With TwosComplement, a negative value such as
			// -1 takes a full ten-byte varint on the wire.
			get { return _nChannelID??-1; }
			set { _nChannelID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nChannelIDSpecified
		{
			get { return _nChannelID != null; }
			// Turning this on for an unset channel stores -1 explicitly, which is then serialized.
			set { if (value == (_nChannelID == null)) _nChannelID = value ? this.nChannelID : (int?)null; }
		}
		private bool ShouldSerializenChannelID() { return nChannelIDSpecified; }
		private void ResetnChannelID() { nChannelIDSpecified = false; }
		
		private string _szChannelName;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"szChannelName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szChannelName
		{
			// An unset name reads as an empty string, and assigning null makes the field unset
			// again.
			get { return _szChannelName ?? ""; }
			set { _szChannelName = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szChannelNameSpecified
		{
			get { return _szChannelName != null; }
			set { if (value == (_szChannelName == null)) _szChannelName = value ? this.szChannelName : (string)null; }
		}
		private bool ShouldSerializeszChannelName() { return szChannelNameSpecified; }
		private void ResetszChannelName() { szChannelNameSpecified = false; }
		
		private int? _nRoomIndex;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRoomIndex
		{
			// Reads -1 when unset, matching nChannelID and nRoomID.
			get { return _nRoomIndex??-1; }
			set { _nRoomIndex = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoomIndexSpecified
		{
			get { return _nRoomIndex != null; }
			set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? this.nRoomIndex : (int?)null; }
		}
		private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
		private void ResetnRoomIndex() { nRoomIndexSpecified = false; }
		
		private RoomType? _roomType;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public RoomType roomType
		{
			// Reads enmRoomType_None when unset.
			get { return _roomType??RoomType.enmRoomType_None; }
			set { _roomType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool roomTypeSpecified
		{
			get { return _roomType != null; }
			set { if (value == (_roomType == null)) _roomType = value ? this.roomType : (RoomType?)null; }
		}
		private bool ShouldSerializeroomType() { return roomTypeSpecified; }
		private void ResetroomType() { roomTypeSpecified = false; }
		
		private int? _nRoomID;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nRoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRoomID
		{
			get { return _nRoomID??-1; }
			set { _nRoomID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoomIDSpecified
		{
			get { return _nRoomID != null; }
			set { if (value == (_nRoomID == null)) _nRoomID = value ? this.nRoomID : (int?)null; }
		}
		private bool ShouldSerializenRoomID() { return nRoomIDSpecified; }
		private void ResetnRoomID() { nRoomIDSpecified = false; }
		/// <summary>
		/// Holds wire fields that match no member here, so they survive a read-write round trip. It
		/// stays null until protobuf-net asks for it.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing){
			// With createIfMissing false, returns whatever is stored, possibly null. With true, it
			// first creates one and stores it in extensionObject.
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}
