/*
 * Defines one protobuf-net request contract carrying a role ID, a friend ID, a signed intimacy
 * change and an integer type code. Each member lives in a nullable field and reads as 0 when
 * unset. A member is written only after it has been assigned, as reported through its Specified
 * property and the private ShouldSerialize method that the serializer looks for.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSUpdateFriendIntimacyReq")]
	public class RLSUpdateFriendIntimacyReq : global::ProtoBuf.IExtensible
		, global::ProtoBuf.IReq
	{
		/// <summary>
		/// Null marks an unassigned role ID; an explicitly assigned 0 is still sent.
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
            set { if(value == (_roleID==null)) _roleID = value? this.roleID : default(long?); }
		}
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }


        /// <summary>
        /// Tag 2 holds the other party's ID; like every tag here, its number must stay fixed for
        /// peers to decode it.
        /// </summary>
        private long? _friendID = default(long?);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long friendID
		{
			get { return _friendID ?? default(long); }
			set { _friendID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool friendIDSpecified
		{
			get { return _friendID != null; }
            set { if(value == (_friendID==null)) _friendID = value? this.friendID : default(long?); }
		}
        private bool ShouldSerializefriendID() { return friendIDSpecified; }
        private void ResetfriendID() { friendIDSpecified = false; }


        /// <summary>
        /// Under TwosComplement a negative change such as -5 is written as a ten-byte varint, and
        /// an assigned 0 is still present and sent.
        /// </summary>
        private int? _intimacyChange = default(int?);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"intimacyChange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int intimacyChange
		{
			get { return _intimacyChange ?? default(int); }
			set { _intimacyChange = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool intimacyChangeSpecified
		{
			get { return _intimacyChange != null; }
            // Setting true on an absent change stores 0 as an explicit value, setting false clears
            // it, and a request that matches the current state does nothing.
            set { if(value == (_intimacyChange==null)) _intimacyChange = value? this.intimacyChange : default(int?); }
		}
        private bool ShouldSerializeintimacyChange() { return intimacyChangeSpecified; }
        private void ResetintimacyChange() { intimacyChangeSpecified = false; }


        /// <summary>
        /// Unlike the friend type fields in the other messages, nType is a plain int with no enum
        /// default, so an unset value reads as 0.
        /// </summary>
        private int? _nType = default(int?);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType
		{
			get { return _nType ?? default(int); }
			set { _nType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nTypeSpecified
		{
			get { return _nType != null; }
            set { if(value == (_nType==null)) _nType = value? this.nType : default(int?); }
		}
        private bool ShouldSerializenType() { return nTypeSpecified; }
        private void ResetnType() { nTypeSpecified = false; }

		/// <summary>
		/// The serializer creates this lazily to keep any undeclared tags read from the wire, so
		/// they are written back out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
