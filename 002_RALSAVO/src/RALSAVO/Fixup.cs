/*
 * Defines the protobuf-net wire messages for one exchange keyed by a role id: request classes
 * carry nRoleID at tag 1, response classes carry nErrorCode at tag 1 and nRoleID at tag 2, and two
 * notification classes carry either a role id or a result with room, scene, music and round data.
 * Every scalar and enum field keeps a nullable backing field, so presence is tracked apart from
 * value: the getter substitutes a default, the Specified property reports and toggles presence,
 * and protobuf-net calls ShouldSerialize to skip absent fields. Every class also keeps an
 * extension object that holds fields read off the wire that the contract does not declare.
 */
namespace RALSAVO
{
	/// <summary>
	/// The contract name and each ProtoMember number form the wire identity shared with the peer;
	/// renumbering a tag or changing its DataFormat breaks decoding of messages from code still
	/// using the old layout, while renaming the C# property does not.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSFixupApplyResp")]
	public class COSFixupApplyResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		/// <summary>
		/// Null means the field was never set or was not on the wire; this is how an explicit 0 is
		/// told apart from an absent field, since the public getter returns 0 in both cases.
		/// </summary>
		private int? _nErrorCode;
		/// <summary>
		/// ZigZag maps signed values to small unsigned ones before varint encoding, e.g. 0→0, -1→1,
		/// 1→2, -2→3, so a negative error code such as -1 takes one byte instead of the ten that
		/// plain two's-complement varint needs.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			// Reading never throws on an absent field; it yields 0, so callers that must tell "no
			// error code sent" from "code 0" have to test nErrorCodeSpecified first.
			get { return this._nErrorCode ?? default(int); }
			set { this._nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return this._nErrorCode != null; }
			// Acts only when the assignment flips presence: value == (field == null) holds exactly
			// when asking to make a null field present or to clear a non-null one. Trace: field
			// null, assign true → true == true → field becomes nErrorCode, which is 0, so a 0 is
			// now sent. Field 7, assign true → true == false → no change, 7 kept. Field 7, assign
			// false → false == false → field becomes null and is dropped.
			set { if (value == (this._nErrorCode==null)) this._nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		/// <summary>
		/// protobuf-net finds this private method by its ShouldSerialize-plus-property-name pattern
		/// and writes tag 1 only when it returns true, so an unset field costs no bytes.
		/// </summary>
		private bool ShouldSerializenErrorCode() { return this.nErrorCodeSpecified; }
		/// <summary>
		/// Follows the Reset-plus-property-name pattern of System.ComponentModel; clearing goes
		/// through the Specified setter, so it nulls the backing field.
		/// </summary>
		private void ResetnErrorCode() { this.nErrorCodeSpecified = false; }
	
		private long? _nRoleID;
		/// <summary>
		/// TwosComplement here is plain varint: a non-negative role id takes 1 to 9 bytes depending
		/// on magnitude, but any negative value takes ten bytes because it is encoded as its 64-bit
		/// two's-complement bit pattern.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return this._nRoleID ?? default(long); }
			set { this._nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return this._nRoleID != null; }
			set { if (value == (this._nRoleID==null)) this._nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return this.nRoleIDSpecified; }
		private void ResetnRoleID() { this.nRoleIDSpecified = false; }
	
		/// <summary>
		/// Lazily created store for fields read off the wire that this contract does not declare,
		/// so they are kept and written back when the object is serialized again; with
		/// createIfMissing false the call returns null while nothing has been stored.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries only the role id at tag 1; an instance with nRoleIDSpecified false serializes to
	/// zero bytes, and the receiver then reads nRoleID as 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSFixupCancelReq")]
	public class COSFixupCancelReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		private long? _nRoleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return this._nRoleID ?? default(long); }
			set { this._nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return this._nRoleID != null; }
			set { if (value == (this._nRoleID==null)) this._nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return this.nRoleIDSpecified; }
		private void ResetnRoleID() { this.nRoleIDSpecified = false; }
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Same field layout and tags as COSFixupApplyResp, so the two encode to identical bytes for
	/// identical values; the bytes alone cannot tell them apart, only the type chosen for decoding
	/// does.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSFixupCancelResp")]
	public class COSFixupCancelResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		private int? _nErrorCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			get { return this._nErrorCode ?? default(int); }
			set { this._nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return this._nErrorCode != null; }
			set { if (value == (this._nErrorCode==null)) this._nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return this.nErrorCodeSpecified; }
		private void ResetnErrorCode() { this.nErrorCodeSpecified = false; }
	
		private long? _nRoleID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return this._nRoleID ?? default(long); }
			set { this._nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return this._nRoleID != null; }
			set { if (value == (this._nRoleID==null)) this._nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return this.nRoleIDSpecified; }
		private void ResetnRoleID() { this.nRoleIDSpecified = false; }
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Same single-field layout as COSFixupCancelReq, but implements INoti rather than IReq.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSFixupSuccNoti")]
	public class COSFixupSuccNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
	{
		private long? _nRoleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return this._nRoleID ?? default(long); }
			set { this._nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return this._nRoleID != null; }
			set { if (value == (this._nRoleID==null)) this._nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return this.nRoleIDSpecified; }
		private void ResetnRoleID() { this.nRoleIDSpecified = false; }
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Two optional fields, role id at tag 1 and answer at tag 2; either may be missing on the
	/// wire, and the getters then return 0 and enmAnswer_Agree.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSFixupAnswerReq")]
	public class COSFixupAnswerReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		private long? _nRoleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return this._nRoleID ?? default(long); }
			set { this._nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return this._nRoleID != null; }
			set { if (value == (this._nRoleID==null)) this._nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return this.nRoleIDSpecified; }
		private void ResetnRoleID() { this.nRoleIDSpecified = false; }
	
		/// <summary>
		/// Nullable enum so presence is tracked like the numeric fields; the wire carries the
		/// enum's underlying integer as a varint, so changing the numeric values of Answer members
		/// changes what a peer decodes.
		/// </summary>
		private global::RALSAVO.Answer? _fixupAnswer;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="fixupAnswer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Answer fixupAnswer
		{
			// An absent answer reads as enmAnswer_Agree, not as a neutral value; a receiver must
			// check fixupAnswerSpecified before treating the getter's result as the sender's
			// choice.
			get { return this._fixupAnswer ?? global::RALSAVO.Answer.enmAnswer_Agree; }
			set { this._fixupAnswer = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool fixupAnswerSpecified
		{
			get { return this._fixupAnswer != null; }
			// Setting true on an unset answer stores enmAnswer_Agree, the getter's fallback, which
			// is then sent explicitly.
			set { if (value == (this._fixupAnswer==null)) this._fixupAnswer = value ? this.fixupAnswer : (global::RALSAVO.Answer?)null; }
		}
		private bool ShouldSerializefixupAnswer() { return this.fixupAnswerSpecified; }
		private void ResetfixupAnswer() { this.fixupAnswerSpecified = false; }
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Response layout shared with the other responses here: error code at tag 1, role id at tag 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSFixupAnswerResp")]
	public class COSFixupAnswerResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		private int? _nErrorCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			get { return this._nErrorCode ?? default(int); }
			set { this._nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return this._nErrorCode != null; }
			set { if (value == (this._nErrorCode==null)) this._nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return this.nErrorCodeSpecified; }
		private void ResetnErrorCode() { this.nErrorCodeSpecified = false; }
	
		private long? _nRoleID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return this._nRoleID ?? default(long); }
			set { this._nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return this._nRoleID != null; }
			set { if (value == (this._nRoleID==null)) this._nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return this.nRoleIDSpecified; }
		private void ResetnRoleID() { this.nRoleIDSpecified = false; }
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSGetFixupInfoReq")]
	public class COSGetFixupInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		private long? _nRoleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return this._nRoleID ?? default(long); }
			set { this._nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return this._nRoleID != null; }
			set { if (value == (this._nRoleID==null)) this._nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return this.nRoleIDSpecified; }
		private void ResetnRoleID() { this.nRoleIDSpecified = false; }
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Extends the error code and role id header with a state, an embedded FixupApply message and a
	/// time value at tags 3 to 5; each of the five can be absent independently.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSGetFixupInfoResp")]
	public class COSGetFixupInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		private int? _nErrorCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			get { return this._nErrorCode ?? default(int); }
			set { this._nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return this._nErrorCode != null; }
			set { if (value == (this._nErrorCode==null)) this._nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return this.nErrorCodeSpecified; }
		private void ResetnErrorCode() { this.nErrorCodeSpecified = false; }
	
		private long? _nRoleID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return this._nRoleID ?? default(long); }
			set { this._nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return this._nRoleID != null; }
			set { if (value == (this._nRoleID==null)) this._nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return this.nRoleIDSpecified; }
		private void ResetnRoleID() { this.nRoleIDSpecified = false; }
	
		private global::RALSAVO.FixupState? _fixupState;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="fixupState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public FixupState fixupState
		{
			// Absent state reads as enmFixupState_None, so an unset field and an explicit None
			// look alike unless fixupStateSpecified is checked.
			get { return this._fixupState ?? global::RALSAVO.FixupState.enmFixupState_None; }
			set { this._fixupState = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool fixupStateSpecified
		{
			get { return this._fixupState != null; }
			set { if (value == (this._fixupState==null)) this._fixupState = value ? this.fixupState : (global::RALSAVO.FixupState?)null; }
		}
		private bool ShouldSerializefixupState() { return this.fixupStateSpecified; }
		private void ResetfixupState() { this.fixupStateSpecified = false; }
	
		/// <summary>
		/// Reference-typed sub-message with no nullable wrapper or Specified pair: null itself
		/// marks absence, and a null value writes nothing for tag 4, matching the
		/// DefaultValue(null) attribute.
		/// </summary>
		private global::RALSAVO.FixupApply _stFixupApply;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="stFixupApply", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public FixupApply stFixupApply
		{
			get { return this._stFixupApply; }
			set { this._stFixupApply = value; }
		}
	
		/// <summary>
		/// Unsigned 32-bit value written as a plain varint; values up to 127 take one byte and the
		/// full range at most five, with no sign handling needed.
		/// </summary>
		private uint? _nTime;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="nTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nTime
		{
			get { return this._nTime ?? default(uint); }
			set { this._nTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nTimeSpecified
		{
			get { return this._nTime != null; }
			set { if (value == (this._nTime==null)) this._nTime = value ? this.nTime : (uint?)null; }
		}
		private bool ShouldSerializenTime() { return this.nTimeSpecified; }
		private void ResetnTime() { this.nTimeSpecified = false; }
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Notification with no role id or error code; besides the result enum it bundles room, scene,
	/// music, level, round goal and match start data, all optional.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSFixupResultNoti")]
	public class COSFixupResultNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
	{
		private global::RALSAVO.FixupResult? _fixupResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="fixupResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public FixupResult fixupResult
		{
			// An absent result reads as enmFixupResult_Success; since success is the fallback, a
			// receiver that skips fixupResultSpecified will treat a message missing the field as
			// successful.
			get { return this._fixupResult ?? global::RALSAVO.FixupResult.enmFixupResult_Success; }
			set { this._fixupResult = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool fixupResultSpecified
		{
			get { return this._fixupResult != null; }
			set { if (value == (this._fixupResult==null)) this._fixupResult = value ? this.fixupResult : (global::RALSAVO.FixupResult?)null; }
		}
		private bool ShouldSerializefixupResult() { return this.fixupResultSpecified; }
		private void ResetfixupResult() { this.fixupResultSpecified = false; }
	
		private global::RALSAVO.RoomDetailInfo _stRoomDetailInfo;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="stRoomDetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoomDetailInfo stRoomDetailInfo
		{
			get { return this._stRoomDetailInfo; }
			set { this._stRoomDetailInfo = value; }
		}
	
		/// <summary>
		/// Signed int as plain varint, not ZigZag like nErrorCode: a negative scene id is
		/// sign-extended to 64 bits and costs ten bytes, while 0 to 127 cost one; nMusicID below is
		/// encoded the same way.
		/// </summary>
		private int? _nSceneID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="nSceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSceneID
		{
			get { return this._nSceneID ?? default(int); }
			set { this._nSceneID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nSceneIDSpecified
		{
			get { return this._nSceneID != null; }
			set { if (value == (this._nSceneID==null)) this._nSceneID = value ? this.nSceneID : (int?)null; }
		}
		private bool ShouldSerializenSceneID() { return this.nSceneIDSpecified; }
		private void ResetnSceneID() { this.nSceneIDSpecified = false; }
	
		private int? _nMusicID;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="nMusicID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nMusicID
		{
			get { return this._nMusicID ?? default(int); }
			set { this._nMusicID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nMusicIDSpecified
		{
			get { return this._nMusicID != null; }
			set { if (value == (this._nMusicID==null)) this._nMusicID = value ? this.nMusicID : (int?)null; }
		}
		private bool ShouldSerializenMusicID() { return this.nMusicIDSpecified; }
		private void ResetnMusicID() { this.nMusicIDSpecified = false; }
	
		private global::RALSAVO.MusicLevel? _musicLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="musicLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public MusicLevel musicLevel
		{
			// Absent level reads as enmMusicLevel_Easy; check musicLevelSpecified to know whether
			// a level was actually sent.
			get { return this._musicLevel ?? global::RALSAVO.MusicLevel.enmMusicLevel_Easy; }
			set { this._musicLevel = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool musicLevelSpecified
		{
			get { return this._musicLevel != null; }
			set { if (value == (this._musicLevel==null)) this._musicLevel = value ? this.musicLevel : (global::RALSAVO.MusicLevel?)null; }
		}
		private bool ShouldSerializemusicLevel() { return this.musicLevelSpecified; }
		private void ResetmusicLevel() { this.musicLevelSpecified = false; }
	
		/// <summary>
		/// Readonly and created with the object, so arrRoundGoal is never null and has no setter;
		/// callers fill it with Add, and protobuf-net appends decoded items to this same list, one
		/// per tag-6 occurrence.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::RALSAVO.RoundGoal> _arrRoundGoal = new global::System.Collections.Generic.List<global::RALSAVO.RoundGoal>();
		/// <summary>
		/// Repeated field without IsPacked, so each RoundGoal is written as its own
		/// length-delimited tag-6 entry in list order; an empty list writes nothing and decodes
		/// back to an empty list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, Name="arrRoundGoal", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::RALSAVO.RoundGoal> arrRoundGoal
		{
			get { return _arrRoundGoal; }
		}
	  
	
		/// <summary>
		/// Another optional sub-message where null means absent; unlike the scalar fields it has no
		/// Specified property.
		/// </summary>
		private global::RALSAVO.MatchStartInfo _stMatchStartInfo;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="stMatchStartInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MatchStartInfo stMatchStartInfo
		{
			get { return this._stMatchStartInfo; }
			set { this._stMatchStartInfo = value; }
		}
	
		/// <summary>
		/// Same unknown-field store as in the other classes; without it, fields on the wire beyond
		/// tags 1 to 7 would be lost when the object is written back out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
