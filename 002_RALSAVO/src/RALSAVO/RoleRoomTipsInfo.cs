/*
 * Carries a short role summary for room tips as a protobuf-net message: role id, name, gender, VIP
 * level, level, play mode and room state. Numeric and enum fields keep presence in nullable
 * backing values, and the name keeps it through null. Getters return a fallback when a field is
 * absent, and the Specified, ShouldSerialize and Reset members decide which fields reach the wire.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable]
	[ProtoContract(Name="RoleRoomTipsInfo")]
	public class RoleRoomTipsInfo : IExtensible
	{
		/// <summary>
		/// Tags run 1 and then 3 through 8; data carrying tag 2 is not bound to any property and
		/// goes to the extension object.
		/// </summary>
		private long? _nRoleID;

		/// <summary>
		/// Null is the absent marker for the name; an empty string is a present value and is
		/// serialized.
		/// </summary>
		private string _szRoleName;

		private Gender? _gender;

		private VIPLevel? _vipLevel;

		private int? _nLevel;

		private GameMeans? _gameMeans;

		private PlayerRoomState? _roomState;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
		public long nRoleID
		{
			get
			{
				long? num = this._nRoleID;
				return (!num.HasValue ? (long)0 : num.Value);
			}
			set
			{
				this._nRoleID = new long?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nRoleIDSpecified
		{
			get
			{
				long? num = this._nRoleID;
				return num.HasValue;
			}
			set
			{
				if (value == (!this._nRoleID.HasValue))
				{
					this._nRoleID = (value ? new long?(this.nRoleID) : new long?());
				}
			}
		}

		private bool ShouldSerializenRoleID()
		{
			return this.nRoleIDSpecified;
		}

		private void ResetnRoleID()
		{
			this.nRoleIDSpecified = false;
		}

		[ProtoMember(3, IsRequired=false, Name="szRoleName", DataFormat=DataFormat.Default)]
		public string szRoleName
		{
			get
			{
				// Absent names read as "", so callers never receive null, but an empty reading
				// does not prove the name was sent.
				return this._szRoleName ?? "";
			}
			set
			{
				// Assigning null through this setter clears presence, the same as setting
				// szRoleNameSpecified to false.
				this._szRoleName = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool szRoleNameSpecified
		{
			get
			{
				return this._szRoleName != null;
			}
			set
			{
				// Acts only on a presence change. True with a null name stores "" (the getter's
				// fallback), making an empty name present and written. False with a set name nulls
				// it. True with a set name keeps the text.
				if (value == (this._szRoleName == null))
				{
					this._szRoleName = (value ? this.szRoleName : null);
				}
			}
		}

		private bool ShouldSerializeszRoleName()
		{
			return this.szRoleNameSpecified;
		}

		private void ResetszRoleName()
		{
			this.szRoleNameSpecified = false;
		}

		[ProtoMember(4, IsRequired=false, Name="gender", DataFormat=DataFormat.TwosComplement)]
		public Gender gender
		{
			get
			{
				Gender? nullable = this._gender;
				// An absent gender reads as enmGender_Unknown; an explicitly sent Unknown looks
				// the same unless genderSpecified is checked.
				return (!nullable.HasValue ? Gender.enmGender_Unknown : nullable.Value);
			}
			set
			{
				this._gender = new Gender?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool genderSpecified
		{
			get
			{
				Gender? nullable = this._gender;
				return nullable.HasValue;
			}
			set
			{
				if (value == (!this._gender.HasValue))
				{
					this._gender = (value ? new Gender?(this.gender) : new Gender?());
				}
			}
		}

		private bool ShouldSerializegender()
		{
			return this.genderSpecified;
		}

		private void Resetgender()
		{
			this.genderSpecified = false;
		}

		[ProtoMember(5, IsRequired=false, Name="vipLevel", DataFormat=DataFormat.TwosComplement)]
		public VIPLevel vipLevel
		{
			get
			{
				VIPLevel? nullable = this._vipLevel;
				// An absent VIP level reads as enmVIPLevel_Null.
				return (!nullable.HasValue ? VIPLevel.enmVIPLevel_Null : nullable.Value);
			}
			set
			{
				this._vipLevel = new VIPLevel?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool vipLevelSpecified
		{
			get
			{
				VIPLevel? nullable = this._vipLevel;
				return nullable.HasValue;
			}
			set
			{
				if (value == (!this._vipLevel.HasValue))
				{
					this._vipLevel = (value ? new VIPLevel?(this.vipLevel) : new VIPLevel?());
				}
			}
		}

		private bool ShouldSerializevipLevel()
		{
			return this.vipLevelSpecified;
		}

		private void ResetvipLevel()
		{
			this.vipLevelSpecified = false;
		}

		[ProtoMember(6, IsRequired=false, Name="nLevel", DataFormat=DataFormat.TwosComplement)]
		public int nLevel
		{
			get
			{
				int? num = this._nLevel;
				return (!num.HasValue ? 0 : num.Value);
			}
			set
			{
				this._nLevel = new int?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nLevelSpecified
		{
			get
			{
				int? num = this._nLevel;
				return num.HasValue;
			}
			set
			{
				if (value == (!this._nLevel.HasValue))
				{
					this._nLevel = (value ? new int?(this.nLevel) : new int?());
				}
			}
		}

		private bool ShouldSerializenLevel()
		{
			return this.nLevelSpecified;
		}

		private void ResetnLevel()
		{
			this.nLevelSpecified = false;
		}

		/// <summary>
		/// As in the general-info message, an absent play mode falls back to enmGameMeans_Play, a
		/// real mode rather than a None value.
		/// </summary>
		[ProtoMember(7, IsRequired=false, Name="gameMeans", DataFormat=DataFormat.TwosComplement)]
		public GameMeans gameMeans
		{
			get
			{
				GameMeans? nullable = this._gameMeans;
				return (!nullable.HasValue ? GameMeans.enmGameMeans_Play : nullable.Value);
			}
			set
			{
				this._gameMeans = new GameMeans?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool gameMeansSpecified
		{
			get
			{
				GameMeans? nullable = this._gameMeans;
				return nullable.HasValue;
			}
			set
			{
				if (value == (!this._gameMeans.HasValue))
				{
					this._gameMeans = (value ? new GameMeans?(this.gameMeans) : new GameMeans?());
				}
			}
		}

		private bool ShouldSerializegameMeans()
		{
			return this.gameMeansSpecified;
		}

		private void ResetgameMeans()
		{
			this.gameMeansSpecified = false;
		}

		/// <summary>
		/// Uses the same PlayerRoomState enum and fallback as playerRoomState in the general-info
		/// message, but under the name roomState and tag 8.
		/// </summary>
		[ProtoMember(8, IsRequired=false, Name="roomState", DataFormat=DataFormat.TwosComplement)]
		public PlayerRoomState roomState
		{
			get
			{
				PlayerRoomState? nullable = this._roomState;
				return (!nullable.HasValue ? PlayerRoomState.enmPlayerRoomState_None : nullable.Value);
			}
			set
			{
				this._roomState = new PlayerRoomState?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool roomStateSpecified
		{
			get
			{
				PlayerRoomState? nullable = this._roomState;
				return nullable.HasValue;
			}
			set
			{
				// Marking an unset room state present stores enmPlayerRoomState_None, which is
				// then written even though nothing was assigned.
				if (value == (!this._roomState.HasValue))
				{
					this._roomState = (value ? new PlayerRoomState?(this.roomState) : new PlayerRoomState?());
				}
			}
		}

		private bool ShouldSerializeroomState()
		{
			return this.roomStateSpecified;
		}

		private void ResetroomState()
		{
			this.roomStateSpecified = false;
		}

		public RoleRoomTipsInfo()
		{
		}

		/// <summary>
		/// Creates the store for unmapped tags, such as tag 2, only when createIfMissing is true,
		/// so a message with no unknown data carries no extension object.
		/// </summary>
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
