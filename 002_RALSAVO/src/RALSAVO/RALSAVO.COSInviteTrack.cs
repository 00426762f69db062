/*
 * Declares protobuf-net message contracts: a COSInvitePlayerNoti, a COSAnswerInviteReq/Resp pair
 * with a matching COSAnswerInviteNoti, a COSTrackReq/Resp pair, and a COSFixupApplyReq. They carry
 * data only and hold no shared state. Each scalar field sits in a nullable backing field, so a
 * message can tell "absent on the wire" apart from "present with the default value". A Specified
 * property, plus ShouldSerialize and Reset helpers, exposes that presence flag. Nested info
 * objects are plain references, where null means omitted. Each class keeps unknown wire fields in
 * an extension object, so they survive a read and a rewrite.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace RALSAVO
{
	/// <summary>
	/// The ProtoMember numbers below, not the property names, identify each field on the wire.
	/// Renumbering a field or reusing a number breaks compatibility with peers that still use the
	/// old layout, while renaming a property is harmless.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COSInvitePlayerNoti")]
	public class COSInvitePlayerNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
	{
		public COSInvitePlayerNoti() {}
		
		/// <summary>
		/// A null value here means the field was not received or was never set. Only a non-null
		/// value is written when serializing, so an explicit zero still goes on the wire.
		/// </summary>
		private long? _nRoleID;
		/// <summary>
		/// With TwosComplement, a negative long is written as a ten-byte varint, while small
		/// positive ids take only one or a few bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			// An absent field reads as 0, so a reader cannot tell "absent" from "zero" through
			// this getter and must check nRoleIDSpecified.
			get { return _nRoleID ?? default(long); }
			set { _nRoleID = value; }
		}
		/// <summary>
		/// The presence flag is hidden from XmlSerializer and from property grids, so it is not
		/// treated as a separate data member.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return _nRoleID != null; }
			set
			{
				// The setter acts only when the requested state differs from the current one.
				// Setting true while the field is null stores the getter's default (0), which
				// makes the field present. Setting false while it holds 5 nulls it. Setting true
				// while it holds 5 leaves the 5 in place.
				if (value == (_nRoleID == null))
					_nRoleID = value ? this.nRoleID : (long?)null;
			}
		}
		/// <summary>
		/// protobuf-net and System.ComponentModel find ShouldSerializeX and ResetX by name. If the
		/// property is renamed, these methods must be renamed with it, or presence tracking is
		/// silently lost on serialization.
		/// </summary>
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }

		/// <summary>
		/// This follows the same nullable-presence pattern as _nRoleID: absent reads as 0 and is
		/// not written.
		/// </summary>
		private long? _nInviteeID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nInviteeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nInviteeID
		{
			get { return _nInviteeID ?? default(long); }
			set { _nInviteeID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nInviteeIDSpecified
		{
			get { return _nInviteeID != null; }
			set
			{
				// This uses the same toggle as nRoleIDSpecified. It only materialises 0 or clears
				// the value, and never changes a value that is already present.
				if (value == (_nInviteeID == null))
					_nInviteeID = value ? this.nInviteeID : (long?)null;
			}
		}
		private bool ShouldSerializenInviteeID() { return nInviteeIDSpecified; }
		private void ResetnInviteeID() { nInviteeIDSpecified = false; }

		/// <summary>
		/// Nested message references have no Specified flag. A null reference is simply omitted
		/// when writing, and a message without field 3 leaves this null after reading. Readers
		/// should null-check it before use.
		/// </summary>
		private RolePublicInfo _stRolePublicInfo;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stRolePublicInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RolePublicInfo stRolePublicInfo
		{
			get { return _stRolePublicInfo; }
			set { _stRolePublicInfo = value; }
		}

		/// <summary>
		/// Field 4 is another optional nested message that stays null when absent.
		/// </summary>
		private RoleChannelInfo _stRoleChannelInfo;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stRoleChannelInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoleChannelInfo stRoleChannelInfo
		{
			get { return _stRoleChannelInfo; }
			set { _stRoleChannelInfo = value; }
		}

		/// <summary>
		/// Field 5 is another optional nested message that stays null when absent.
		/// </summary>
		private RoomGeneralInfo _stRoomGeneralInfo;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stRoomGeneralInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoomGeneralInfo stRoomGeneralInfo
		{
			get { return _stRoomGeneralInfo; }
			set { _stRoomGeneralInfo = value; }
		}

		private GameMeans? _gamemeans;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gamemeans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GameMeans gamemeans
		{
			// An absent gamemeans reads as enmGameMeans_Play. Presence is tracked by the nullable
			// and not by comparing against this fallback, so an explicitly set enmGameMeans_Play
			// is still serialized.
			get { return _gamemeans ?? GameMeans.enmGameMeans_Play; }
			set { _gamemeans = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool gamemeansSpecified
		{
			get { return _gamemeans != null; }
			set
			{
				if (value == (_gamemeans == null))
					_gamemeans = value ? this.gamemeans : (GameMeans?)null;
			}
		}
		private bool ShouldSerializegamemeans() { return gamemeansSpecified; }
		private void Resetgamemeans() { gamemeansSpecified = false; }

		/// <summary>
		/// Holds fields read from the wire that this class does not declare, so re-serializing the
		/// object writes them back out unchanged.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Delegates to protobuf-net, which creates the extension store lazily only when
		/// createIfMissing is true. With false, it may return null if nothing unknown was read.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// This request carries who answers, whose invite is answered, a room index, gamemeans, the
	/// answer itself and a password string. Every scalar uses the same nullable-presence pattern.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COSAnswerInviteReq")]
	public class COSAnswerInviteReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		public COSAnswerInviteReq() {}
		
		private long? _nRoleID;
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
			{
				if (value == (_nRoleID == null))
					_nRoleID = value ? this.nRoleID : (long?)null;
			}
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }

		private long? _nInvitorID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nInvitorID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nInvitorID
		{
			get { return _nInvitorID ?? default(long); }
			set { _nInvitorID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nInvitorIDSpecified
		{
			get { return _nInvitorID != null; }
			set
			{
				if (value == (_nInvitorID == null))
					_nInvitorID = value ? this.nInvitorID : (long?)null;
			}
		}
		private bool ShouldSerializenInvitorID() { return nInvitorIDSpecified; }
		private void ResetnInvitorID() { nInvitorIDSpecified = false; }

		/// <summary>
		/// This is an int rather than a long. It is written as a TwosComplement varint, so a
		/// negative index costs ten bytes on the wire.
		/// </summary>
		private int? _nRoomIndex;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRoomIndex
		{
			get { return _nRoomIndex ?? default(int); }
			set { _nRoomIndex = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoomIndexSpecified
		{
			get { return _nRoomIndex != null; }
			set
			{
				if (value == (_nRoomIndex == null))
					_nRoomIndex = value ? this.nRoomIndex : (int?)null;
			}
		}
		private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
		private void ResetnRoomIndex() { nRoomIndexSpecified = false; }

		private GameMeans? _gamemeans;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gamemeans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GameMeans gamemeans
		{
			get { return _gamemeans ?? GameMeans.enmGameMeans_Play; }
			set { _gamemeans = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool gamemeansSpecified
		{
			get { return _gamemeans != null; }
			set
			{
				if (value == (_gamemeans == null))
					_gamemeans = value ? this.gamemeans : (GameMeans?)null;
			}
		}
		private bool ShouldSerializegamemeans() { return gamemeansSpecified; }
		private void Resetgamemeans() { gamemeansSpecified = false; }

		private Answer? _answer;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"answer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Answer answer
		{
			// An absent answer reads as enmAnswer_Refuse. Code that inspects answer without
			// checking answerSpecified will treat a missing field as that value.
			get { return _answer ?? Answer.enmAnswer_Refuse; }
			set { _answer = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool answerSpecified
		{
			get { return _answer != null; }
			set
			{
				if (value == (_answer == null))
					_answer = value ? this.answer : (Answer?)null;
			}
		}
		private bool ShouldSerializeanswer() { return answerSpecified; }
		private void Resetanswer() { answerSpecified = false; }

		/// <summary>
		/// For strings, null is the "absent" marker, so an empty string set explicitly counts as
		/// present and is written as a zero-length field.
		/// </summary>
		private string _szPassword;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"szPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szPassword
		{
			// The getter never returns null: an absent value reads as string.Empty, which hides
			// the absent/empty difference unless szPasswordSpecified is checked.
			get { return _szPassword ?? string.Empty; }
			set { _szPassword = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szPasswordSpecified
		{
			get { return _szPassword != null; }
			set
			{
				// Setting szPasswordSpecified to true on a null field stores string.Empty, since
				// that is what the getter returns. Setting it to false discards any stored text.
				if (value == (_szPassword == null))
					_szPassword = value ? this.szPassword : (string)null;
			}
		}
		private bool ShouldSerializeszPassword() { return szPasswordSpecified; }
		private void ResetszPassword() { szPasswordSpecified = false; }

		/// <summary>
		/// Keeps unknown fields for this request in the same way as the notification above.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// This response returns an error code, the role id and up to four nested detail objects, each
	/// of which may be null when the field was not sent.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COSAnswerInviteResp")]
	public class COSAnswerInviteResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		public COSAnswerInviteResp() {}
		
		private int? _nErrorCode;
		/// <summary>
		/// ZigZag maps small negative numbers to small unsigned ones, so -1 is encoded as 1 and
		/// fits in one byte. Under TwosComplement it would take ten bytes. Peers must use the same
		/// format for field 1, or the values decode wrongly.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			// An absent error code reads as 0, the same as an explicit 0, so nErrorCodeSpecified
			// is the only way to detect that the field was omitted.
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
					_nErrorCode = value ? this.nErrorCode : (int?)null;
			}
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		private long? _nRoleID;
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
			{
				if (value == (_nRoleID == null))
					_nRoleID = value ? this.nRoleID : (long?)null;
			}
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }

		/// <summary>
		/// The nested objects in fields 3 to 6 are independent optional references. Filling one
		/// does not imply that the others are present.
		/// </summary>
		private RoleChannelInfo _stRoleChannelInfo;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stRoleChannelInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoleChannelInfo stRoleChannelInfo
		{
			get { return _stRoleChannelInfo; }
			set { _stRoleChannelInfo = value; }
		}

		private ChannelDetailInfo _stChannelDetailInfo;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stChannelDetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ChannelDetailInfo stChannelDetailInfo
		{
			get { return _stChannelDetailInfo; }
			set { _stChannelDetailInfo = value; }
		}

		private RoleRoomDetailInfo _stRoleRoomDetailInfo;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stRoleRoomDetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoleRoomDetailInfo stRoleRoomDetailInfo
		{
			get { return _stRoleRoomDetailInfo; }
			set { _stRoleRoomDetailInfo = value; }
		}

		private RoomDetailInfo _stRoomDetailInfo;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"stRoomDetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoomDetailInfo stRoomDetailInfo
		{
			get { return _stRoomDetailInfo; }
			set { _stRoomDetailInfo = value; }
		}

		/// <summary>
		/// Keeps unknown fields so that newer peers' additions survive a read and a rewrite of this
		/// response.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Holds the role, invitor and answer fields of the answer request, without the room index,
	/// gamemeans or password. The answer field here is number 3 rather than 5, so the two messages
	/// cannot be decoded as each other.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COSAnswerInviteNoti")]
	public class COSAnswerInviteNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
	{
		public COSAnswerInviteNoti() {}
		
		private long? _nRoleID;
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
			{
				if (value == (_nRoleID == null))
					_nRoleID = value ? this.nRoleID : (long?)null;
			}
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }

		private long? _nInvitorID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nInvitorID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nInvitorID
		{
			get { return _nInvitorID ?? default(long); }
			set { _nInvitorID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nInvitorIDSpecified
		{
			get { return _nInvitorID != null; }
			set
			{
				if (value == (_nInvitorID == null))
					_nInvitorID = value ? this.nInvitorID : (long?)null;
			}
		}
		private bool ShouldSerializenInvitorID() { return nInvitorIDSpecified; }
		private void ResetnInvitorID() { nInvitorIDSpecified = false; }

		private Answer? _answer;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"answer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Answer answer
		{
			// As in the request, a missing answer reads as enmAnswer_Refuse.
			get { return _answer ?? Answer.enmAnswer_Refuse; }
			set { _answer = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool answerSpecified
		{
			get { return _answer != null; }
			set
			{
				if (value == (_answer == null))
					_answer = value ? this.answer : (Answer?)null;
			}
		}
		private bool ShouldSerializeanswer() { return answerSpecified; }
		private void Resetanswer() { answerSpecified = false; }

		/// <summary>
		/// Keeps unknown fields for this notification in the same way as the messages above.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// This request holds two role ids, the requester and the target. Both are optional on the wire
	/// and read as 0 when absent.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COSTrackReq")]
	public class COSTrackReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		public COSTrackReq() {}
		
		private long? _nRoleID;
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
			{
				if (value == (_nRoleID == null))
					_nRoleID = value ? this.nRoleID : (long?)null;
			}
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }

		private long? _nTargetID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nTargetID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nTargetID
		{
			get { return _nTargetID ?? default(long); }
			set { _nTargetID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nTargetIDSpecified
		{
			// nTargetIDSpecified reports whether a target id was actually supplied, as opposed to
			// one that reads as 0.
			get { return _nTargetID != null; }
			set
			{
				if (value == (_nTargetID == null))
					_nTargetID = value ? this.nTargetID : (long?)null;
			}
		}
		private bool ShouldSerializenTargetID() { return nTargetIDSpecified; }
		private void ResetnTargetID() { nTargetIDSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// This response carries a ZigZag error code, the role id and an optional room summary that
	/// stays null when not sent.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COSTrackResp")]
	public class COSTrackResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		public COSTrackResp () {}
		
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
			set
			{
				if (value == (_nErrorCode == null))
					_nErrorCode = value ? this.nErrorCode : (int?)null;
			}
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		private long? _nRoleID;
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
			{
				if (value == (_nRoleID == null))
					_nRoleID = value ? this.nRoleID : (long?)null;
			}
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }

		/// <summary>
		/// Readers should null-check stRoomGeneralInfo, because a response carrying only an error
		/// code would leave it unset.
		/// </summary>
		private RoomGeneralInfo _stRoomGeneralInfo;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stRoomGeneralInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoomGeneralInfo stRoomGeneralInfo
		{
			get { return _stRoomGeneralInfo; }
			set { _stRoomGeneralInfo = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// This request pairs a role id with one optional nested FixupApply object. That object is null
	/// when omitted, and it has no Specified flag.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COSFixupApplyReq")]
	public class COSFixupApplyReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		public COSFixupApplyReq() {}
		
		private long? _nRoleID;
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
			{
				if (value == (_nRoleID == null))
					_nRoleID = value ? this.nRoleID : (long?)null;
			}
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }

		private FixupApply _stFixupApply;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stFixupApply", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public FixupApply stFixupApply
		{
			get { return _stFixupApply; }
			set { _stFixupApply = value; }
		}
		/// <summary>
		/// Keeps unknown wire fields for this request. The store is created lazily through
		/// protobuf-net's Extensible helper.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
