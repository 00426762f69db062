/*
 * Holds a stamina-record reply as a protobuf-net contract: an error code, a repeated list of
 * friend IDs, and remaining send and receive counts. Each optional number sits in a nullable
 * field, so an unset field differs from one set to zero, while the public getter returns 0 for
 * both. protobuf-net finds the Specified property and the ShouldSerialize and Reset methods
 * through their names; they read and clear that unset state.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{	
	[global::ProtoBuf.ProtoContract(Name=@"RLSGetStaminaRecordResp")]
	[global::System.Serializable]
	public class RLSGetStaminaRecordResp : global::ProtoBuf.IExtensible, IResp
	{
		public RLSGetStaminaRecordResp() {}

		private int? _nErrorCode;
		/// <summary>
		/// ZigZag maps signed values to small unsigned ones before varint encoding. So -1 goes out
		/// as 1 and 1 as 2, one byte each, instead of ten bytes for a negative value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			// Acts only when the wanted state differs from the current one. Setting true on an
			// unset field stores the getter's 0, and setting false clears it. Repeating either
			// leaves the value alone.
			set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		/// <summary>
		/// Read-only list with no setter, so deserialization appends decoded IDs to this instance.
		/// An absent field leaves the list empty, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<long> _friendID = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(2, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> friendID
		{
			get { return _friendID; }
		}

		private int? _nRemainSendCnt;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nRemainSendCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRemainSendCnt
		{
			get { return _nRemainSendCnt ?? default(int); }
			set { _nRemainSendCnt = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRemainSendCntSpecified
		{
			get { return _nRemainSendCnt != null; }
			set { if (value == (_nRemainSendCnt == null)) _nRemainSendCnt = value ? this.nRemainSendCnt : (int?)null; }
		}
		private bool ShouldSerializenRemainSendCnt() { return nRemainSendCntSpecified; }
		private void ResetnRemainSendCnt() { nRemainSendCntSpecified = false; }

		private int? _nRemainReceiveCnt;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nRemainReceiveCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRemainReceiveCnt
		{
			get { return _nRemainReceiveCnt ?? default(int); }
			set { _nRemainReceiveCnt = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRemainReceiveCntSpecified
		{
			get { return _nRemainReceiveCnt != null; }
			set { if (value == (_nRemainReceiveCnt == null)) _nRemainReceiveCnt = value ? this.nRemainReceiveCnt : (int?)null; }
		}
		private bool ShouldSerializenRemainReceiveCnt() { return nRemainReceiveCntSpecified; }
		private void ResetnRemainReceiveCnt() { nRemainReceiveCntSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
