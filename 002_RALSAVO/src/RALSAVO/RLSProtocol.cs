/*
 * Defines the protobuf-net message contracts for several named request/response pairs: a
 * lover-rank response, a guild count query, a paged or by-ID guild list query, a guild member list
 * query and guild creation. Each optional scalar is kept in a nullable backing field, so an unset
 * field is distinct from one holding its type's default. The public getter returns a fallback when
 * the field is unset, and the matching Specified property reports whether a value is present.
 * ShouldSerializeX and ResetX let protobuf-net and the component model skip or clear unset fields.
 * Repeated fields are get-only lists that are never null, and each class keeps an extension object
 * for field numbers it does not declare.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RALSAVO
{
	/// <summary>
	/// Response carrying an error code, a rank type and two repeated fields; nothing in this class
	/// ties the length or order of arrLoverInfo to arrValue.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetLoverRankInfoResp")]
	public class RLSGetLoverRankInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		/// <summary>
		/// Created once at construction and never reassigned, so it is never null. protobuf-net
		/// adds decoded items to this same instance, so a reused object must be cleared before
		/// deserializing into it again.
		/// </summary>
		private readonly global::System.Collections.Generic.List<LoverInfo> _arrLoverInfo = new global::System.Collections.Generic.List<LoverInfo>();
		private readonly global::System.Collections.Generic.List<int> _arrValue = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Nullable so that "not received" stays distinct from an explicit 0; the getter alone
		/// cannot show the difference.
		/// </summary>
		private int? _nErrorCode;
		private RankType? _rankType;
		/// <summary>
		/// ZigZag keeps small negative codes short on the wire: 0→0, -1→1, 1→2, -2→3. Under
		/// TwosComplement a -1 would take ten bytes as a varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			// An unset code reads as 0, so check nErrorCodeSpecified before treating 0 as a real
			// result.
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
		  get { return _nErrorCode != null; }
		  // Acts only when the requested state differs from the current one. For example, true on
		  // an unset field stores the getter's 0 and marks it present, while false on a set field
		  // clears it. True on a field already set leaves its value unchanged.
		  set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		/// <summary>
		/// protobuf-net finds these two methods by their name pattern; when this returns false,
		/// field 1 is left out of the output entirely.
		/// </summary>
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public RankType rankType
		{
			// An unset rank type reads as enmRankType_None but is still not written, because
			// rankTypeSpecified stays false.
			get { return _rankType ?? RankType.enmRankType_None; }
			set { _rankType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool rankTypeSpecified
		{
		  get { return _rankType != null; }
		  set { if (value == (_rankType == null)) _rankType = value ? this.rankType : (RankType?)null; }
		}
		private bool ShouldSerializerankType() { return rankTypeSpecified; }
		private void ResetrankType() { rankTypeSpecified = false; }

		/// <summary>
		/// Repeated field with no IsRequired. Each LoverInfo is written as a separate embedded
		/// message under tag 3, in list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"arrLoverInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<LoverInfo> arrLoverInfo
		{
			get { return _arrLoverInfo; }
		}

		/// <summary>
		/// Not packed, so every int is written with its own tag. Under TwosComplement, each
		/// negative value costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"arrValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> arrValue
		{
			get { return _arrValue; }
		}
		/// <summary>
		/// Starts null and is created by Extensible.GetExtensionObject only when createIfMissing is
		/// true. protobuf-net keeps field numbers this class does not declare here, so they survive
		/// a decode and re-encode.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request holding only an optional role ID.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetGuildCountReq")]
	public class RLSGetGuildCountReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		/// <summary>
		/// Encoded as a plain varint, so a negative ID takes ten bytes. If the ID is unset it is
		/// omitted rather than sent as 0.
		/// </summary>
		private long? _roleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long roleID
		{
			get { return _roleID ?? default(long); }
			set { _roleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool roleIDSpecified
		{
		  get { return _roleID != null; }
		  set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
		}
		private bool ShouldSerializeroleID() { return roleIDSpecified; }
		private void ResetroleID() { roleIDSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Response pairing an error code with an optional guild count.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetGuildCountResp")]
	public class RLSGetGuildCountResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		private int? _nErrorCode;
		/// <summary>
		/// The count is unsigned and reads as 0 when absent; use guildCountSpecified to tell an
		/// empty result from a missing field.
		/// </summary>
		private uint? _guildCount;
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
		  set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint guildCount
		{
			get { return _guildCount ?? default(uint); }
			set { _guildCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool guildCountSpecified
		{
		  get { return _guildCount != null; }
		  set { if (value == (_guildCount == null)) _guildCount = value ? this.guildCount : (uint?)null; }
		}
		private bool ShouldSerializeguildCount() { return guildCountSpecified; }
		private void ResetguildCount() { guildCountSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The request selects guilds either by an index range or by guild ID, as chosen by byType. The
	/// class does not check that the fields needed for the chosen mode are set.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetGuildInfoListReq")]
	public class RLSGetGuildInfoListReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		private long? _roleID;
		/// <summary>
		/// No ordering between fromIndex and toIndex is enforced here, and whether the range is
		/// inclusive is not defined by this class.
		/// </summary>
		private uint? _fromIndex;
		private uint? _toIndex;
		private GetGuildInfoType? _byType;
		/// <summary>
		/// An int, unlike the uint guildID of RLSGetGuildMemberInfoListReq, so moving an ID between
		/// the two needs an explicit cast.
		/// </summary>
		private int? _nGuildID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long roleID
		{
			get { return _roleID ?? default(long); }
			set { _roleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool roleIDSpecified
		{
		  get { return _roleID != null; }
		  set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
		}
		private bool ShouldSerializeroleID() { return roleIDSpecified; }
		private void ResetroleID() { roleIDSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fromIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fromIndex
		{
			get { return _fromIndex ?? default(uint); }
			set { _fromIndex = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool fromIndexSpecified
		{
		  get { return _fromIndex != null; }
		  set { if (value == (_fromIndex == null)) _fromIndex = value ? this.fromIndex : (uint?)null; }
		}
		private bool ShouldSerializefromIndex() { return fromIndexSpecified; }
		private void ResetfromIndex() { fromIndexSpecified = false; }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"toIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint toIndex
		{
			get { return _toIndex ?? default(uint); }
			set { _toIndex = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool toIndexSpecified
		{
		  get { return _toIndex != null; }
		  set { if (value == (_toIndex == null)) _toIndex = value ? this.toIndex : (uint?)null; }
		}
		private bool ShouldSerializetoIndex() { return toIndexSpecified; }
		private void ResettoIndex() { toIndexSpecified = false; }

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"byType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GetGuildInfoType byType
		{
			// If byType is unset it reads as enmGetGuildInfo_ByIndex locally, but nothing is sent.
			// The receiver then applies whatever default its own contract defines.
			get { return _byType ?? GetGuildInfoType.enmGetGuildInfo_ByIndex; }
			set { _byType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool byTypeSpecified
		{
		  get { return _byType != null; }
		  // Setting true on an unset field stores enmGetGuildInfo_ByIndex, so the mode is then
		  // sent explicitly.
		  set { if (value == (_byType == null)) _byType = value ? this.byType : (GetGuildInfoType?)null; }
		}
		private bool ShouldSerializebyType() { return byTypeSpecified; }
		private void ResetbyType() { byTypeSpecified = false; }

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nGuildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nGuildID
		{
			get { return _nGuildID ?? default(int); }
			set { _nGuildID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nGuildIDSpecified
		{
		  get { return _nGuildID != null; }
		  set { if (value == (_nGuildID == null)) _nGuildID = value ? this.nGuildID : (int?)null; }
		}
		private bool ShouldSerializenGuildID() { return nGuildIDSpecified; }
		private void ResetnGuildID() { nGuildIDSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The response echoes fromIndex and byType, but not toIndex. A caller matching results to a
	/// range must track the end index itself.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetGuildInfoListResp")]
	public class RLSGetGuildInfoListResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		/// <summary>
		/// Get-only list, never null; decoded GuildInfo entries are appended in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GuildInfo> _guildInfoList = new global::System.Collections.Generic.List<GuildInfo>();

		private int? _nErrorCode;
		private uint? _fromIndex;
		private GetGuildInfoType? _byType;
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
		  set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		/// <summary>
		/// Echoed start index; when absent it reads as 0, which cannot be told apart from a real
		/// first page without fromIndexSpecified.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fromIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fromIndex
		{
			get { return _fromIndex ?? default(uint); }
			set { _fromIndex = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool fromIndexSpecified
		{
		  get { return _fromIndex != null; }
		  set { if (value == (_fromIndex == null)) _fromIndex = value ? this.fromIndex : (uint?)null; }
		}
		private bool ShouldSerializefromIndex() { return fromIndexSpecified; }
		private void ResetfromIndex() { fromIndexSpecified = false; }

		/// <summary>
		/// Field number 3 sits between fromIndex (2) and byType (4); on the wire, numbers matter
		/// and declaration order does not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"guildInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GuildInfo> guildInfoList
		{
			get { return _guildInfoList; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"byType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GetGuildInfoType byType
		{
			get { return _byType ?? GetGuildInfoType.enmGetGuildInfo_ByIndex; }
			set { _byType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool byTypeSpecified
		{
		  get { return _byType != null; }
		  set { if (value == (_byType == null)) _byType = value ? this.byType : (GetGuildInfoType?)null; }
		}
		private bool ShouldSerializebyType() { return byTypeSpecified; }
		private void ResetbyType() { byTypeSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request naming one guild whose members are wanted; if guildID is unset, no ID is sent at
	/// all.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetGuildMemberInfoListReq")]
	public class RLSGetGuildMemberInfoListReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		private uint? _guildID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		  set { if (value == (_guildID == null)) _guildID = value ? this.guildID : (uint?)null; }
		}
		private bool ShouldSerializeguildID() { return guildIDSpecified; }
		private void ResetguildID() { guildIDSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Response with an error code and the member list; the list stays empty if the message carries
	/// no tag-2 entries.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetGuildMemberInfoListResp")]
	public class RLSGetGuildMemberInfoListResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		/// <summary>
		/// Same never-null, append-on-decode list as the other repeated fields, so clear it before
		/// reusing an instance.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GuildMemberInfo> _memberInfoList = new global::System.Collections.Generic.List<GuildMemberInfo>();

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
		  set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		/// <summary>
		/// Tag 2 here, unlike guild lists which use tag 3, because this message has no index or
		/// type fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"memberInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GuildMemberInfo> memberInfoList
		{
			get { return _memberInfoList; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request carrying the new guild's name and declaration text. No length or content checks are
	/// made in this class.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSCreateGuildReq")]
	public class RLSCreateGuildReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		private string _guildName;
		private string _decalaration;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string guildName
		{
			// An unset name reads as an empty string. Assigning null through the setter makes
			// guildNameSpecified false, while assigning an empty string marks it present and sends
			// a zero-length string.
			get { return _guildName ?? ""; }
			set { _guildName = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool guildNameSpecified
		{
		  get { return _guildName != null; }
		  // True on an unset name stores the getter's empty string, so an empty but present name
		  // is then written.
		  set { if (value == (_guildName == null)) _guildName = value ? this.guildName : (string)null; }
		}
		private bool ShouldSerializeguildName() { return guildNameSpecified; }
		private void ResetguildName() { guildNameSpecified = false; }

		/// <summary>
		/// The member name decalaration is also the wire name, so both ends must keep this spelling
		/// to match by name in text formats.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"decalaration", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string decalaration
		{
			get { return _decalaration ?? ""; }
			set { _decalaration = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool decalarationSpecified
		{
		  get { return _decalaration != null; }
		  set { if (value == (_decalaration == null)) _decalaration = value ? this.decalaration : (string)null; }
		}
		private bool ShouldSerializedecalaration() { return decalarationSpecified; }
		private void Resetdecalaration() { decalarationSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Response with only an error code; a missing code reads as 0, so check nErrorCodeSpecified
	/// when 0 would mean success.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSCreateGuildResp")]
	public class RLSCreateGuildResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		private int? _nErrorCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			get { return _nErrorCode ?? default(int); }
			// Any assignment, including 0, marks the field present, so it will then be serialized.
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
		  get { return _nErrorCode != null; }
		  set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		/// <summary>
		/// The extension object is kept per instance, so it is not shared between messages.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
