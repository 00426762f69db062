/*
 * Encodes a stamina-receive request as a protobuf-net message with an optional sender ID and an
 * optional stamina count. Each is held in a nullable field, so unset and zero stay distinct.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{	
	[global::ProtoBuf.ProtoContract(Name=@"RLSReceiveStaminaReq")]
	[global::System.Serializable]
	public class RLSReceiveStaminaReq : global::ProtoBuf.IExtensible, IReq
	{
		public RLSReceiveStaminaReq() {}

		private long? _senderID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"senderID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long senderID
		{
			get { return _senderID ?? default(long); }
			set { _senderID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool senderIDSpecified
		{
			get { return _senderID != null; }
			// Switching to true on an unset sender ID stores 0 and marks it for serialization.
			// Switching to false discards the stored ID.
			set { if (value == (_senderID == null)) _senderID = value ? this.senderID : (long?)null; }
		}
		private bool ShouldSerializesenderID() { return senderIDSpecified; }
		private void ResetsenderID() { senderIDSpecified = false; }

		private long? _staminaCount;
		/// <summary>
		/// A 64-bit count written as a plain varint. The getter yields 0 when the count is absent,
		/// so callers that must tell zero from missing should check staminaCountSpecified.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"staminaCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long staminaCount
		{
			get { return _staminaCount ?? default(long); }
			set { _staminaCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool staminaCountSpecified
		{
			get { return _staminaCount != null; }
			set { if (value == (_staminaCount == null)) _staminaCount = value ? this.staminaCount : (long?)null; }
		}
		private bool ShouldSerializestaminaCount() { return staminaCountSpecified; }
		private void ResetstaminaCount() { staminaCountSpecified = false; }

		/// <summary>
		/// Keeps unknown fields read from the wire so they are written back unchanged.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
