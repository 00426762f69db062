/*
 * Declares the protobuf-net response that returns an optional error code with a repeated list of
 * FeteReportInfo, and a notification that carries a single optional FeteReportInfo. Both keep
 * unknown fields in an extension slot so they round-trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name = @"SGSGetFeteReportResp")]
	[Serializable]
	public class SGSGetFeteReportResp : IExtensible, IResp
	{
		private int? _nErrorCode;
		/// <summary>
		/// ZigZag keeps small negative codes short: -1 encodes as varint 1, one byte, where two's
		/// complement would take ten.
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
			set { if(value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		/// <summary>
		/// protobuf-net finds these by their name pattern and uses them to decide whether to write
		/// field 1 and to clear it.
		/// </summary>
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		/// <summary>
		/// Readonly, so it is never null; an empty list puts no field 2 entries on the wire.
		/// </summary>
		private readonly List<FeteReportInfo> _reports = new List<FeteReportInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"reports", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FeteReportInfo> reports
		{
			get { return _reports; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name = @"SGSUpdateFeteReportNoti")]
	[Serializable]
	public class SGSUpdateFeteReportNoti : IExtensible, INoti
	{
		private FeteReportInfo _report;
		/// <summary>
		/// Left null, the report field is omitted from the encoding entirely.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"report", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public FeteReportInfo report
		{
			get { return _report; }
			set { _report = value; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
