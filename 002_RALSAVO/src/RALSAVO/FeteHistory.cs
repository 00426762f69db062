/*
 * Declares two protobuf-net message contracts. The request has no fields of its own, so it encodes
 * empty unless extension data was kept. The response holds an optional error code, one optional
 * total entry and a repeated seasons list under field numbers 1, 2 and 3. Each message keeps an
 * extension slot so fields it does not know survive a decode and re-encode.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name = @"SGSGetFeteHistoryReq")]
	[Serializable]
	public class SGSGetFeteHistoryReq : IExtensible, IReq
	{
        /// <summary>
        /// Unknown-field store; it stays null until protobuf-net requests it with createIfMissing
        /// true.
        /// </summary>
        private IExtension extensionObject;
		
		public SGSGetFeteHistoryReq() { }
		
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name = @"SGSGetFeteHistoryResp")]
	[Serializable]
	public class SGSGetFeteHistoryResp : IExtensible, IResp
	{
		/// <summary>
		/// Null marks field 1 as absent, and the getter then yields 0, so only nErrorCodeSpecified
		/// separates an absent code from an explicit 0.
		/// </summary>
		private int? _nErrorCode;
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
			// Changes state only when asked to flip it: true on an unset field stores 0, and false
			// on a set field clears it.
			set { if(value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		private FeteHistoryInfo _total;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"total", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public FeteHistoryInfo total
		{
			get { return _total; }
			set { _total = value; }
		}
		private readonly List<FeteHistoryInfo> _seasons = new List<FeteHistoryInfo>();
		[global::ProtoBuf.ProtoMember(3, Name=@"seasons", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FeteHistoryInfo> seasons
		{
			get { return _seasons; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
