/*
 * Defines three protobuf-net message contracts for deleting a friend. The request carries a
 * deletee ID and a friend type. The response carries an error code followed by the same two
 * values, and the notification carries the IDs and names of both the deleter and the deletee plus
 * the type. Each scalar is held in a nullable field so that never being assigned differs from
 * holding zero or an empty string. The public getter hides that difference by returning a default,
 * while the matching Specified property and ShouldSerialize method report presence to the
 * serializer, so only assigned members are written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSDeleteFriendReq")]
	public class RLSDeleteFriendReq : global::ProtoBuf.IExtensible
		, global::ProtoBuf.IReq
	{
		/// <summary>
		/// Null means the value was never assigned or read; an explicitly assigned 0 is present and
		/// is still serialized.
		/// </summary>
		private long? _deleteeID = default(long?);
		/// <summary>
		/// Tag 1 is this member's identity on the wire, so changing the number breaks exchange with
		/// peers built on the current layout.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deleteeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long deleteeID
		{
			// An unset ID reads as 0, so this getter cannot tell 0 from absent; deleteeIDSpecified
			// can.
			get { return _deleteeID ?? default(long); }
			set { _deleteeID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool deleteeIDSpecified
		{
			get { return _deleteeID != null; }
            // The setter acts only when the requested state differs from the current one. With
            // _deleteeID null, setting true compares true == true and stores this.deleteeID, which
            // is 0, so the field becomes present with 0. Setting false on a present field stores
            // null, and setting true on a present field keeps its value.
            set { if(value == (_deleteeID==null)) _deleteeID = value? this.deleteeID : default(long?); }
		}
        /// <summary>
        /// protobuf-net calls ShouldSerializeX to decide whether to write member X and ResetX to
        /// clear it, so these private methods tie presence to the nullable field.
        /// </summary>
        private bool ShouldSerializedeleteeID() { return deleteeIDSpecified; }
        private void ResetdeleteeID() { deleteeIDSpecified = false; }


        private FriendType? _type = default(FriendType?);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public FriendType type
		{
			// An unset type reads as enmFriendType_None, yet an explicitly assigned
			// enmFriendType_None is present and written, so the two cases differ on the wire.
			get { return _type ?? FriendType.enmFriendType_None; }
			set { _type = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool typeSpecified
		{
			get { return _type != null; }
            set { if(value == (_type==null)) _type = value? this.type : default(FriendType?); }
		}
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }

		/// <summary>
		/// The serializer fills this lazily with any tags the class does not declare, so they
		/// survive a read followed by a write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// The error code takes tag 1 here, which moves deleteeID and type to tags 2 and 3, so this
	/// message's layout differs from the request's even for the shared fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSDeleteFriendResp")]
	public class RLSDeleteFriendResp : global::ProtoBuf.IExtensible
        , global::ProtoBuf.IResp
	{
		private int? _nErrorCode = default(int?);
		/// <summary>
		/// Under TwosComplement a value such as -1 takes ten bytes. RLSGetFriendListResp encodes
		/// its nErrorCode with ZigZag, where -1 takes one byte, so the format is fixed per message
		/// and must match the peer's.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nErrorCode
		{
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
            set { if(value == (_nErrorCode==null)) _nErrorCode = value? this.nErrorCode : default(int?); }
		}
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }


        private long? _deleteeID = default(long?);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"deleteeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long deleteeID
		{
			get { return _deleteeID ?? default(long); }
			set { _deleteeID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool deleteeIDSpecified
		{
			get { return _deleteeID != null; }
            set { if(value == (_deleteeID==null)) _deleteeID = value? this.deleteeID : default(long?); }
		}
        private bool ShouldSerializedeleteeID() { return deleteeIDSpecified; }
        private void ResetdeleteeID() { deleteeIDSpecified = false; }


        private FriendType? _type = default(FriendType?);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public FriendType type
		{
			get { return _type ?? FriendType.enmFriendType_None; }
			set { _type = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool typeSpecified
		{
			get { return _type != null; }
            set { if(value == (_type==null)) _type = value? this.type : default(FriendType?); }
		}
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Tags 1 and 2 hold the deleter's ID and name, tags 3 and 4 the deletee's, and tag 5 the
	/// friend type.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSDeleteFriendNoti")]
	public class RLSDeleteFriendNoti : global::ProtoBuf.IExtensible
        , global::ProtoBuf.INoti
	{

		private long? _deleterID = default(long?);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deleterID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long deleterID
		{
			get { return _deleterID ?? default(long); }
			set { _deleterID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool deleterIDSpecified
		{
			get { return _deleterID != null; }
            set { if(value == (_deleterID==null)) _deleterID = value? this.deleterID : default(long?); }
		}
        private bool ShouldSerializedeleterID() { return deleterIDSpecified; }
        private void ResetdeleterID() { deleterIDSpecified = false; }


        /// <summary>
        /// For strings, null rather than the empty string marks absence, so assigning "" makes the
        /// name present and writes an empty string.
        /// </summary>
        private string _deleterName = default(string);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"deleterName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string deleterName
		{
			// Callers never get null from this getter, even when nothing was received.
			get { return _deleterName ?? string.Empty; }
			set { _deleterName = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool deleterNameSpecified
		{
			get { return _deleterName != null; }
            // Setting true on an absent name stores string.Empty, because that is what the getter
            // returns for null.
            set { if(value == (_deleterName==null)) _deleterName = value? this.deleterName : default(string); }
		}
        private bool ShouldSerializedeleterName() { return deleterNameSpecified; }
        private void ResetdeleterName() { deleterNameSpecified = false; }


        private long? _deleteeID = default(long?);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"deleteeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long deleteeID
		{
			get { return _deleteeID ?? default(long); }
			set { _deleteeID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool deleteeIDSpecified
		{
			get { return _deleteeID != null; }
            set { if(value == (_deleteeID==null)) _deleteeID = value? this.deleteeID : default(long?); }
		}
        private bool ShouldSerializedeleteeID() { return deleteeIDSpecified; }
        private void ResetdeleteeID() { deleteeIDSpecified = false; }


        /// <summary>
        /// Same presence rules as deleterName: null means absent, and "" is a real value that is
        /// sent.
        /// </summary>
        private string _deleteeName = default(string);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"deleteeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string deleteeName
		{
			get { return _deleteeName ?? string.Empty; }
			set { _deleteeName = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool deleteeNameSpecified
		{
			get { return _deleteeName != null; }
            set { if(value == (_deleteeName==null)) _deleteeName = value? this.deleteeName : default(string); }
		}
        private bool ShouldSerializedeleteeName() { return deleteeNameSpecified; }
        private void ResetdeleteeName() { deleteeNameSpecified = false; }


        private FriendType? _type = default(FriendType?);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public FriendType type
		{
			// Absent and explicit None read the same here; typeSpecified separates them.
			get { return _type ?? FriendType.enmFriendType_None; }
			set { _type = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool typeSpecified
		{
			get { return _type != null; }
            set { if(value == (_type==null)) _type = value? this.type : default(FriendType?); }
		}
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }

		/// <summary>
		/// Holds unknown tags from the wire per instance, created only when the serializer asks
		/// with createIfMissing.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
