/*
 * Holds one optional record of three numbers as a protobuf-net message, where each number can be
 * absent as well as carry a value. Each value sits in a nullable field, where null means absent.
 * Reading an absent value gives 0. The matching Specified, ShouldSerialize and Reset members all
 * read or change that same null state, so the serializer writes a field only when it is present.
 * The extension object keeps wire fields this contract does not declare.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable, ProtoContract(Name="CouplesSkill")]
	public class CouplesSkill : IExtensible
	{
		/// <summary>
		/// Null means the field is absent and is not written. Any assignment through itemInsID,
		/// even of 0, makes it present.
		/// </summary>
		private long? _itemInsID;

		private uint? _itemID;

		private uint? _effectEndTime;

		private IExtension extensionObject;

		/// <summary>
		/// protobuf-net calls this to reach the store for unknown fields. With createIfMissing
		/// false it returns the current store, which is null until a message with unknown fields
		/// has been read.
		/// </summary>
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="itemInsID", DataFormat=DataFormat.TwosComplement)]
		public long itemInsID
		{
			get
			{
				return ((long?)this._itemInsID) ?? 0L;
			}
			set
			{
				this._itemInsID = new long?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool itemInsIDSpecified
		{
			get
			{
				return this._itemInsID != null;
			}
			set
			{
				// The branch runs only when presence would change. For example, setting true while
				// the field is null stores the current getter value, 0. Setting false while it
				// holds 5 clears it to null. Matching requests do nothing.
				if (value == (this._itemInsID == null))
				{
					this._itemInsID = (value ? new long?(this.itemInsID) : default(long?));
				}
			}
		}

		private bool ShouldSerializeitemInsID()
		{
			return this.itemInsIDSpecified;
		}

		private void ResetitemInsID()
		{
			this.itemInsIDSpecified = false;
		}

		[ProtoMember(2, IsRequired=false, Name="itemID", DataFormat=DataFormat.TwosComplement)]
		public uint itemID
		{
			get
			{
				return this._itemID ?? 0u;
			}
			set
			{
				this._itemID = value;
			}
		}

		[Browsable(false), XmlIgnore]
		public bool itemIDSpecified
		{
			get
			{
				return this._itemID != null;
			}
			set
			{
				if (value == (this._itemID == null))
				{
					this._itemID = (value ? new uint?(this.itemID) : default(uint?));
				}
			}
		}

		private bool ShouldSerializeitemID()
		{
			return this.itemIDSpecified;
		}

		private void ResetitemID()
		{
			this.itemIDSpecified = false;
		}

		[ProtoMember(3, IsRequired=false, Name="effectEndTime", DataFormat=DataFormat.TwosComplement)]
		public uint effectEndTime
		{
			get
			{
				return this._effectEndTime ?? 0u;
			}
			set
			{
				this._effectEndTime = value;
			}
		}

		[Browsable(false), XmlIgnore]
		public bool effectEndTimeSpecified
		{
			get
			{
				return this._effectEndTime != null;
			}
			set
			{
				if (value == (this._effectEndTime == null))
				{
					this._effectEndTime = (value ? new uint?(this.effectEndTime) : default(uint?));
				}
			}
		}

		private bool ShouldSerializeeffectEndTime()
		{
			return this.effectEndTimeSpecified;
		}

		private void ReseteffectEndTime()
		{
			this.effectEndTimeSpecified = false;
		}
	}
}
