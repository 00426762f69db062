/*
 * Reply with three optional ints: a ZigZag-encoded error code and two two's-complement counters.
 * Each field has its own nullable store, Specified flag, and ShouldSerialize and Reset pair.
 * Because presence is tracked per field, a reply can carry an error code without counts, and a
 * missing count reads as 0.
 */
namespace RALSAVO {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetTodayLoverTaskCountResp")]
	public class RLSGetTodayLoverTaskCountResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		
		private int? _nErrorCode;
		/// <summary>
		/// With ZigZag, a code of -3 is written as 5, one byte. A plain varint of -3 would take ten
		/// bytes.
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
		/// Assigning 0 still marks the count present, so 0 is written. Only clearing
		/// nCurCountSpecified leaves it out.
		/// </summary>
		private int? _nCurCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nCurCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCurCount
		{
			get { return _nCurCount ?? default(int); }
			set { _nCurCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nCurCountSpecified
		{
			get { return _nCurCount != null; }
			// For example, if the count is absent, setting the flag to true stores 0; setting it
			// to false then sets the store back to null. Repeating either call changes nothing.
			set { if (value == (_nCurCount == null)) _nCurCount = value ? this.nCurCount : (int?)null; }
		}
		private bool ShouldSerializenCurCount() { return nCurCountSpecified; }
		private void ResetnCurCount() { nCurCountSpecified = false; }
		
		/// <summary>
		/// Read alone, an absent nTotalCount and an explicit 0 look the same; nTotalCountSpecified
		/// tells them apart.
		/// </summary>
		private int? _nTotalCount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nTotalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nTotalCount
		{
			get { return _nTotalCount ?? default(int); }
			set { _nTotalCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nTotalCountSpecified
		{
			get { return _nTotalCount != null; }
			set { if (value == (_nTotalCount == null)) _nTotalCount = value ? this.nTotalCount : (int?)null; }
		}
		private bool ShouldSerializenTotalCount() { return nTotalCountSpecified; }
		private void ResetnTotalCount() { nTotalCountSpecified = false; }
		
		/// <summary>
		/// Unknown tags read from the wire are kept here and written out again. Nothing is
		/// allocated until GetExtensionObject is called with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
