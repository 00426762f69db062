/*
 * Defines protobuf-net message contracts for avatar items, a role's avatar, saved avatar plans,
 * NPC attributes and general role info, which are read and written through ProtoBuf serialization.
 * Each optional scalar keeps a nullable backing field, so "never set" and "set to the default"
 * stay distinct. The public getter hides the null behind a default, while the matching Specified
 * property, ShouldSerialize method and Reset method expose and clear that state for the
 * serializer. Nested messages are plain references where null means absent, and repeated fields
 * are read-only lists that the deserializer fills in place. Every class keeps an extension object
 * so that fields it does not declare survive a read followed by a write.
 */
using RALSAVO;
using System;
using System.Collections.Generic;

namespace RALSAVO
{
	/// <summary>
	/// One avatar item: its ids, quantity, tick, attent value, attribute block and enabled flag.
	/// The contract Name fixes the message name independently of the CLR class name.
	/// </summary>
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"AvatarItem")]
	public class AvatarItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Leaves every field unset, because each nullable backing field starts null, so each
		/// Specified property starts false.
		/// </summary>
		public AvatarItem() {}

		/// <summary>
		/// Null means never set or reset, and protobuf-net then skips the field on write. Any value
		/// read from the wire, including 0, makes it non-null.
		/// </summary>
		private int? _nItemID;
		/// <summary>
		/// The field number, not the property name, identifies the value on the wire, so changing 1
		/// breaks data already written. With TwosComplement a negative int is written as a full
		/// 10-byte varint, for example -1 takes 10 bytes while 1 takes one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nItemID
		{
			// An unset field reads as 0, so callers that must tell absent from zero check
			// nItemIDSpecified instead.
			get { return _nItemID ?? default(int); }
			// Assigning any value, even 0, marks the field specified, so it will be written.
			set { _nItemID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nItemIDSpecified
		{
			get { return _nItemID != null; }
			// Acts only when the request changes the state: value == (field == null) holds for
			// true-while-null and for false-while-set. With _nItemID null, setting true stores
			// this.nItemID, which is 0, so the field becomes specified with 0. With _nItemID = 5,
			// setting false clears it to null, and setting true leaves 5 untouched.
			set { if (value == (_nItemID == null)) _nItemID = value ? this.nItemID : (int?)null; }
		}
		/// <summary>
		/// protobuf-net finds this private method by the ShouldSerialize-plus-member-name
		/// convention and writes field 1 only when it returns true.
		/// </summary>
		private bool ShouldSerializenItemID() { return nItemIDSpecified; }
		/// <summary>
		/// Clears through the Specified setter, so the field returns to null (unset) rather than to
		/// a stored 0.
		/// </summary>
		private void ResetnItemID() { nItemIDSpecified = false; }

		private ulong? _nItemInsID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nItemInsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong nItemInsID
		{
			get { return _nItemInsID ?? default(ulong); }
			set { _nItemInsID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nItemInsIDSpecified
		{
			get { return _nItemInsID != null; }
			set { if (value == (_nItemInsID == null)) _nItemInsID = value ? this.nItemInsID : (ulong?)null; }
		}
		private bool ShouldSerializenItemInsID() { return nItemInsIDSpecified; }
		private void ResetnItemInsID() { nItemInsIDSpecified = false; }

		private uint? _nQuantity;
		/// <summary>
		/// Unsigned, so it is written as a plain varint with no sign extension; 300 takes two
		/// bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nQuantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nQuantity
		{
			get { return _nQuantity ?? default(uint); }
			set { _nQuantity = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nQuantitySpecified
		{
			get { return _nQuantity != null; }
			set { if (value == (_nQuantity == null)) _nQuantity = value ? this.nQuantity : (uint?)null; }
		}
		private bool ShouldSerializenQuantity() { return nQuantitySpecified; }
		private void ResetnQuantity() { nQuantitySpecified = false; }

		private uint? _nOwnTick;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nOwnTick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nOwnTick
		{
			get { return _nOwnTick ?? default(uint); }
			set { _nOwnTick = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nOwnTickSpecified
		{
			get { return _nOwnTick != null; }
			set { if (value == (_nOwnTick == null)) _nOwnTick = value ? this.nOwnTick : (uint?)null; }
		}
		private bool ShouldSerializenOwnTick() { return nOwnTickSpecified; }
		private void ResetnOwnTick() { nOwnTickSpecified = false; }

		private int? _nAttent;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nAttent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nAttent
		{
			get { return _nAttent ?? default(int); }
			set { _nAttent = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nAttentSpecified
		{
			get { return _nAttent != null; }
			set { if (value == (_nAttent == null)) _nAttent = value ? this.nAttent : (int?)null; }
		}
		private bool ShouldSerializenAttent() { return nAttentSpecified; }
		private void ResetnAttent() { nAttentSpecified = false; }

		/// <summary>
		/// Nested message with no Specified pair: a null reference means the field is absent and is
		/// not written. DefaultValue(null) marks null as the value to omit, so readers must expect
		/// null after deserialization.
		/// </summary>
		private AttrInfo _stItemAttr;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"stItemAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AttrInfo stItemAttr
		{
			get { return _stItemAttr; }
			set { _stItemAttr = value; }
		}

		/// <summary>
		/// A false from the getter may mean unset. bEnableSpecified separates the two cases, and an
		/// explicitly assigned false is still written.
		/// </summary>
		private bool? _bEnable;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"bEnable", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bEnable
		{
			get { return _bEnable ?? default(bool); }
			set { _bEnable = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool bEnableSpecified
		{
			get { return _bEnable != null; }
			set { if (value == (_bEnable == null)) _bEnable = value ? this.bEnable : (bool?)null; }
		}
		private bool ShouldSerializebEnable() { return bEnableSpecified; }
		private void ResetbEnable() { bEnableSpecified = false; }

		/// <summary>
		/// Explicit interface member used by protobuf-net to hold fields whose numbers this
		/// contract does not declare and to replay them on write. With createIfMissing true the
		/// store is created lazily in extensionObject through the ref argument; with false it can
		/// come back null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		/// <summary>
		/// Starts null and is filled only by the call above; it is not itself a protobuf member.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
	}

	/// <summary>
	/// A role's avatar: role id, avatar type, grade, score and the AvatarItem entries it is built
	/// from.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AvatarInfo")]
	public class AvatarInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The item list is already created by its field initializer, so arrAvatarItem is never
		/// null after construction.
		/// </summary>
		public AvatarInfo() {}

		private long? _nRoleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }

		private AvatarType? _avatarType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"avatarType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public AvatarType avatarType
		{
			// An unset avatarType reads as enmAvatarType_Normal, so a sent Normal and a missing
			// value look the same here; avatarTypeSpecified tells them apart. Setting that flag
			// true while null stores enmAvatarType_Normal.
			get { return _avatarType ?? AvatarType.enmAvatarType_Normal; }
			set { _avatarType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool avatarTypeSpecified
		{
			get { return _avatarType != null; }
			set { if (value == (_avatarType == null)) _avatarType = value ? this.avatarType : (AvatarType?)null; }
		}
		private bool ShouldSerializeavatarType() { return avatarTypeSpecified; }
		private void ResetavatarType() { avatarTypeSpecified = false; }

		/// <summary>
		/// Read-only with no setter: deserialization adds parsed AvatarItem messages to this
		/// existing list, and callers add, remove or clear items on it directly. An empty list
		/// writes nothing and reads back as an empty list, not null.
		/// </summary>
		private readonly List<AvatarItem> _arrAvatarItem = new List<AvatarItem>();
		[global::ProtoBuf.ProtoMember(3, Name = @"arrAvatarItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<AvatarItem> arrAvatarItem
		{
			get { return _arrAvatarItem; }
		}

		private int? _nScore;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nScore
		{
			get { return _nScore ?? default(int); }
			set { _nScore = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nScoreSpecified
		{
			get { return _nScore != null; }
			set { if (value == (_nScore == null)) _nScore = value ? this.nScore : (int?)null; }
		}
		private bool ShouldSerializenScore() { return nScoreSpecified; }
		private void ResetnScore() { nScoreSpecified = false; }

		private AvatarGrade? _grade;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public AvatarGrade grade
		{
			// An unset grade reads as enmAvatarGrade_F; check gradeSpecified to know whether a
			// grade was actually sent.
			get { return _grade ?? AvatarGrade.enmAvatarGrade_F; }
			set { _grade = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool gradeSpecified
		{
			get { return _grade != null; }
			set { if (value == (_grade == null)) _grade = value ? this.grade : (AvatarGrade?)null; }
		}
		private bool ShouldSerializegrade() { return gradeSpecified; }
		private void Resetgrade() { gradeSpecified = false; }

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		private global::ProtoBuf.IExtension extensionObject;
	}

	/// <summary>
	/// A named plan holding a list of item instance ids.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AvatarPlan")]
	public class AvatarPlan : global::ProtoBuf.IExtensible
	{
		public AvatarPlan() {}

		private string _szPlanName;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"szPlanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szPlanName
		{
			// The getter returns an empty string for an unset name, so callers need no null check.
			// szPlanNameSpecified separates a sent empty name from one never set, and setting it
			// true while null stores string.Empty.
			get { return _szPlanName ?? string.Empty; }
			set { _szPlanName = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szPlanNameSpecified
		{
			get { return _szPlanName != null; }
			set { if (value == (_szPlanName == null)) _szPlanName = value ? this.szPlanName : (string)null; }
		}
		private bool ShouldSerializeszPlanName() { return szPlanNameSpecified; }
		private void ResetszPlanName() { szPlanNameSpecified = false; }

		/// <summary>
		/// Repeated ulong written as plain varints. No IsPacked is set, so each id goes out as its
		/// own tagged entry, and duplicates and order are kept as given.
		/// </summary>
		private readonly List<ulong> _arrItemInsID = new List<ulong>();
		[global::ProtoBuf.ProtoMember(2, Name = @"arrItemInsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<ulong> arrItemInsID
		{
			get { return _arrItemInsID; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		private global::ProtoBuf.IExtension extensionObject;
	}

	/// <summary>
	/// Gathers an NPC's role id, name, gender, level, dance value, team and head picture, plus
	/// nested attribute, avatar and skill messages.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NPCAttrInfo")]
	public class NPCAttrInfo : global::ProtoBuf.IExtensible
	{
		public NPCAttrInfo() {}

		private long? _nRoleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }

		private string _szNPCName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"szNPCName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szNPCName
		{
			get { return _szNPCName ?? string.Empty; }
			set { _szNPCName = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szNPCNameSpecified
		{
			get { return _szNPCName != null; }
			set { if (value == (_szNPCName == null)) _szNPCName = value ? this.szNPCName : (string)null; }
		}
		private bool ShouldSerializeszNPCName() { return szNPCNameSpecified; }
		private void ResetszNPCName() { szNPCNameSpecified = false; }

		private Gender? _gender;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Gender gender
		{
			// An unset gender reads as enmGender_Male; genderSpecified shows whether it was
			// actually sent.
			get { return _gender ?? Gender.enmGender_Male; }
			set { _gender = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool genderSpecified
		{
			get { return _gender != null; }
			set { if (value == (_gender == null)) _gender = value ? this.gender : (Gender?)null; }
		}
		private bool ShouldSerializegender() { return genderSpecified; }
		private void Resetgender() { genderSpecified = false; }

		private int? _nLevel;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLevel
		{
			get { return _nLevel ?? default(int); }
			set { _nLevel = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nLevelSpecified
		{
			get { return _nLevel != null; }
			set { if (value == (_nLevel == null)) _nLevel = value ? this.nLevel : (int?)null; }
		}
		private bool ShouldSerializenLevel() { return nLevelSpecified; }
		private void ResetnLevel() { nLevelSpecified = false; }

		/// <summary>
		/// This and the next two nested messages are independent references. Any of them may be
		/// null after reading if the sender left it out, so check each one before use.
		/// </summary>
		private RoleAttrInfo _stRoleAttrInfo;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"stRoleAttrInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoleAttrInfo stRoleAttrInfo
		{
			get { return _stRoleAttrInfo; }
			set { _stRoleAttrInfo = value; }
		}

		private AvatarInfo _stAvatarInfo;
		/// <summary>
		/// Reuses AvatarInfo, so an NPC's avatar carries the same item list, type and grade fields
		/// as a role's.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"stAvatarInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AvatarInfo stAvatarInfo
		{
			get { return _stAvatarInfo; }
			set { _stAvatarInfo = value; }
		}

		private RoleSkillInfo _stRoleSkillInfo;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"stRoleSkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoleSkillInfo stRoleSkillInfo
		{
			get { return _stRoleSkillInfo; }
			set { _stRoleSkillInfo = value; }
		}

		private int? _nDance;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"nDance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nDance
		{
			get { return _nDance ?? default(int); }
			set { _nDance = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nDanceSpecified
		{
			get { return _nDance != null; }
			set { if (value == (_nDance == null)) _nDance = value ? this.nDance : (int?)null; }
		}
		private bool ShouldSerializenDance() { return nDanceSpecified; }
		private void ResetnDance() { nDanceSpecified = false; }

		private Team? _team;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Team team
		{
			// An unset team reads as enmTeam_Red. Code that must know whether a team was assigned
			// checks teamSpecified rather than comparing with Red.
			get { return _team ?? Team.enmTeam_Red; }
			set { _team = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool teamSpecified
		{
			get { return _team != null; }
			set { if (value == (_team == null)) _team = value ? this.team : (Team?)null; }
		}
		private bool ShouldSerializeteam() { return teamSpecified; }
		private void Resetteam() { teamSpecified = false; }

		private PicInfo _stHeadPic;
		/// <summary>
		/// Field numbers 1 to 15, including 10 here, encode their tag in a single byte on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"stHeadPic", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PicInfo stHeadPic
		{
			get { return _stHeadPic; }
			set { _stHeadPic = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		private global::ProtoBuf.IExtension extensionObject;
	}

	/// <summary>
	/// A role's public info wrapped with its online state, offline time and power value.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoleGeneralInfo")]
	public class RoleGeneralInfo : global::ProtoBuf.IExtensible
	{
		public RoleGeneralInfo() {}

		/// <summary>
		/// Nested message held by reference; it stays null unless assigned or read from the wire.
		/// </summary>
		private RolePublicInfo _stRolePublicInfo;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stRolePublicInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RolePublicInfo stRolePublicInfo
		{
			get { return _stRolePublicInfo; }
			set { _stRolePublicInfo = value; }
		}

		private OnlineState? _onlineState;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"onlineState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public OnlineState onlineState
		{
			// An unset state reads as enmOnlineState_Normal; onlineStateSpecified shows whether a
			// state was sent.
			get { return _onlineState ?? OnlineState.enmOnlineState_Normal; }
			set { _onlineState = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool onlineStateSpecified
		{
			get { return _onlineState != null; }
			set { if (value == (_onlineState == null)) _onlineState = value ? this.onlineState : (OnlineState?)null; }
		}
		private bool ShouldSerializeonlineState() { return onlineStateSpecified; }
		private void ResetonlineState() { onlineStateSpecified = false; }

		private int? _nOfflineTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nOfflineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nOfflineTime
		{
			// Reads 0 when unset. The nullable backing keeps an explicit 0 distinct from a missing
			// value for the serializer.
			get { return _nOfflineTime ?? default(int); }
			set { _nOfflineTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nOfflineTimeSpecified
		{
			get { return _nOfflineTime != null; }
			set { if (value == (_nOfflineTime == null)) _nOfflineTime = value ? this.nOfflineTime : (int?)null; }
		}
		private bool ShouldSerializenOfflineTime() { return nOfflineTimeSpecified; }
		private void ResetnOfflineTime() { nOfflineTimeSpecified = false; }

		private int? _nPower;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nPower
		{
			// Same optional int pattern: 0 when unset, and written only when nPowerSpecified is
			// true.
			get { return _nPower ?? default(int); }
			set { _nPower = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nPowerSpecified
		{
			get { return _nPower != null; }
			set { if (value == (_nPower == null)) _nPower = value ? this.nPower : (int?)null; }
		}
		private bool ShouldSerializenPower() { return nPowerSpecified; }
		private void ResetnPower() { nPowerSpecified = false; }

		/// <summary>
		/// Same lazily created extension store as the other contracts, so unknown fields in a
		/// RoleGeneralInfo are kept when it is written again.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		private global::ProtoBuf.IExtension extensionObject;
	}
}
