/*
 * Replies to a declaration update with nothing but an optional error code at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RALSAVO
{
	/// <summary>
	/// 更新伴侣宣言应答
	/// </summary>
	[Serializable, ProtoContract(Name = @"RLSUpdateLoverDeclarationResp")]
	public class RLSUpdateLoverDeclarationResp : IExtensible, IResp
	{
		private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = DataFormat.ZigZag)]
		public int nErrorCode
		{
			// An unset code reads as 0, the same as an explicit 0; nErrorCodeSpecified is the only
			// way to tell them apart.
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			// Setting true when absent stores 0; setting false clears the code; repeating the
			// current state does nothing.
			set { if (value == (_nErrorCode == null))_nErrorCode = value ? nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
