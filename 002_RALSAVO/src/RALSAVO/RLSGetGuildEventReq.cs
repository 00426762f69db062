/*
 * Describes a request with two optional unsigned IDs, fromID and toID, as protobuf-net tags 1 and
 * 2. Each ID lives in a nullable field, and its getter turns absence into 0. The Specified flag
 * exposes and changes presence, and the serializer calls ShouldSerialize to decide whether to
 * write a tag and Reset to clear it.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable]
	[ProtoContract(Name="RLSGetGuildEventReq")]
	public class RLSGetGuildEventReq : IExtensible, IReq
	{
		/// <summary>
		/// Null here, not 0, is what keeps tag 1 off the wire.
		/// </summary>
		private uint? _fromID;

		private uint? _toID;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="fromID", DataFormat=DataFormat.TwosComplement)]
		public uint fromID
		{
			get
			{
				uint? fromID = this._fromID;
				if (!fromID.HasValue)
				{
					return 0u;
				}
				return fromID.Value;
			}
			set
			{
				this._fromID = new uint?(value);
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool fromIDSpecified
		{
			get
			{
				uint? fromID = this._fromID;
				return fromID.HasValue;
			}
			set
			{
				bool flag = value;
				uint? fromID = this._fromID;
				// Example: with _fromID null, setting fromIDSpecified to true stores 0, and tag 1
				// is then written with value 0. Setting it to false later restores null.
				if (flag == !fromID.HasValue)
				{
					this._fromID = (value ? new uint?(this.fromID) : default(uint?));
				}
			}
		}

		private bool ShouldSerializefromID()
		{
			return this.fromIDSpecified;
		}

		private void ResetfromID()
		{
			this.fromIDSpecified = false;
		}

		[ProtoMember(2, IsRequired=false, Name="toID", DataFormat=DataFormat.TwosComplement)]
		public uint toID
		{
			get
			{
				uint? toID = this._toID;
				if (!toID.HasValue)
				{
					return 0u;
				}
				return toID.Value;
			}
			set
			{
				this._toID = new uint?(value);
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool toIDSpecified
		{
			get
			{
				uint? toID = this._toID;
				return toID.HasValue;
			}
			set
			{
				bool flag = value;
				uint? toID = this._toID;
				if (flag == !toID.HasValue)
				{
					this._toID = (value ? new uint?(this.toID) : default(uint?));
				}
			}
		}

		private bool ShouldSerializetoID()
		{
			return this.toIDSpecified;
		}

		private void ResettoID()
		{
			this.toIDSpecified = false;
		}

		/// <summary>
		/// Creates the store for unknown tags on demand when createIfMissing is true, so that
		/// fields this contract does not declare survive a decode and re-encode.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
