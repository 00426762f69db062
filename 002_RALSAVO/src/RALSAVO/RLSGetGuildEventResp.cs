/*
 * Carries a reply made of an optional signed error code and a repeated list of GuildEvent entries,
 * tags 1 and 2 of a protobuf-net contract.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable]
	[ProtoContract(Name="RLSGetGuildEventResp")]
	public class RLSGetGuildEventResp : IExtensible, IResp
	{
		private int? _nErrorCode;

		private IExtension extensionObject;

		/// <summary>
		/// Created along with the instance and never replaced, so the getter never returns null. On
		/// decode the serializer adds items to this list, and an empty list writes nothing for tag
		/// 2.
		/// </summary>
		private readonly List<GuildEvent> _guildEvent = new List<GuildEvent>();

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
				// Changes state only when presence differs: true on an unset code stores 0, and
				// false clears a set one.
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
		/// There is no setter, so callers fill or clear the existing list instead of assigning a
		/// new one.
		/// </summary>
		[ProtoMember(2, Name="guildEvent", DataFormat=DataFormat.Default)]
		public List<GuildEvent> guildEvent
		{
			get
			{
				return this._guildEvent;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
