/*
 * Response message with an optional ZigZag-encoded error code and an optional join type. Each
 * reads as a default when absent and is written only when assigned. Unknown fields read from the
 * wire stay in the extension object, so they are written back out.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name="RLSJoinGuildResp")]
	[global::System.Serializable]
	public class RLSJoinGuildResp : global::ProtoBuf.IExtensible, IResp
	{
		public RLSJoinGuildResp()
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
				if (value == (_nErrorCode == null))
				{
					_nErrorCode = value ? this.nErrorCode : (int?)null;
				}
			}
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		/// <summary>
		/// Reset clears the field through the Specified setter, so afterwards the getter returns 0
		/// and nothing is serialized.
		/// </summary>
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		private JoinType? _joinType;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="joinType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public JoinType joinType
		{
			// An absent value reads as enmJoinType_None, the same default the request uses, so
			// joinTypeSpecified is the only way to see whether the field was sent.
			get { return _joinType ?? JoinType.enmJoinType_None; }
			set { _joinType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool joinTypeSpecified
		{
			get { return _joinType != null; }
			set
			{
				if (value == (_joinType == null))
				{
					_joinType = value ? this.joinType : (JoinType?)null;
				}
			}
		}
		private bool ShouldSerializejoinType() { return joinTypeSpecified; }
		private void ResetjoinType() { joinTypeSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
