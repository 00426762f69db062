/*
 * Defines three protobuf-net messages for a keepsake update: a request carrying a role ID, a reply
 * carrying an error code, and a notification carrying a keepsake level and the next keepsake
 * value. The classes implement IReq, IResp and INoti respectively and share no state. Each stores
 * optional numbers in nullable fields, so unset and zero stay distinct, and reports 0 through the
 * getter when unset. Extension objects keep any unrecognised fields so they survive a read and
 * rewrite.
 */
using ProtoBuf;

namespace RALSAVO
{	
	//珍稀度并发消息请求
	[global::ProtoBuf.ProtoContract(Name=@"RLSKeepsakeUpdateReq")]
	[global::System.Serializable]
	public class RLSKeepsakeUpdateReq : global::ProtoBuf.IExtensible, IReq
	{
		public RLSKeepsakeUpdateReq() {}

		private long? _nRoleID;
		/// <summary>
		/// Null means the role ID was never set or received. ShouldSerializenRoleID then returns
		/// false and the field is left off the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return _nRoleID ?? default(long); }
			set { _nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return _nRoleID != null; }
			// Changes the field only on a real switch: true on an unset ID stores 0, and false on
			// a set ID drops it back to null.
			set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	//珍稀度并发消息回复
	[global::ProtoBuf.ProtoContract(Name=@"RLSKeepsakeUpdateResp")]
	[global::System.Serializable]
	public class RLSKeepsakeUpdateResp : global::ProtoBuf.IExtensible, IResp
	{
		public RLSKeepsakeUpdateResp() {}

		private int? _nErrorCode;
		/// <summary>
		/// ZigZag keeps negative error codes short on the wire: -2 is written as 3, a single byte.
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
	//珍稀度改变通知
	[global::ProtoBuf.ProtoContract(Name=@"RLSKeepsakeUpdateNoti")]
	[global::System.Serializable]
	public class RLSKeepsakeUpdateNoti : global::ProtoBuf.IExtensible, INoti
	{
		public RLSKeepsakeUpdateNoti() {}

		private int? _nKeepsakeLevel;
		/// <summary>
		/// Plain varint encoding, so a negative level would take ten bytes, while non-negative
		/// values up to 127 fit in one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nKeepsakeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nKeepsakeLevel
		{
			get { return _nKeepsakeLevel ?? default(int); }
			set { _nKeepsakeLevel = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool nKeepsakeLevelSpecified
		{
			get { return _nKeepsakeLevel != null; }
			set { if (value == (_nKeepsakeLevel == null)) _nKeepsakeLevel = value ? this.nKeepsakeLevel : (int?)null; }
		}
		private bool ShouldSerializenKeepsakeLevel() { return nKeepsakeLevelSpecified; }
		private void ResetnKeepsakeLevel() { nKeepsakeLevelSpecified = false; }

		private int? _nNextKeepsakeValue;
		/// <summary>
		/// Field number 2 must stay as is for both sides to decode the next value. Renaming the
		/// property is harmless because the wire carries only the number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nNextKeepsakeValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nNextKeepsakeValue
		{
			get { return _nNextKeepsakeValue ?? default(int); }
			set { _nNextKeepsakeValue = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool nNextKeepsakeValueSpecified
		{
			get { return _nNextKeepsakeValue != null; }
			set { if (value == (_nNextKeepsakeValue == null)) _nNextKeepsakeValue = value ? this.nNextKeepsakeValue : (int?)null; }
		}
		private bool ShouldSerializenNextKeepsakeValue() { return nNextKeepsakeValueSpecified; }
		private void ResetnNextKeepsakeValue() { nNextKeepsakeValueSpecified = false; }

		/// <summary>
		/// Stays null until Extensible.GetExtensionObject is called with createIfMissing set to
		/// true, which creates it on demand.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
