/*
 * Describes a role's general room membership as a protobuf-net message with twelve optional
 * fields: ids for role, room, server, place and fight, plus room type, room state, host flag, play
 * mode, team and action state. Each field is kept in a nullable backing value, and the getter
 * substitutes a fallback when it is absent. The matching Specified property reports or toggles
 * presence. ShouldSerialize and Reset route through that Specified property, so the serializer
 * writes only fields that were assigned or explicitly marked present.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable]
	[ProtoContract(Name="RoleRoomGeneralInfo")]
	public class RoleRoomGeneralInfo : IExtensible
	{
		/// <summary>
		/// Role ids are 64-bit while the other ids here are 32-bit; an unset id reads as 0, the
		/// same as a real 0.
		/// </summary>
		private long? _nRoleID;

		private int? _nRoomIndex;

		private int? _nServerID;

		private int? _nRoomID;

		private RoomType? _roomType;

		private PlayerRoomState? _playerRoomState;

		private bool? _bIsHost;

		private int? _nPlaceID;

		private GameMeans? _gameMeans;

		private Team? _team;

		private int? _nFightID;

		private ActionState? _acState;

		private IExtension extensionObject;

		/// <summary>
		/// TwosComplement writes a plain varint, so negative numbers take the full ten-byte varint
		/// form rather than a zigzag-shortened one.
		/// </summary>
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
				// If value is true and the field is unset, the current fallback (0) is stored and
				// the field counts as present. If value is false and the field is set, it is
				// nulled. Otherwise nothing changes, so re-asserting true never overwrites an
				// assigned id.
				if (value == (!this._nRoleID.HasValue))
				{
					this._nRoleID = (value ? new long?(this.nRoleID) : new long?());
				}
			}
		}

		/// <summary>
		/// Consulted by name by the serializer; returning false keeps the tag off the wire, so an
		/// unset id is omitted rather than sent as 0.
		/// </summary>
		private bool ShouldSerializenRoleID()
		{
			return this.nRoleIDSpecified;
		}

		/// <summary>
		/// Clears presence by going through the Specified setter, which nulls the backing field
		/// only when it currently holds a value.
		/// </summary>
		private void ResetnRoleID()
		{
			this.nRoleIDSpecified = false;
		}

		[ProtoMember(2, IsRequired=false, Name="nRoomIndex", DataFormat=DataFormat.TwosComplement)]
		public int nRoomIndex
		{
			get
			{
				int? num = this._nRoomIndex;
				return (!num.HasValue ? 0 : num.Value);
			}
			set
			{
				this._nRoomIndex = new int?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nRoomIndexSpecified
		{
			get
			{
				int? num = this._nRoomIndex;
				return num.HasValue;
			}
			set
			{
				if (value == (!this._nRoomIndex.HasValue))
				{
					this._nRoomIndex = (value ? new int?(this.nRoomIndex) : new int?());
				}
			}
		}

		private bool ShouldSerializenRoomIndex()
		{
			return this.nRoomIndexSpecified;
		}

		private void ResetnRoomIndex()
		{
			this.nRoomIndexSpecified = false;
		}

		[ProtoMember(3, IsRequired=false, Name="nServerID", DataFormat=DataFormat.TwosComplement)]
		public int nServerID
		{
			get
			{
				int? num = this._nServerID;
				return (!num.HasValue ? 0 : num.Value);
			}
			set
			{
				this._nServerID = new int?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nServerIDSpecified
		{
			get
			{
				int? num = this._nServerID;
				return num.HasValue;
			}
			set
			{
				if (value == (!this._nServerID.HasValue))
				{
					this._nServerID = (value ? new int?(this.nServerID) : new int?());
				}
			}
		}

		private bool ShouldSerializenServerID()
		{
			return this.nServerIDSpecified;
		}

		private void ResetnServerID()
		{
			this.nServerIDSpecified = false;
		}

		[ProtoMember(4, IsRequired=false, Name="nRoomID", DataFormat=DataFormat.TwosComplement)]
		public int nRoomID
		{
			get
			{
				int? num = this._nRoomID;
				return (!num.HasValue ? 0 : num.Value);
			}
			set
			{
				this._nRoomID = new int?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nRoomIDSpecified
		{
			get
			{
				int? num = this._nRoomID;
				return num.HasValue;
			}
			set
			{
				if (value == (!this._nRoomID.HasValue))
				{
					this._nRoomID = (value ? new int?(this.nRoomID) : new int?());
				}
			}
		}

		private bool ShouldSerializenRoomID()
		{
			return this.nRoomIDSpecified;
		}

		private void ResetnRoomID()
		{
			this.nRoomIDSpecified = false;
		}

		[ProtoMember(5, IsRequired=false, Name="roomType", DataFormat=DataFormat.TwosComplement)]
		public RoomType roomType
		{
			get
			{
				RoomType? nullable = this._roomType;
				// An absent room type reads as enmRoomType_None; assigning that value explicitly
				// still marks the field present and gets it written.
				return (!nullable.HasValue ? RoomType.enmRoomType_None : nullable.Value);
			}
			set
			{
				this._roomType = new RoomType?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool roomTypeSpecified
		{
			get
			{
				RoomType? nullable = this._roomType;
				return nullable.HasValue;
			}
			set
			{
				if (value == (!this._roomType.HasValue))
				{
					this._roomType = (value ? new RoomType?(this.roomType) : new RoomType?());
				}
			}
		}

		private bool ShouldSerializeroomType()
		{
			return this.roomTypeSpecified;
		}

		private void ResetroomType()
		{
			this.roomTypeSpecified = false;
		}

		[ProtoMember(6, IsRequired=false, Name="playerRoomState", DataFormat=DataFormat.TwosComplement)]
		public PlayerRoomState playerRoomState
		{
			get
			{
				PlayerRoomState? nullable = this._playerRoomState;
				return (!nullable.HasValue ? PlayerRoomState.enmPlayerRoomState_None : nullable.Value);
			}
			set
			{
				this._playerRoomState = new PlayerRoomState?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool playerRoomStateSpecified
		{
			get
			{
				PlayerRoomState? nullable = this._playerRoomState;
				return nullable.HasValue;
			}
			set
			{
				if (value == (!this._playerRoomState.HasValue))
				{
					this._playerRoomState = (value ? new PlayerRoomState?(this.playerRoomState) : new PlayerRoomState?());
				}
			}
		}

		private bool ShouldSerializeplayerRoomState()
		{
			return this.playerRoomStateSpecified;
		}

		private void ResetplayerRoomState()
		{
			this.playerRoomStateSpecified = false;
		}

		/// <summary>
		/// Uses the default bool wire format; an unset flag reads as false, indistinguishable from
		/// an explicit false unless bIsHostSpecified is checked.
		/// </summary>
		[ProtoMember(7, IsRequired=false, Name="bIsHost", DataFormat=DataFormat.Default)]
		public bool bIsHost
		{
			get
			{
				bool? nullable = this._bIsHost;
				return (nullable.HasValue ? nullable.Value : false);
			}
			set
			{
				this._bIsHost = new bool?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool bIsHostSpecified
		{
			get
			{
				bool? nullable = this._bIsHost;
				return nullable.HasValue;
			}
			set
			{
				// Same presence toggle as the other fields: marking an unset flag present stores
				// false.
				if (value == (!this._bIsHost.HasValue))
				{
					this._bIsHost = (value ? new bool?(this.bIsHost) : new bool?());
				}
			}
		}

		private bool ShouldSerializebIsHost()
		{
			return this.bIsHostSpecified;
		}

		private void ResetbIsHost()
		{
			this.bIsHostSpecified = false;
		}

		[ProtoMember(8, IsRequired=false, Name="nPlaceID", DataFormat=DataFormat.TwosComplement)]
		public int nPlaceID
		{
			get
			{
				int? num = this._nPlaceID;
				return (!num.HasValue ? 0 : num.Value);
			}
			set
			{
				this._nPlaceID = new int?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nPlaceIDSpecified
		{
			get
			{
				int? num = this._nPlaceID;
				return num.HasValue;
			}
			set
			{
				if (value == (!this._nPlaceID.HasValue))
				{
					this._nPlaceID = (value ? new int?(this.nPlaceID) : new int?());
				}
			}
		}

		private bool ShouldSerializenPlaceID()
		{
			return this.nPlaceIDSpecified;
		}

		private void ResetnPlaceID()
		{
			this.nPlaceIDSpecified = false;
		}

		[ProtoMember(9, IsRequired=false, Name="gameMeans", DataFormat=DataFormat.TwosComplement)]
		public GameMeans gameMeans
		{
			get
			{
				GameMeans? nullable = this._gameMeans;
				// The fallback here is enmGameMeans_Play rather than a None member, so an absent
				// play mode reads as a real mode; check gameMeansSpecified when absence matters.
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

		[ProtoMember(10, IsRequired=false, Name="team", DataFormat=DataFormat.TwosComplement)]
		public Team team
		{
			get
			{
				Team? nullable = this._team;
				// An absent team reads as enmTeam_Red, so code that branches on team sees a real
				// team for a message that never carried one; teamSpecified is the only way to
				// tell.
				return (!nullable.HasValue ? Team.enmTeam_Red : nullable.Value);
			}
			set
			{
				this._team = new Team?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool teamSpecified
		{
			get
			{
				Team? nullable = this._team;
				return nullable.HasValue;
			}
			set
			{
				if (value == (!this._team.HasValue))
				{
					// Marking an unset team present stores enmTeam_Red, the getter's fallback,
					// which is then serialized as if assigned.
					this._team = (value ? new Team?(this.team) : new Team?());
				}
			}
		}

		private bool ShouldSerializeteam()
		{
			return this.teamSpecified;
		}

		private void Resetteam()
		{
			this.teamSpecified = false;
		}

		[ProtoMember(11, IsRequired=false, Name="nFightID", DataFormat=DataFormat.TwosComplement)]
		public int nFightID
		{
			get
			{
				int? num = this._nFightID;
				return (!num.HasValue ? 0 : num.Value);
			}
			set
			{
				this._nFightID = new int?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nFightIDSpecified
		{
			get
			{
				int? num = this._nFightID;
				return num.HasValue;
			}
			set
			{
				if (value == (!this._nFightID.HasValue))
				{
					this._nFightID = (value ? new int?(this.nFightID) : new int?());
				}
			}
		}

		private bool ShouldSerializenFightID()
		{
			return this.nFightIDSpecified;
		}

		private void ResetnFightID()
		{
			this.nFightIDSpecified = false;
		}

		[ProtoMember(12, IsRequired=false, Name="acState", DataFormat=DataFormat.TwosComplement)]
		public ActionState acState
		{
			get
			{
				ActionState? nullable = this._acState;
				// An unset action state reads as enmActionState_Normal, again a live value rather
				// than a None marker.
				return (!nullable.HasValue ? ActionState.enmActionState_Normal : nullable.Value);
			}
			set
			{
				this._acState = new ActionState?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool acStateSpecified
		{
			get
			{
				ActionState? nullable = this._acState;
				return nullable.HasValue;
			}
			set
			{
				if (value == (!this._acState.HasValue))
				{
					this._acState = (value ? new ActionState?(this.acState) : new ActionState?());
				}
			}
		}

		private bool ShouldSerializeacState()
		{
			return this.acStateSpecified;
		}

		private void ResetacState()
		{
			this.acStateSpecified = false;
		}

		public RoleRoomGeneralInfo()
		{
		}

		/// <summary>
		/// Explicit interface implementation, so the extension store is reachable only through
		/// IExtensible. Unknown tags read from newer data are kept here and written back when the
		/// object is re-encoded.
		/// </summary>
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
