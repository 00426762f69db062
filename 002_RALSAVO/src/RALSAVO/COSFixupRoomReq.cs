/*
 * Holds a fixup-room request as a protobuf-net message: source channel, role id, room type and a
 * repeated list of target ids. Each scalar is kept nullable so that ShouldSerialize writes only
 * fields that were assigned. Unset fields read back as fixed defaults, and fields unknown to the
 * contract are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name = "COSFixupRoomReq")]
	[Serializable]
	public class COSFixupRoomReq : IExtensible, IReq
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// protobuf-net calls this to reach the storage for unknown fields. With
			// createIfMissing true the storage is created lazily, so fields added by a newer peer
			// survive a read and a later write.
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "source", DataFormat = DataFormat.TwosComplement)]
		public SourceChannel source
		{
			get
			{
				SourceChannel? source = this._source;
				// An unset source reads as enmSourceChannel_CreateRoom. The help messages use
				// enmSourceChannel_None instead, so the same absent field is read differently
				// there.
				return (source == null) ? SourceChannel.enmSourceChannel_CreateRoom : source.GetValueOrDefault();
			}
			set
			{
				this._source = new SourceChannel?(value);
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sourceSpecified
		{
			get
			{
				return this._source != null;
			}
			set
			{
				// A change happens only when the requested state differs from the current one.
				// Setting it to true on an empty field stores the current getter default; setting
				// it to false on a filled field clears it. Any other call leaves the field as it
				// is.
				bool flag = value == (this._source == null);
				if (flag)
				{
					this._source = (value ? new SourceChannel?(this.source) : null);
				}
			}
		}

		/// <summary>
		/// protobuf-net finds the ShouldSerialize and Reset methods by name and uses them to skip
		/// unset members when writing.
		/// </summary>
		private bool ShouldSerializesource()
		{
			return this.sourceSpecified;
		}

		private void Resetsource()
		{
			this.sourceSpecified = false;
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
		public long nRoleID
		{
			get
			{
				long? num = this._nRoleID;
				return (num == null) ? 0L : num.GetValueOrDefault();
			}
			set
			{
				// Any assignment marks the field as specified. For example, nRoleID = 0 writes a 0
				// on the wire, whereas a role id that was never set writes nothing, even though
				// both read back as 0.
				this._nRoleID = new long?(value);
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get
			{
				return this._nRoleID != null;
			}
			set
			{
				bool flag = value == (this._nRoleID == null);
				if (flag)
				{
					this._nRoleID = (value ? new long?(this.nRoleID) : null);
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

		/// <summary>
		/// This property has no setter. During a read, protobuf-net appends decoded ids to the
		/// existing list through the getter. An empty list writes nothing for field 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name = "arrTarget", DataFormat = DataFormat.TwosComplement)]
		public List<long> arrTarget
		{
			get
			{
				return this._arrTarget;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "roomType", DataFormat = DataFormat.TwosComplement)]
		public RoomType roomType
		{
			get
			{
				RoomType? roomType = this._roomType;
				return (roomType == null) ? RoomType.enmRoomType_Common : roomType.GetValueOrDefault();
			}
			set
			{
				this._roomType = new RoomType?(value);
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool roomTypeSpecified
		{
			get
			{
				return this._roomType != null;
			}
			set
			{
				bool flag = value == (this._roomType == null);
				if (flag)
				{
					this._roomType = (value ? new RoomType?(this.roomType) : null);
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

		private SourceChannel? _source;

		private long? _nRoleID;

		private RoomType? _roomType;

		private IExtension extensionObject;

		/// <summary>
		/// The list is created with the object and made readonly, so arrTarget is never null.
		/// Callers fill it with Add and should not expect to replace it.
		/// </summary>
		private readonly List<long> _arrTarget = new List<long>();
	}
}
