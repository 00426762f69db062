/*
 * Defines the protobuf-net contracts for fetching a role's friends of one friend type. The request
 * holds a role ID and a type. The response holds an error code, the same two values and a repeated
 * list of FriendSimpleInfo entries. Scalars use the nullable-field pattern: the getter returns a
 * default when unset, and the Specified and ShouldSerialize members let only assigned values reach
 * the wire. The list has no presence flag and is never null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetFriendListReq")]
	public class RLSGetFriendListReq : global::ProtoBuf.IExtensible
		, global::ProtoBuf.IReq
	{
		/// <summary>
		/// Null marks a role ID that was never assigned, in which case roleID returns 0.
		/// </summary>
		private long? _roleID = default(long?);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long roleID
		{
			get { return _roleID ?? default(long); }
			set { _roleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool roleIDSpecified
		{
			get { return _roleID != null; }
            // Only a change of state has effect: true on an absent field stores 0 as an explicit
            // value, and false on a present field clears it.
            set { if(value == (_roleID==null)) _roleID = value? this.roleID : default(long?); }
		}
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }


        private FriendType? _friendType = default(FriendType?);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public FriendType friendType
		{
			// An absent type reads as enmFriendType_None, the same as an explicit None, but only
			// the explicit one is serialized.
			get { return _friendType ?? FriendType.enmFriendType_None; }
			set { _friendType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool friendTypeSpecified
		{
			get { return _friendType != null; }
            set { if(value == (_friendType==null)) _friendType = value? this.friendType : default(FriendType?); }
		}
        private bool ShouldSerializefriendType() { return friendTypeSpecified; }
        private void ResetfriendType() { friendTypeSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetFriendListResp")]
	public class RLSGetFriendListResp : global::ProtoBuf.IExtensible
        , global::ProtoBuf.IResp
	{
		private int? _nErrorCode = default(int?);
		/// <summary>
		/// ZigZag maps signed values to small varints, for example -1 to 1 and 1 to 2, so a
		/// negative error code takes one byte; the peer must decode tag 1 with the same format.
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
			get { return _nErrorCode != null; }
            set { if(value == (_nErrorCode==null)) _nErrorCode = value? this.nErrorCode : default(int?); }
		}
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }


        /// <summary>
        /// roleID is tag 2 here but tag 1 in the request, because nErrorCode holds tag 1.
        /// </summary>
        private long? _roleID = default(long?);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long roleID
		{
			get { return _roleID ?? default(long); }
			set { _roleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool roleIDSpecified
		{
			get { return _roleID != null; }
            set { if(value == (_roleID==null)) _roleID = value? this.roleID : default(long?); }
		}
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }


        private FriendType? _friendType = default(FriendType?);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"friendType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public FriendType friendType
		{
			get { return _friendType ?? FriendType.enmFriendType_None; }
			set { _friendType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool friendTypeSpecified
		{
			get { return _friendType != null; }
            set { if(value == (_friendType==null)) _friendType = value? this.friendType : default(FriendType?); }
		}
        private bool ShouldSerializefriendType() { return friendTypeSpecified; }
        private void ResetfriendType() { friendTypeSpecified = false; }


        /// <summary>
        /// The list is readonly and created up front, so it is never null and the serializer adds
        /// decoded items to this same instance; merging into an existing object appends to its
        /// entries.
        /// </summary>
        private readonly List<FriendSimpleInfo> _friendidList = new List<FriendSimpleInfo>();
		/// <summary>
		/// There is no IsRequired or ShouldSerialize here: an empty list writes nothing, and each
		/// item is written as its own tag-4 record.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"friendidList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FriendSimpleInfo> friendidList { get { return _friendidList; } }

		/// <summary>
		/// The serializer creates this only when an undeclared tag must be stored, which lets
		/// unknown data round-trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
