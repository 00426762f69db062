/*
 * Carries a guild lookup request as a protobuf-net contract with three optional fields: a find
 * type, a numeric guild ID and a guild name. Each value sits in a nullable or reference backing
 * field, so whether it is present is tracked apart from what it holds. The public property returns
 * a default when the field is unset, and the Specified property reports or switches presence. The
 * serializer calls ShouldSerialize and Reset to skip or clear absent fields, and tags the contract
 * does not declare are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable]
	[ProtoContract(Name="RLSFindGuildReq")]
	public class RLSFindGuildReq : IExtensible, IReq
	{
		/// <summary>
		/// Null means the field was never set or was cleared, and then nothing is written for tag
		/// 1.
		/// </summary>
		private FindType? _findType;

		private uint? _guildID;

		private string _guildName;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="findType", DataFormat=DataFormat.TwosComplement)]
		public FindType findType
		{
			get
			{
				FindType? _findType = this._findType;
				if (!_findType.HasValue)
				{
					// Unset reads as enmFindType_None, so a caller must check findTypeSpecified to
					// tell an explicit None from an absent field.
					return FindType.enmFindType_None;
				}
				return _findType.Value;
			}
			set
			{
				this._findType = new FindType?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool findTypeSpecified
		{
			get
			{
				FindType? _findType = this._findType;
				return _findType.HasValue;
			}
			set
			{
				bool flag = value;
				FindType? _findType = this._findType;
				// Acts only when presence must change. True on an unset field stores the current
				// default (enmFindType_None) so that it gets written, false on a set field drops
				// it, and any other call changes nothing.
				if (flag == !_findType.HasValue)
				{
					this._findType = (value ? new FindType?(this.findType) : default(FindType?));
				}
			}
		}

		private bool ShouldSerializefindType()
		{
			return this.findTypeSpecified;
		}

		private void ResetfindType()
		{
			this.findTypeSpecified = false;
		}

		[ProtoMember(2, IsRequired=false, Name="guildID", DataFormat=DataFormat.TwosComplement)]
		public uint guildID
		{
			get
			{
				uint? guildID = this._guildID;
				if (!guildID.HasValue)
				{
					return 0u;
				}
				return guildID.Value;
			}
			set
			{
				this._guildID = new uint?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool guildIDSpecified
		{
			get
			{
				uint? guildID = this._guildID;
				return guildID.HasValue;
			}
			set
			{
				bool flag = value;
				uint? guildID = this._guildID;
				if (flag == !guildID.HasValue)
				{
					this._guildID = (value ? new uint?(this.guildID) : default(uint?));
				}
			}
		}

		private bool ShouldSerializeguildID()
		{
			return this.guildIDSpecified;
		}

		private void ResetguildID()
		{
			this.guildIDSpecified = false;
		}

		[ProtoMember(3, IsRequired=false, Name="guildName", DataFormat=DataFormat.Default)]
		public string guildName
		{
			get
			{
				return this._guildName ?? string.Empty;
			}
			set
			{
				this._guildName = value;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool guildNameSpecified
		{
			get
			{
				return this._guildName != null;
			}
			set
			{
				// The same switch for the name: true on a null name stores string.Empty so that an
				// empty name is written, and false clears it back to null.
				if (value == (this._guildName == null))
				{
					this._guildName = (value ? this.guildName : null);
				}
			}
		}

		private bool ShouldSerializeguildName()
		{
			return this.guildNameSpecified;
		}

		private void ResetguildName()
		{
			this.guildNameSpecified = false;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
