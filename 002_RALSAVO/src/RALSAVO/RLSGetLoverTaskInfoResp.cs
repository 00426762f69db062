/*
 * Reply pairing a ZigZag-encoded optional error code with a repeated list of LoverTask messages.
 * The list is readonly and filled in place during decoding.
 */
namespace RALSAVO {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetLoverTaskInfoResp")]
	public class RLSGetLoverTaskInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		
		private int? _nErrorCode;
		/// <summary>
		/// ZigZag suits signed codes, since -1 is written as 1, one byte.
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
			// Setting nErrorCodeSpecified to true on an absent code stores 0, so 0 is written.
			set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		/// <summary>
		/// Each entry is written as its own length-delimited tag-2 record. An empty list writes
		/// nothing, so an empty list cannot be told apart from an omitted one.
		/// </summary>
		private readonly global::System.Collections.Generic.List<LoverTask> _arrLoverTaskInfo = new global::System.Collections.Generic.List<LoverTask>();
		[global::ProtoBuf.ProtoMember(2, Name=@"arrLoverTaskInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<LoverTask> arrLoverTaskInfo
		{
			get { return _arrLoverTaskInfo; }
		}
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
