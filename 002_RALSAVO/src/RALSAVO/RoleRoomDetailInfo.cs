/*
 * Defines one role's per-room detail as a protobuf-net message: a nested general-info message, an
 * optional game state, two optional position numbers and two repeated parameter lists. Each
 * optional scalar sits in a nullable field so the class can tell "never set" from "set to the
 * fallback". The getters hide that difference, while the paired Specified, ShouldSerialize and
 * Reset members expose presence and decide what gets written.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable]
	[ProtoContract(Name="RoleRoomDetailInfo")]
	public class RoleRoomDetailInfo : IExtensible
	{
		/// <summary>
		/// Null means never set or cleared; the getter maps that to enmPlayerGameState_None, so
		/// reading the value alone cannot tell an absent field from an explicit None.
		/// </summary>
		private PlayerGameState? _playerGameState;

		private int? _nPosID;

		private int? _nPosIdex;

		/// <summary>
		/// Readonly and created with the object, so the getter never returns null and decoded
		/// elements are added into this same list. Callers change the list's contents but cannot
		/// replace the list.
		/// </summary>
		private readonly List<int> _arr32Params = new List<int>();

		private readonly List<long> _arr64Params = new List<long>();

		private IExtension extensionObject;

		/// <summary>
		/// Null means the nested message is absent; being a reference it needs no separate presence
		/// flag.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(1, IsRequired=false, Name="stRoleRoomGeneralInfo", DataFormat=DataFormat.Default)]
		public RoleRoomGeneralInfo stRoleRoomGeneralInfo
		{
			get;
			set;
		}

		[ProtoMember(2, IsRequired=false, Name="playerGameState", DataFormat=DataFormat.TwosComplement)]
		public PlayerGameState playerGameState
		{
			get
			{
				PlayerGameState? nullable = this._playerGameState;
				return (!nullable.HasValue ? PlayerGameState.enmPlayerGameState_None : nullable.Value);
			}
			set
			{
				this._playerGameState = new PlayerGameState?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool playerGameStateSpecified
		{
			get
			{
				PlayerGameState? nullable = this._playerGameState;
				return nullable.HasValue;
			}
			set
			{
				// Acts only when the request changes presence. Setting true on an unset
				// nPosID-style field stores its current fallback (an unset field becomes a stored
				// 0 and is then written); setting false on a set field clears it; setting true on
				// a set field keeps its value.
				if (value == (!this._playerGameState.HasValue))
				{
					this._playerGameState = (value ? new PlayerGameState?(this.playerGameState) : new PlayerGameState?());
				}
			}
		}

		private bool ShouldSerializeplayerGameState()
		{
			return this.playerGameStateSpecified;
		}

		private void ResetplayerGameState()
		{
			this.playerGameStateSpecified = false;
		}

		[ProtoMember(3, Name="arr32Params", DataFormat=DataFormat.TwosComplement)]
		public List<int> arr32Params
		{
			get
			{
				return this._arr32Params;
			}
		}

		[ProtoMember(4, Name="arr64Params", DataFormat=DataFormat.TwosComplement)]
		public List<long> arr64Params
		{
			get
			{
				return this._arr64Params;
			}
		}

		[ProtoMember(5, IsRequired=false, Name="nPosID", DataFormat=DataFormat.TwosComplement)]
		public int nPosID
		{
			get
			{
				int? num = this._nPosID;
				return (!num.HasValue ? 0 : num.Value);
			}
			set
			{
				this._nPosID = new int?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nPosIDSpecified
		{
			get
			{
				int? num = this._nPosID;
				return num.HasValue;
			}
			set
			{
				if (value == (!this._nPosID.HasValue))
				{
					this._nPosID = (value ? new int?(this.nPosID) : new int?());
				}
			}
		}

		private bool ShouldSerializenPosID()
		{
			return this.nPosIDSpecified;
		}

		private void ResetnPosID()
		{
			this.nPosIDSpecified = false;
		}

		[ProtoMember(6, IsRequired=false, Name="nPosIdex", DataFormat=DataFormat.TwosComplement)]
		public int nPosIdex
		{
			get
			{
				int? num = this._nPosIdex;
				return (!num.HasValue ? 0 : num.Value);
			}
			set
			{
				this._nPosIdex = new int?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nPosIdexSpecified
		{
			get
			{
				int? num = this._nPosIdex;
				return num.HasValue;
			}
			set
			{
				if (value == (!this._nPosIdex.HasValue))
				{
					this._nPosIdex = (value ? new int?(this.nPosIdex) : new int?());
				}
			}
		}

		private bool ShouldSerializenPosIdex()
		{
			return this.nPosIdexSpecified;
		}

		private void ResetnPosIdex()
		{
			this.nPosIdexSpecified = false;
		}

		public RoleRoomDetailInfo()
		{
		}

		/// <summary>
		/// Lazily creates, when createIfMissing is true, the store that keeps fields whose tags
		/// this contract does not map, so they survive decoding and re-encoding.
		/// </summary>
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
