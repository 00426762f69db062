/*
 * Reply with a ZigZag-encoded error code and a repeated list of ItemBase entries. The code is
 * optional, while the list has no presence flag, only a count.
 */
namespace RALSAVO {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSForceCompleteLoverTaskResp")]
	public class RLSForceCompleteLoverTaskResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		
		private int? _nErrorCode;
		/// <summary>
		/// ZigZag encoding keeps small negative codes to one byte, for example -2 becomes 3.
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
		/// Readonly, with no setter. The serializer fills it by adding to this same instance, and
		/// an empty list writes nothing for tag 2, so a reader sees an empty list whether the
		/// sender had no items or left the field out.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ItemBase> _arrItem = new global::System.Collections.Generic.List<ItemBase>();
		[global::ProtoBuf.ProtoMember(2, Name=@"arrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ItemBase> arrItem
		{
			get { return _arrItem; }
		}
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
