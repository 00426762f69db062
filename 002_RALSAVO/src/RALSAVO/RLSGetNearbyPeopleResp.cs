/*
 * Reply with a ZigZag-encoded optional error code and a readonly list of NearbyPeopleInfo entries,
 * which decoding appends to.
 */
namespace RALSAVO {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetNearbyPeopleResp")]
	public class RLSGetNearbyPeopleResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		
		private int? _nErrorCode;
		/// <summary>
		/// ZigZag maps -1 to 1 and 1 to 2, so small codes of either sign fit in one byte.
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
			// This changes presence only; turning it on over an absent code yields 0.
			set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		/// <summary>
		/// No setter exists, so callers add to this instance. An empty list puts nothing under tag
		/// 2 on the wire.
		/// </summary>
		private readonly global::System.Collections.Generic.List<NearbyPeopleInfo> _arrPeopleInfo = new global::System.Collections.Generic.List<NearbyPeopleInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"arrPeopleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<NearbyPeopleInfo> arrPeopleInfo
		{
			get { return _arrPeopleInfo; }
		}
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
