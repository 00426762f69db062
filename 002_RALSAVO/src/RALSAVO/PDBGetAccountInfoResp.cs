/*
 * Holds the reply to an account lookup as a protobuf-net message: account and zone scalars,
 * new-account flags, a role count, a name string and six repeated lists of role data. Scalars
 * track presence through nullable backing fields, Specified flags and ShouldSerialize/Reset hooks,
 * which keep unset fields out of the encoded output. The lists are created with the object and
 * exposed without setters. The deserializer fills them in place, so callers add to them rather
 * than replace them. Unknown fields survive a decode and re-encode through the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGetAccountInfoResp")]
	public class PDBGetAccountInfoResp : IExtensible, IResp
	{
		/// <summary>
		/// The lists are readonly and created here, so they are never null. An empty list writes
		/// nothing, and after decoding, an absent repeated field shows up as an empty list rather
		/// than null. Nothing in this class keeps the six lists the same length or in matching
		/// order, so any pairing by index depends on the code that fills them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RolePublicInfo> _arrRolePublicInfo = new global::System.Collections.Generic.List<RolePublicInfo>();
		private readonly global::System.Collections.Generic.List<RolePrivateInfo> _arrRolePrivateInfo = new global::System.Collections.Generic.List<RolePrivateInfo>();
		private readonly global::System.Collections.Generic.List<RoleAttrInfo> _arrRoleAttrInfo = new global::System.Collections.Generic.List<RoleAttrInfo>();
		private readonly global::System.Collections.Generic.List<AvatarInfo> _arrAvatarInfo = new global::System.Collections.Generic.List<AvatarInfo>();
		private readonly global::System.Collections.Generic.List<RoleSkillInfo> _arrRoleSkillInfo = new global::System.Collections.Generic.List<RoleSkillInfo>();
		private readonly global::System.Collections.Generic.List<RoleItemBuffer> _arrRoleItemBuffer = new global::System.Collections.Generic.List<RoleItemBuffer>();
		private int? _nErrorCode;
		private string _szAccountID;
		private int? _nZoneID;
		/// <summary>
		/// bool? lets the message carry an explicit false or leave the flag out entirely, while the
		/// getter reads both cases as false.
		/// </summary>
		private bool? _bNewAccount;
		private bool? _bZoneNewAccount;
		private int? _nTotalRoleCount;
		private string _szRandomName;
		private IExtension extensionObject;
		
		public PDBGetAccountInfoResp(){}
		/// <summary>
		/// ZigZag keeps negative codes short: -3 is written as 5, a single byte. Readers must
		/// decode field 1 with the same format.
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
				// clears it. A present code is left unchanged.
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
		/// <summary>
		/// Uses the default varint format for bools: true is written as 1 and false as 0, each one
		/// byte after the tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bNewAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bNewAccount
		{
			get { return _bNewAccount ?? default(bool); }
			set { _bNewAccount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool bNewAccountSpecified
		{
			get { return _bNewAccount != null; }
			set
			{
				// Setting bNewAccountSpecified to true on an absent flag stores false, so the flag
				// is then written as an explicit false.
				if (value == (_bNewAccount == null)) _bNewAccount = value ? bNewAccount : (bool?)null;
			}
		}
		
		private bool ShouldSerializebNewAccount() { return bNewAccountSpecified; }
		
		private void ResetbNewAccount() { bNewAccountSpecified = false; }
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bZoneNewAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bZoneNewAccount
		{
			get { return _bZoneNewAccount ?? default(bool); }
			set { _bZoneNewAccount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool bZoneNewAccountSpecified
		{
			get { return _bZoneNewAccount != null; }
			set
			{
				// Works like bNewAccountSpecified and is independent of it, so either flag can be
				// present without the other.
				if (value == (_bZoneNewAccount == null)) _bZoneNewAccount = value ? bZoneNewAccount : (bool?)null;
			}
		}
		
		private bool ShouldSerializebZoneNewAccount() { return bZoneNewAccountSpecified; }
		
		private void ResetbZoneNewAccount() { bZoneNewAccountSpecified = false; }
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nTotalRoleCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nTotalRoleCount
		{
			// An unset count reads as 0. Nothing here ties this number to the length of the role
			// lists below.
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
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"szRandomName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szRandomName
		{
			// Returns an empty string when absent, so use szRandomNameSpecified to tell whether
			// the sender included a name at all.
			get { return _szRandomName ?? ""; }
			set { _szRandomName = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szRandomNameSpecified
		{
			get { return _szRandomName != null; }
			set
			{
				if (value == (_szRandomName == null)) _szRandomName = value ? szRandomName : null;
			}
		}
		
		private bool ShouldSerializeszRandomName() { return szRandomNameSpecified; }
		
		private void ResetszRandomName() { szRandomNameSpecified = false; }
		
		/// <summary>
		/// Repeated fields need no presence hooks: each element is written as its own tagged entry
		/// in list order. Decoding appends to whatever the list already holds, so decoding into a
		/// reused instance adds to the earlier contents.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, Name=@"arrRolePublicInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RolePublicInfo> arrRolePublicInfo
		{
			// Returns the live list, so adding to it or clearing it changes what the message
			// encodes.
			get { return _arrRolePublicInfo; }
		}
		
		[global::ProtoBuf.ProtoMember(9, Name=@"arrRolePrivateInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RolePrivateInfo> arrRolePrivateInfo
		{
			get { return _arrRolePrivateInfo; }
		}
		
		[global::ProtoBuf.ProtoMember(10, Name=@"arrRoleAttrInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RoleAttrInfo> arrRoleAttrInfo
		{
			get { return _arrRoleAttrInfo; }
		}
		
		[global::ProtoBuf.ProtoMember(11, Name=@"arrAvatarInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<AvatarInfo> arrAvatarInfo
		{
			get { return _arrAvatarInfo; }
		}
		
		[global::ProtoBuf.ProtoMember(12, Name=@"arrRoleSkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RoleSkillInfo> arrRoleSkillInfo
		{
			get { return _arrRoleSkillInfo; }
		}
		
		/// <summary>
		/// The last repeated field follows the same rules: it is never null, and it is written only
		/// when it has elements.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, Name=@"arrRoleItemBuffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RoleItemBuffer> arrRoleItemBuffer
		{
			get { return _arrRoleItemBuffer; }
		}
		
		/// <summary>
		/// Keeps fields this contract does not define, creating the store only when createIfMissing
		/// is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
