/*
 * Holds the reply to a role-creation request as a protobuf-net message: an error code, account and
 * zone ids, a role count, and six nested role-data messages. Scalar fields track presence through
 * nullable backing fields, Specified flags and ShouldSerialize/Reset hooks, so unset scalars are
 * left out of the encoded output. Nested messages instead use null to mean absent and are written
 * only when assigned. Fields not known to this contract are kept in the extension object when
 * decoding.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBCreateRoleResp")]
	public class PDBCreateRoleResp : IExtensible, IResp
	{
		/// <summary>
		/// Null means no error code was set or received. The getter then reports 0, so a reader
		/// cannot tell a missing code from an explicit 0 without nErrorCodeSpecified.
		/// </summary>
		private int? _nErrorCode;
		
		private string _szAccountID;
		
		private int? _nZoneID;
		
		private int? _nTotalRoleCount;
		
		private RolePublicInfo _stRolePublicInfo;
		
		private RolePrivateInfo _stRolePrivateInfo;
		
		private RoleAttrInfo _stRoleAttrInfo;
		
		private AvatarInfo _stAvatarInfo;
		
		private RoleSkillInfo _stRoleSkillInfo;
		
		private RoleItemBuffer _stRoleItemBuffer;

		private IExtension extensionObject;
		
		public PDBCreateRoleResp(){}
		/// <summary>
		/// ZigZag maps signed values to unsigned ones before varint encoding, so negative error
		/// codes stay small: -1 becomes 1 and takes one byte, where two's complement would take
		/// ten. Both sides must use the same format for field 1, or the value decodes wrongly.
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
			set
			{
				// Setting true on an absent code stores 0, and setting false on a present code
				// clears it. A code that is already present is never overwritten here.
				if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null;
			}
		}
		
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szAccountID
		{
			get { return _szAccountID ?? ""; }
			set { _szAccountID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szAccountIDSpecified
		{
			get { return _szAccountID != null; }
			set
			{
				if (value == (_szAccountID == null)) _szAccountID = value ? szAccountID : null;
			}
		}
		
		private bool ShouldSerializeszAccountID() { return szAccountIDSpecified; }
		
		private void ResetszAccountID() { szAccountIDSpecified = false; }
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nZoneID
		{
			get { return _nZoneID ?? default(int); }
			set { _nZoneID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nZoneIDSpecified
		{
			get { return _nZoneID != null; }
			set
			{
				if (value == (_nZoneID == null)) _nZoneID = value ? nZoneID : (int?)null;
			}
		}
		
		private bool ShouldSerializenZoneID() { return nZoneIDSpecified; }
		
		private void ResetnZoneID() { nZoneIDSpecified = false; }
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nTotalRoleCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nTotalRoleCount
		{
			// Unset counts read as 0 and are left out of the encoded message.
			get { return _nTotalRoleCount ?? default(int); }
			set { _nTotalRoleCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nTotalRoleCountSpecified
		{
			get { return _nTotalRoleCount != null; }
			set
			{
				if (value == (_nTotalRoleCount == null)) _nTotalRoleCount = value ? nTotalRoleCount : (int?)null;
			}
		}
		
		private bool ShouldSerializenTotalRoleCount() { return nTotalRoleCountSpecified; }
		
		private void ResetnTotalRoleCount() { nTotalRoleCountSpecified = false; }
		/// <summary>
		/// Nested messages have no Specified flag: null is absence, and DefaultValue(null) marks
		/// null as the default that is not written. A non-null instance is written even when none
		/// of its own fields are set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stRolePublicInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RolePublicInfo stRolePublicInfo
		{
			// Returns the stored reference itself, so changes made through it alter this message.
			get { return _stRolePublicInfo; }
			set { _stRolePublicInfo = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"stRolePrivateInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RolePrivateInfo stRolePrivateInfo
		{
			get { return _stRolePrivateInfo; }
			set { _stRolePrivateInfo = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stRoleAttrInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoleAttrInfo stRoleAttrInfo
		{
			get { return _stRoleAttrInfo; }
			set { _stRoleAttrInfo = value; }
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"stAvatarInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AvatarInfo stAvatarInfo
		{
			get { return _stAvatarInfo; }
			set { _stAvatarInfo = value; }
		}
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"stRoleSkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoleSkillInfo stRoleSkillInfo
		{
			get { return _stRoleSkillInfo; }
			set { _stRoleSkillInfo = value; }
		}
		/// <summary>
		/// Like the other nested members, this field is written only when it is not null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"stRoleItemBuffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoleItemBuffer stRoleItemBuffer
		{
			get { return _stRoleItemBuffer; }
			set { _stRoleItemBuffer = value; }
		}

		/// <summary>
		/// Returns the store that keeps unknown fields from decoding, creating it only when
		/// createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
