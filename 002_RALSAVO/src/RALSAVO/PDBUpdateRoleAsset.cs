/*
 * Defines protobuf-net message contracts for two exchanges: a role asset update (request, response
 * and notification) and a role info lookup (request and response). Each optional scalar lives in a
 * nullable backing field. Its public property returns a fixed default while that field is null,
 * and a companion Specified property with ShouldSerialize and Reset methods exposes whether a
 * value was actually set. Repeated fields are getter-only lists created with the instance, so
 * callers and the deserializer fill them in place. Each class also implements IExtensible, so
 * fields with tags it does not declare are kept in a per-instance extension object instead of
 * being dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;


namespace RALSAVO
{
	#region PDBUpdateRoleAssetReq
	/// <summary>
	/// Request message whose repeated field arrAsset and optional fields 1 to 4 are all declared
	/// below. The class carries data only; it has no validation or behaviour beyond the
	/// set-or-unset tracking.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBUpdateRoleAssetReq")]
	public class PDBUpdateRoleAssetReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		/// <summary>
		/// Nothing to initialise: the optional fields start null (unset) and the lists start empty
		/// but non-null.
		/// </summary>
		public PDBUpdateRoleAssetReq()
		{
		}
		
		/// <summary>
		/// Null means the field was never assigned, which is different from being assigned 0; the
		/// Specified property reads this distinction.
		/// </summary>
		private long? _nRoleID;
		private SourceChannel? _source;
		private UpdateMeans? _updateMeans;
		private int? _nAssetType;
		/// <summary>
		/// The list is readonly and has no setter, so it is never null and code must Add into it
		/// rather than replace it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _arrAsset = new global::System.Collections.Generic.List<int>();

		/// <summary>
		/// Created lazily by Extensible.GetExtensionObject only when createIfMissing is true; it
		/// holds wire data for tags this class does not define.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		/// <summary>
		/// TwosComplement writes a plain varint: small positive ids take few bytes, but a negative
		/// long always takes 10.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			// An unset id reads as 0, so a caller that must tell "sent 0" from "not sent" has to
			// check nRoleIDSpecified instead.
			get { return _nRoleID ?? default(long); }
			set { _nRoleID = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return _nRoleID != null; }
			// The setter only acts when the requested state differs from the current one. Setting
			// true on an unset field stores the getter's default (0), marking it as explicitly 0.
			// Setting false clears it to null. Setting true when a value is already held leaves
			// that value unchanged.
			set
			{ if(value == (_nRoleID==null))
			_nRoleID = value ? this.nRoleID : (long?)null; }
		}
		/// <summary>
		/// protobuf-net matches ShouldSerialize plus the member name, so an unset field is left off
		/// the wire entirely.
		/// </summary>
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified;}
		/// <summary>
		/// Follows the component-model Reset naming: it returns the field to the unset state rather
		/// than writing 0.
		/// </summary>
		private void ResetnRoleID() { nRoleIDSpecified=false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public SourceChannel source
		{
			// When unset, reads as enmSourceChannel_None, so None is indistinguishable from "not
			// sent" unless sourceSpecified is checked.
			get { return _source ?? SourceChannel.enmSourceChannel_None; }
			set { _source = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sourceSpecified
		{
			get { return _source != null; }
			// Same state-change rule as nRoleIDSpecified: turning it on when unset stores
			// enmSourceChannel_None explicitly.
			set
			{ if(value == (_source==null))
			_source = value ? this.source : (SourceChannel?)null; }
		}
		private bool ShouldSerializesource() { return sourceSpecified;}
		private void Resetsource() { sourceSpecified=false; }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"updateMeans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public UpdateMeans updateMeans
		{
			// When unset, reads as enmUpdateMeans_None; the enum travels as its integer value in a
			// varint.
			get { return _updateMeans ?? UpdateMeans.enmUpdateMeans_None; }
			set { _updateMeans = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool updateMeansSpecified
		{
			get { return _updateMeans != null; }
			// Turning this on while unset pins the value to enmUpdateMeans_None; turning it off
			// drops the field from serialization.
			set
			{ if(value == (_updateMeans==null))
			_updateMeans = value ? this.updateMeans : (UpdateMeans?)null; }
		}
		private bool ShouldSerializeupdateMeans() { return updateMeansSpecified;}
		private void ResetupdateMeans() { updateMeansSpecified=false; }

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nAssetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nAssetType
		{
			// An unset asset type reads as 0.
			get { return _nAssetType ?? default(int); }
			set { _nAssetType = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nAssetTypeSpecified
		{
			get { return _nAssetType != null; }
			// Same toggle rule: true on an unset field stores 0 explicitly, false makes it unset
			// again.
			set
			{ if(value == (_nAssetType==null))
			_nAssetType = value ? this.nAssetType : (int?)null; }
		}
		private bool ShouldSerializenAssetType() { return nAssetTypeSpecified;}
		private void ResetnAssetType() { nAssetTypeSpecified=false; }

		/// <summary>
		/// Repeated field 5 has no IsRequired flag because lists are always present. An empty list
		/// writes no bytes. Each element is written as its own varint entry because no packed
		/// option is set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name = @"arrAsset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> arrAsset
		{
			get { return _arrAsset; }
		}


	}
	#endregion

	#region PDBUpdateRoleAssetResp
	/// <summary>
	/// Response for the asset update. It returns an error code, echoes the role id, source and
	/// asset type, and carries separate old and new asset lists.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBUpdateRoleAssetResp")]
	public class PDBUpdateRoleAssetResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		public PDBUpdateRoleAssetResp()
		{
		}
		
		/// <summary>
		/// The error code is nullable like the other scalars, so a response with no code set sends
		/// nothing for field 1.
		/// </summary>
		private int? _nErrorCode;
		private long? _nRoleID;
		private SourceChannel? _source;
		private int? _nAssetType;
		private readonly global::System.Collections.Generic.List<int> _arrOldAsset = new global::System.Collections.Generic.List<int>();
		private readonly global::System.Collections.Generic.List<int> _arrNewAsset = new global::System.Collections.Generic.List<int>();

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		/// <summary>
		/// ZigZag maps signed values to unsigned before varint encoding. For example, -1 becomes 1
		/// and 1 becomes 2, one byte each, whereas -1 under TwosComplement would take 10 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			// Unset reads as 0, so a missing error code and an explicit 0 look the same here;
			// nErrorCodeSpecified separates them.
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			// Turning this on while unset records an explicit 0 error code; turning it off removes
			// field 1 from the output.
			set
			{ if(value == (_nErrorCode==null))
			_nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified;}
		private void ResetnErrorCode() { nErrorCodeSpecified=false; }

		/// <summary>
		/// In this response the role id is tag 2, not tag 1 as in the request, because tag 1 is
		/// taken by the error code.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return _nRoleID ?? default(long); }
			set { _nRoleID = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return _nRoleID != null; }
			set
			{ if(value == (_nRoleID==null))
			_nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified;}
		private void ResetnRoleID() { nRoleIDSpecified=false; }

		/// <summary>
		/// Tag 3 here, while the request uses tag 2 for source. The numbers are per message, not
		/// shared across these classes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public SourceChannel source
		{
			get { return _source ?? SourceChannel.enmSourceChannel_None; }
			set { _source = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sourceSpecified
		{
			get { return _source != null; }
			set
			{ if(value == (_source==null))
			_source = value ? this.source : (SourceChannel?)null; }
		}
		private bool ShouldSerializesource() { return sourceSpecified;}
		private void Resetsource() { sourceSpecified=false; }

		/// <summary>
		/// Tag 4, the same as in the request, even though the response has no updateMeans field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nAssetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nAssetType
		{
			get { return _nAssetType ?? default(int); }
			set { _nAssetType = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nAssetTypeSpecified
		{
			get { return _nAssetType != null; }
			set
			{ if(value == (_nAssetType==null))
			_nAssetType = value ? this.nAssetType : (int?)null; }
		}
		private bool ShouldSerializenAssetType() { return nAssetTypeSpecified;}
		private void ResetnAssetType() { nAssetTypeSpecified=false; }

		/// <summary>
		/// Tag 5, the old asset values. The list is getter-only, so a fresh instance always starts
		/// it empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name = @"arrOldAsset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> arrOldAsset
		{
			get { return _arrOldAsset; }
		}

		/// <summary>
		/// Tag 6, the new asset values. It is a separate list from arrOldAsset and nothing in this
		/// class keeps their lengths equal.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, Name = @"arrNewAsset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> arrNewAsset
		{
			get { return _arrNewAsset; }
		}

	}
	#endregion

	#region PDBUpdateRoleAssetNoti
	/// <summary>
	/// Notification message. Unlike the response, it carries a list of AssetType values instead of
	/// one int, has no error code, and adds a fourth list, arrAsset.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBUpdateRoleAssetNoti")]
	public class PDBUpdateRoleAssetNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
	{
		public PDBUpdateRoleAssetNoti()
		{
		}
		
		private long? _nRoleID;
		private SourceChannel? _source;
		/// <summary>
		/// AssetType enum values, each written as its integer in a varint, one entry per element.
		/// </summary>
		private readonly global::System.Collections.Generic.List<AssetType> _arrAssetType = new global::System.Collections.Generic.List<AssetType>();
		private readonly global::System.Collections.Generic.List<int> _arrOldAsset = new global::System.Collections.Generic.List<int>();
		private readonly global::System.Collections.Generic.List<int> _arrNewAsset = new global::System.Collections.Generic.List<int>();
		private readonly global::System.Collections.Generic.List<int> _arrAsset = new global::System.Collections.Generic.List<int>();

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		/// <summary>
		/// Tag 1, which matches the request's numbering for the role id.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return _nRoleID ?? default(long); }
			set { _nRoleID = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return _nRoleID != null; }
			set
			{ if(value == (_nRoleID==null))
			_nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified;}
		private void ResetnRoleID() { nRoleIDSpecified=false; }

		/// <summary>
		/// Tag 2, as in the request; unset reads as enmSourceChannel_None.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public SourceChannel source
		{
			get { return _source ?? SourceChannel.enmSourceChannel_None; }
			set { _source = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sourceSpecified
		{
			get { return _source != null; }
			// Same rule: true on an unset field stores enmSourceChannel_None explicitly, false
			// clears it.
			set
			{ if(value == (_source==null))
			_source = value ? this.source : (SourceChannel?)null; }
		}
		private bool ShouldSerializesource() { return sourceSpecified;}
		private void Resetsource() { sourceSpecified=false; }

		/// <summary>
		/// Tag 3. An empty list writes nothing, so a receiver sees zero asset types.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name = @"arrAssetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<AssetType> arrAssetType
		{
			get { return _arrAssetType; }
		}

		/// <summary>
		/// Tags 4 to 6 hold three independent int lists; none is derived from another inside this
		/// class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name = @"arrOldAsset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> arrOldAsset
		{
			get { return _arrOldAsset; }
		}

		[global::ProtoBuf.ProtoMember(5, Name = @"arrNewAsset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> arrNewAsset
		{
			get { return _arrNewAsset; }
		}

		[global::ProtoBuf.ProtoMember(6, Name = @"arrAsset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> arrAsset
		{
			get { return _arrAsset; }
		}

	}
	#endregion

	#region PDBGetRoleInfoReq
	/// <summary>
	/// Lookup request: a list of role ids plus an optional role type and avatar type filter value.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGetRoleInfoReq")]
	public class PDBGetRoleInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		public PDBGetRoleInfoReq()
		{
		}
		
		private int? _nRoleType;
		private AvatarType? _avatarType;
		/// <summary>
		/// Repeated longs at tag 1. An empty list puts no ids on the wire.
		/// </summary>
		private readonly global::System.Collections.Generic.List<long> _arrRoleID = new global::System.Collections.Generic.List<long>();

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		/// <summary>
		/// Tag 1 here is the repeated id list, ahead of the optional scalars at tags 2 and 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name = @"arrRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<long> arrRoleID
		{
			get { return _arrRoleID; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRoleType
		{
			// An unset role type reads as 0; nRoleTypeSpecified tells whether one was supplied.
			get { return _nRoleType ?? default(int); }
			set { _nRoleType = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleTypeSpecified
		{
			get { return _nRoleType != null; }
			// Turning this on while unset stores 0 explicitly; turning it off drops tag 2.
			set
			{ if(value == (_nRoleType==null))
			_nRoleType = value ? this.nRoleType : (int?)null; }
		}
		private bool ShouldSerializenRoleType() { return nRoleTypeSpecified;}
		private void ResetnRoleType() { nRoleTypeSpecified=false; }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"avatarType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public AvatarType avatarType
		{
			// Unset reads as enmAvatarType_Normal rather than a None value, so "not sent" and
			// Normal look alike without avatarTypeSpecified.
			get { return _avatarType ?? AvatarType.enmAvatarType_Normal; }
			set { _avatarType = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool avatarTypeSpecified
		{
			get { return _avatarType != null; }
			// Turning this on while unset pins enmAvatarType_Normal; turning it off drops tag 3.
			set
			{ if(value == (_avatarType==null))
			_avatarType = value ? this.avatarType : (AvatarType?)null; }
		}
		private bool ShouldSerializeavatarType() { return avatarTypeSpecified;}
		private void ResetavatarType() { avatarTypeSpecified=false; }

	}
	#endregion

	#region PDBGetRoleInfoResp
	/// <summary>
	/// Lookup response: a ZigZag error code followed by six repeated lists of nested info messages.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGetRoleInfoResp")]
	public class PDBGetRoleInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		public PDBGetRoleInfoResp()
		{
		}
		
		private int? _nErrorCode;
		private readonly global::System.Collections.Generic.List<RolePublicInfo> _arrRolePublicInfo = new global::System.Collections.Generic.List<RolePublicInfo>();
		private readonly global::System.Collections.Generic.List<RolePrivateInfo> _arrRolePrivateInfo = new global::System.Collections.Generic.List<RolePrivateInfo>();
		private readonly global::System.Collections.Generic.List<RoleAttrInfo> _arrRoleAttrInfo = new global::System.Collections.Generic.List<RoleAttrInfo>();
		private readonly global::System.Collections.Generic.List<AvatarInfo> _arrAvatarInfo = new global::System.Collections.Generic.List<AvatarInfo>();
		private readonly global::System.Collections.Generic.List<RoleSkillInfo> _arrRoleSkillInfo = new global::System.Collections.Generic.List<RoleSkillInfo>();
		private readonly global::System.Collections.Generic.List<RoleOnlineInfo> _arrRoleOnlineInfo = new global::System.Collections.Generic.List<RoleOnlineInfo>();

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		/// <summary>
		/// ZigZag again, so a small negative error code costs one byte. For example, -2 is encoded
		/// as 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			// Unset reads as 0; check nErrorCodeSpecified to know whether a code was sent.
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			set
			{ if(value == (_nErrorCode==null))
			_nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified;}
		private void ResetnErrorCode() { nErrorCodeSpecified=false; }

		/// <summary>
		/// DataFormat.Default for a message type writes each element as a length-delimited
		/// sub-message. One entry appears per list item, and an empty list writes none.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name = @"arrRolePublicInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RolePublicInfo> arrRolePublicInfo
		{
			get { return _arrRolePublicInfo; }
		}

		/// <summary>
		/// Tag 3. Like the other lists, it is created once per instance and filled in place.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name = @"arrRolePrivateInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RolePrivateInfo> arrRolePrivateInfo
		{
			get { return _arrRolePrivateInfo; }
		}

		/// <summary>
		/// Tag 4. Its order and count are independent of the other info lists as far as this class
		/// is concerned.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name = @"arrRoleAttrInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RoleAttrInfo> arrRoleAttrInfo
		{
			get { return _arrRoleAttrInfo; }
		}

		/// <summary>
		/// Tag 5. It holds AvatarInfo sub-messages, each serialized with its own contract.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name = @"arrAvatarInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<AvatarInfo> arrAvatarInfo
		{
			get { return _arrAvatarInfo; }
		}

		/// <summary>
		/// Tag 6. It holds RoleSkillInfo sub-messages.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, Name = @"arrRoleSkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RoleSkillInfo> arrRoleSkillInfo
		{
			get { return _arrRoleSkillInfo; }
		}

		/// <summary>
		/// Tag 7, the last declared tag. Wire data under higher tags goes to the extension object.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, Name = @"arrRoleOnlineInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RoleOnlineInfo> arrRoleOnlineInfo
		{
			get { return _arrRoleOnlineInfo; }
		}

	}
	#endregion

}
