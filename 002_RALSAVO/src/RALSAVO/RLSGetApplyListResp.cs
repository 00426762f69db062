/*
 * Response message that returns an error code, the guild ID and two repeated fields: role
 * summaries and unsigned times. Each scalar field has a nullable backing field, so it can be
 * absent, reads as 0 and is skipped on write through its ShouldSerialize method. The lists are
 * created with the object and have no setter, so callers fill them with Add instead of replacing
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name="RLSGetApplyListResp")]
	[global::System.Serializable]
	public class RLSGetApplyListResp : global::ProtoBuf.IExtensible, IResp
	{
		public RLSGetApplyListResp()
		{
		}
		
		private int? _nErrorCode;
		/// <summary>
		/// ZigZag encoding keeps negative error codes short; with plain two's complement a value
		/// such as -1 would take ten bytes on the wire.
		/// </summary>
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
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		private uint? _guildID;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint guildID
		{
			get { return _guildID ?? default(uint); }
			set { _guildID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool guildIDSpecified
		{
			get { return _guildID != null; }
			set
			{
				if (value == (_guildID == null))
				{
					_guildID = value ? this.guildID : (uint?)null;
				}
			}
		}
		private bool ShouldSerializeguildID() { return guildIDSpecified; }
		private void ResetguildID() { guildIDSpecified = false; }
		
		/// <summary>
		/// The field is readonly and set here, so the list is never null, and an empty list writes
		/// no entries. Nothing in this class keeps its length matched to applyTime.
		/// </summary>
		private readonly List<RoleGeneralInfo> _roleGenInfo = new List<RoleGeneralInfo>();
		[global::ProtoBuf.ProtoMember(3, Name="roleGenInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RoleGeneralInfo> roleGenInfo
		{
			get { return _roleGenInfo; }
		}
		
		private readonly List<uint> _applyTime = new List<uint>();
		[global::ProtoBuf.ProtoMember(4, Name="applyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<uint> applyTime
		{
			get { return _applyTime; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
