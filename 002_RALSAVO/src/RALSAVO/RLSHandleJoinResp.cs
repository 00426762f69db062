/*
 * Response message with a ZigZag-encoded error code, an answer choice and two repeated fields:
 * signed 32-bit error codes and signed 64-bit values. Scalars are optional through nullable
 * backing fields and ShouldSerialize methods. Both lists are readonly, never null and filled in
 * place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name="RLSHandleJoinResp")]
	[global::System.Serializable]
	public class RLSHandleJoinResp : global::ProtoBuf.IExtensible, IResp
	{
		public RLSHandleJoinResp()
		{
		}
		
		private int? _nErrorCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
			set
			{
				// If the flag already matches, the call does nothing. Otherwise true stores 0, the
				// getter default, and false clears the value.
				if (value == (_nErrorCode == null))
				{
					_nErrorCode = value ? this.nErrorCode : (int?)null;
				}
			}
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		private Answer? _answerType;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="answerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Answer answerType
		{
			// An absent answerType reads as enmAnswer_Agree, so check answerTypeSpecified when a
			// missing value must be told apart from an explicit one.
			get { return _answerType ?? Answer.enmAnswer_Agree; }
			set { _answerType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool answerTypeSpecified
		{
			get { return _answerType != null; }
			set
			{
				if (value == (_answerType == null))
				{
					_answerType = value ? this.answerType : (Answer?)null;
				}
			}
		}
		private bool ShouldSerializeanswerType() { return answerTypeSpecified; }
		private void ResetanswerType() { answerTypeSpecified = false; }
		
		private readonly List<int> _errorCodeList = new List<int>();
		/// <summary>
		/// Items use ZigZag like nErrorCode, so negative codes stay short. Nothing here ties the
		/// list's length to dealList.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name="errorCodeList", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public List<int> errorCodeList
		{
			get { return _errorCodeList; }
		}
		
		private readonly List<long> _dealList = new List<long>();
		[global::ProtoBuf.ProtoMember(4, Name="dealList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<long> dealList
		{
			get { return _dealList; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
