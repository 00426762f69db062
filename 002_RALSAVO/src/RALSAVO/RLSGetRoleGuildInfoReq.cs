/*
 * Request with one optional signed 64-bit roleid at tag 1. It is kept in a nullable field so that
 * absence and 0 differ on the wire, and it is exposed through a getter that returns 0 when unset,
 * a Specified flag and ShouldSerialize and Reset hooks.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable]
	[ProtoContract(Name="RLSGetRoleGuildInfoReq")]
	public class RLSGetRoleGuildInfoReq : IExtensible, IReq
	{
		private long? _roleid;

		private IExtension extensionObject;

		/// <summary>
		/// In two's complement format, non-negative ids take varints of up to ten bytes, and a
		/// negative id always takes ten.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="roleid", DataFormat=DataFormat.TwosComplement)]
		public long roleid
		{
			get
			{
				long? roleid = this._roleid;
				if (!roleid.HasValue)
				{
					return 0;
				}
				return roleid.Value;
			}
			set
			{
				this._roleid = new long?(value);
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool roleidSpecified
		{
			get
			{
				long? roleid = this._roleid;
				return roleid.HasValue;
			}
			set
			{
				bool flag = value;
				long? roleid = this._roleid;
				// True on an unset id stores 0L, false on a set id clears it to null, and a call
				// that matches the current state does nothing.
				if (flag == !roleid.HasValue)
				{
					this._roleid = (value ? new long?(this.roleid) : default(long?));
				}
			}
		}

		private bool ShouldSerializeroleid()
		{
			return this.roleidSpecified;
		}

		private void Resetroleid()
		{
			this.roleidSpecified = false;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
