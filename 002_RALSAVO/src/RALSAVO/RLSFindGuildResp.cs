/*
 * Holds the reply to a guild lookup as optional protobuf-net fields: a signed error code, the
 * found guild's info and a rank. The two numbers sit in nullable backing fields and read as 0 when
 * unset, with a Specified presence flag and ShouldSerialize and Reset hooks for the serializer.
 * guildInfo is a plain reference and is left out when null.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable]
	[ProtoContract(Name="RLSFindGuildResp")]
	public class RLSFindGuildResp : IExtensible, IResp
	{
		private int? _nErrorCode;

		private GuildInfo _guildInfo;

		private uint? _rank;

		private IExtension extensionObject;

		/// <summary>
		/// ZigZag keeps negative codes short: -1 maps to 1 and fits in one byte, where two's
		/// complement would take ten.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="nErrorCode", DataFormat=DataFormat.ZigZag)]
		public int nErrorCode
		{
			get
			{
				int? nErrorCode = this._nErrorCode;
				if (!nErrorCode.HasValue)
				{
					// An unset code reads as 0, the same as an explicit 0, so only
					// nErrorCodeSpecified tells them apart.
					return 0;
				}
				return nErrorCode.Value;
			}
			set
			{
				this._nErrorCode = new int?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nErrorCodeSpecified
		{
			get
			{
				int? nErrorCode = this._nErrorCode;
				return nErrorCode.HasValue;
			}
			set
			{
				bool flag = value;
				int? nErrorCode = this._nErrorCode;
				if (flag == !nErrorCode.HasValue)
				{
					this._nErrorCode = (value ? new int?(this.nErrorCode) : default(int?));
				}
			}
		}

		private bool ShouldSerializenErrorCode()
		{
			return this.nErrorCodeSpecified;
		}

		private void ResetnErrorCode()
		{
			this.nErrorCodeSpecified = false;
		}

		/// <summary>
		/// This field has no Specified flag: null is the absent state, and the getter hands null
		/// straight to callers.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(2, IsRequired=false, Name="guildInfo", DataFormat=DataFormat.Default)]
		public GuildInfo guildInfo
		{
			get
			{
				return this._guildInfo;
			}
			set
			{
				this._guildInfo = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="rank", DataFormat=DataFormat.TwosComplement)]
		public uint rank
		{
			get
			{
				uint? rank = this._rank;
				if (!rank.HasValue)
				{
					return 0u;
				}
				return rank.Value;
			}
			set
			{
				this._rank = new uint?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool rankSpecified
		{
			get
			{
				uint? rank = this._rank;
				return rank.HasValue;
			}
			set
			{
				bool flag = value;
				uint? rank = this._rank;
				// True on an unset rank stores 0 so that rank 0 is sent, and false on a set rank
				// clears it to null.
				if (flag == !rank.HasValue)
				{
					this._rank = (value ? new uint?(this.rank) : default(uint?));
				}
			}
		}

		private bool ShouldSerializerank()
		{
			return this.rankSpecified;
		}

		private void Resetrank()
		{
			this.rankSpecified = false;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
