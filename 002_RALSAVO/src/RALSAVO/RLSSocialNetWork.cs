/*
 * Defines four protobuf-net messages for friend interactions. One request and reply pair updates
 * the recent interaction time with one friend, and the other sends a list of gift items to a
 * friend. Requests implement IReq and replies IResp, and the classes share no state. Optional
 * numbers live in nullable fields, so an unset field and zero stay distinct even though the getter
 * returns 0 for both, and protobuf-net skips unset fields through the ShouldSerialize methods.
 * Each class keeps unknown wire fields in its own extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{	
	[global::ProtoBuf.ProtoContract(Name=@"RLSUpdateRecentInteractionTimeReq")]
	[global::System.Serializable]
	public class RLSUpdateRecentInteractionTimeReq : global::ProtoBuf.IExtensible, IReq
	{
		public RLSUpdateRecentInteractionTimeReq() {}

		private long? _friendID;
		/// <summary>
		/// Uses wire tag 2, the same tag the reply uses for its friend ID. The request declares no
		/// field 1, so a field 1 arriving here lands in the extension object.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long friendID
		{
			get { return _friendID ?? default(long); }
			set { _friendID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool friendIDSpecified
		{
			get { return _friendID != null; }
			// Acts only on a change: true on an unset ID stores 0, and false on a set ID clears it
			// back to null.
			set { if (value == (_friendID == null)) _friendID = value ? this.friendID : (long?)null; }
		}
		private bool ShouldSerializefriendID() { return friendIDSpecified; }
		private void ResetfriendID() { friendIDSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"RLSUpdateRecentInteractionTimeResp")]
	[global::System.Serializable]
	public class RLSUpdateRecentInteractionTimeResp : global::ProtoBuf.IExtensible, IResp
	{
		public RLSUpdateRecentInteractionTimeResp() {}

		private int? _nErrorCode;
		/// <summary>
		/// ZigZag keeps negative error codes compact: -3 is written as 5, one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		private long? _friendID;
		/// <summary>
		/// Carries a friend ID under tag 2. When the field is absent the getter returns 0, so check
		/// friendIDSpecified before treating 0 as a real ID.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long friendID
		{
			get { return _friendID ?? default(long); }
			set { _friendID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool friendIDSpecified
		{
			get { return _friendID != null; }
			set { if (value == (_friendID == null)) _friendID = value ? this.friendID : (long?)null; }
		}
		private bool ShouldSerializefriendID() { return friendIDSpecified; }
		private void ResetfriendID() { friendIDSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"RLSSendGiftToFriendReq")]
	[global::System.Serializable]
	public class RLSSendGiftToFriendReq : global::ProtoBuf.IExtensible, IReq
	{
		public RLSSendGiftToFriendReq() {}

		private long? _friendID;
		/// <summary>
		/// Here the friend ID uses tag 1, unlike the interaction-time request, which uses tag 2 for
		/// the same name.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long friendID
		{
			get { return _friendID ?? default(long); }
			set { _friendID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool friendIDSpecified
		{
			get { return _friendID != null; }
			set { if (value == (_friendID == null)) _friendID = value ? this.friendID : (long?)null; }
		}
		private bool ShouldSerializefriendID() { return friendIDSpecified; }
		private void ResetfriendID() { friendIDSpecified = false; }

		/// <summary>
		/// Read-only list of gift items. Each entry is written as its own field 2 record, encoded
		/// according to ItemBase's contract. Deserialization appends to this list, and an empty
		/// list sends nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ItemBase> _arrGiftList = new global::System.Collections.Generic.List<ItemBase>();
		[global::ProtoBuf.ProtoMember(2, Name=@"arrGiftList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ItemBase> arrGiftList
		{
			get { return _arrGiftList; }
		}

		/// <summary>
		/// Created on demand through Extensible.GetExtensionObject. It holds fields this class does
		/// not declare so they can be written back.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"RLSSendGiftToFriendResp")]
	[global::System.Serializable]
	public class RLSSendGiftToFriendResp : global::ProtoBuf.IExtensible, IResp
	{
		public RLSSendGiftToFriendResp() {}

		private int? _nErrorCode;
		/// <summary>
		/// Error code in ZigZag form. When it is unset, nErrorCodeSpecified is false and the getter
		/// reports 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
