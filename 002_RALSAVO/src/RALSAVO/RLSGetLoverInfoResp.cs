/*
 * Answers a lover-info request with an error code at tag 1 and a nested LoverInfo message at tag
 * 2, both optional.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RALSAVO
{
	/// <summary>
	/// 获取伴侣信息应答
	/// </summary>
	[Serializable, ProtoContract(Name = @"RLSGetLoverInfoResp")]
	public class RLSGetLoverInfoResp : IExtensible, IResp
	{
		/// <summary>
		/// ZigZag encoding keeps small negative codes short: -1 goes on the wire as 1, one byte,
		/// instead of ten.
		/// </summary>
		private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = DataFormat.ZigZag)]
		public int nErrorCode
		{
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			set { if (value == (_nErrorCode == null))_nErrorCode = value ? nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		/// <summary>
		/// Unlike the scalar fields, this reference has no Specified pair: null is the absent
		/// state, and DefaultValue(null) keeps it from being written.
		/// </summary>
		private LoverInfo _loverInfo = default(LoverInfo);
		[DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"loverInfo", DataFormat = DataFormat.Default)]
		public LoverInfo loverInfo
		{
			get { return _loverInfo; }
			set { _loverInfo = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
