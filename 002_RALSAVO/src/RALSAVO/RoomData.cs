/*
 * Bundles a room's general info with lists of player and observer ids, their per-role info and
 * locked places, as a protobuf-net message with tags 1 to 7. The nested info is a reference that
 * is skipped when null. Each list is readonly, is appended to when read, and is written element by
 * element. Nothing in this class keeps an id list and its info list the same length or in the same
 * order.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace RALSAVO
{
	[Serializable, ProtoContract(Name="RoomData")]
	public class RoomData : IExtensible
	{
		private RoomGeneralInfo _stRoomGeneralInfo;

		private IExtension extensionObject;

		/// <summary>
		/// Longs written as plain varints, one tagged entry per id, so negative ids cost ten bytes
		/// each.
		/// </summary>
		private readonly List<long> _arrPlayerID = new List<long>();

		private readonly List<RoleRoomGeneralInfo> _arrPlayerRoomGeneralInfo = new List<RoleRoomGeneralInfo>();

		private readonly List<long> _arrObserverID = new List<long>();

		private readonly List<RoleRoomGeneralInfo> _arrObserverRoomGeneralInfo = new List<RoleRoomGeneralInfo>();

		private readonly List<int> _arrLockPlayerPlace = new List<int>();

		private readonly List<int> _arrLockObserverPlace = new List<int>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// With DefaultValue(null) and IsRequired=false, a null reference is simply not written,
		/// and reading a message without tag 1 leaves it null, so check it before use.
		/// </summary>
		[DefaultValue(null), ProtoMember(1, IsRequired=false, Name="stRoomGeneralInfo", DataFormat=DataFormat.Default)]
		public RoomGeneralInfo stRoomGeneralInfo
		{
			get
			{
				return this._stRoomGeneralInfo;
			}
			set
			{
				this._stRoomGeneralInfo = value;
			}
		}

		[ProtoMember(2, Name="arrPlayerID", DataFormat=DataFormat.TwosComplement)]
		public List<long> arrPlayerID
		{
			get
			{
				return this._arrPlayerID;
			}
		}

		[ProtoMember(3, Name="arrPlayerRoomGeneralInfo", DataFormat=DataFormat.Default)]
		public List<RoleRoomGeneralInfo> arrPlayerRoomGeneralInfo
		{
			get
			{
				return this._arrPlayerRoomGeneralInfo;
			}
		}

		[ProtoMember(4, Name="arrObserverID", DataFormat=DataFormat.TwosComplement)]
		public List<long> arrObserverID
		{
			get
			{
				return this._arrObserverID;
			}
		}

		[ProtoMember(5, Name="arrObserverRoomGeneralInfo", DataFormat=DataFormat.Default)]
		public List<RoleRoomGeneralInfo> arrObserverRoomGeneralInfo
		{
			get
			{
				return this._arrObserverRoomGeneralInfo;
			}
		}

		[ProtoMember(6, Name="arrLockPlayerPlace", DataFormat=DataFormat.TwosComplement)]
		public List<int> arrLockPlayerPlace
		{
			get
			{
				return this._arrLockPlayerPlace;
			}
		}

		[ProtoMember(7, Name="arrLockObserverPlace", DataFormat=DataFormat.TwosComplement)]
		public List<int> arrLockObserverPlace
		{
			get
			{
				return this._arrLockObserverPlace;
			}
		}
	}
}
