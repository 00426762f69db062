/*
 * Reply holding an optional signed error code plus two optional nested messages, the guild's info
 * and one member's info. Only the error code uses the nullable backing field with a Specified
 * flag. guildInfo and memberInfo are plain references where null means absent, so callers must
 * null-check each of them before use, whatever nErrorCode holds.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable]
	[ProtoContract(Name="RLSGetRoleGuildInfoResp")]
	public class RLSGetRoleGuildInfoResp : IExtensible, IResp
	{
		private int? _nErrorCode;

		private GuildInfo _guildInfo;

		/// <summary>
		/// Set independently of _guildInfo, so either, both or neither may be present.
		/// </summary>
		private GuildMemberInfo _memberInfo;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="nErrorCode", DataFormat=DataFormat.ZigZag)]
		public int nErrorCode
		{
			get
			{
				int? nErrorCode = this._nErrorCode;
				if (!nErrorCode.HasValue)
				{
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
				// True on an unset code stores 0 so that it is written, and false drops a set
				// code. Matching calls leave the field alone.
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

		/// <summary>
		/// DefaultValue(null) marks null as this member's default, and a null reference is skipped
		/// when the message is written.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(3, IsRequired=false, Name="memberInfo", DataFormat=DataFormat.Default)]
		public GuildMemberInfo memberInfo
		{
			get
			{
				return this._memberInfo;
			}
			set
			{
				this._memberInfo = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
