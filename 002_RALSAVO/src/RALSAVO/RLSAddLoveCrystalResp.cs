/*
 * Reply with an error code and two optional int values, built the same way as the request: each
 * value is a nullable store behind a getter that returns 0 when the value is absent. Field numbers
 * 1 to 3 fix the wire layout, so renumbering would break peers that decode these tags.
 */
namespace RALSAVO {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSAddLoveCrystalResp")]
	public class RLSAddLoveCrystalResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		
		private int? _nErrorCode;
		/// <summary>
		/// ZigZag keeps negative codes short on the wire. For example, -1 becomes 1 and fits in one
		/// byte, where a plain two's-complement varint of -1 takes ten bytes.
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
			set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		/// <summary>
		/// Unlike the error code, this value uses two's complement, so a negative old value costs
		/// ten bytes.
		/// </summary>
		private int? _nOldValue;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nOldValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nOldValue
		{
			get { return _nOldValue ?? default(int); }
			set { _nOldValue = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nOldValueSpecified
		{
			get { return _nOldValue != null; }
			set { if (value == (_nOldValue == null)) _nOldValue = value ? this.nOldValue : (int?)null; }
		}
		private bool ShouldSerializenOldValue() { return nOldValueSpecified; }
		private void ResetnOldValue() { nOldValueSpecified = false; }
		
		private int? _nNewValue;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nNewValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nNewValue
		{
			get { return _nNewValue ?? default(int); }
			set { _nNewValue = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nNewValueSpecified
		{
			get { return _nNewValue != null; }
			// When nNewValueSpecified is set to true on an absent value, the value becomes 0
			// rather than staying unset. Setting it to false on a present value clears the value,
			// so it is not serialized.
			set { if (value == (_nNewValue == null)) _nNewValue = value ? this.nNewValue : (int?)null; }
		}
		private bool ShouldSerializenNewValue() { return nNewValueSpecified; }
		private void ResetnNewValue() { nNewValueSpecified = false; }
		
		/// <summary>
		/// Keeps any fields this contract does not declare, so they survive when a message is read
		/// and written again. GetExtensionObject creates this store only when createIfMissing is
		/// true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
