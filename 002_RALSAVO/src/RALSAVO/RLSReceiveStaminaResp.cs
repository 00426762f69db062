/*
 * Encodes the reply to a stamina-receive request as a protobuf-net message with an optional error
 * code and an optional 32-bit stamina count. Unset fields read back as 0 while their Specified
 * flags stay false.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{	
	[global::ProtoBuf.ProtoContract(Name=@"RLSReceiveStaminaResp")]
	[global::System.Serializable]
	public class RLSReceiveStaminaResp : global::ProtoBuf.IExtensible, IResp
	{
		public RLSReceiveStaminaResp() {}

		private int? _nErrorCode;
		/// <summary>
		/// ZigZag encoding, so a negative code such as -1 takes one byte (written as 1) rather than
		/// ten.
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

		/// <summary>
		/// Unlike the request's 64-bit count, this count is an int written as a plain varint.
		/// </summary>
		private int? _staminaCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"staminaCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int staminaCount
		{
			get { return _staminaCount ?? default(int); }
			set { _staminaCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool staminaCountSpecified
		{
			get { return _staminaCount != null; }
			set { if (value == (_staminaCount == null)) _staminaCount = value ? this.staminaCount : (int?)null; }
		}
		private bool ShouldSerializestaminaCount() { return staminaCountSpecified; }
		/// <summary>
		/// Sets the count back to unset through the Specified setter, leaving the getter returning
		/// 0.
		/// </summary>
		private void ResetstaminaCount() { staminaCountSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
