/*
 * Describes a request with an optional 64-bit role ID and a repeated list of 64-bit friend IDs.
 * The role ID uses the nullable-presence pattern and reads 0 when absent. The list exists from
 * construction and is never null.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[ProtoContract(Name = "RLSGetFriendInfoReq")]
	[global::System.Serializable]
	public class RLSGetFriendInfoReq : IExtensible, IReq
	{
		private long? _roleID;

		private IExtension extensionObject;

		/// <summary>
		/// Created once and exposed without a setter, so callers and the deserializer fill it in
		/// place. An empty list puts nothing on the wire.
		/// </summary>
		private readonly List<long> _friendID = new List<long>();

		[ProtoMember(1, IsRequired = false, Name = "roleID", DataFormat = DataFormat.TwosComplement)]
		public long roleID
		{
			get
			{
				long? roleID = _roleID;
				if (!roleID.HasValue)
				{
					return 0L;
				}
				return roleID.GetValueOrDefault();
			}
			set
			{
				_roleID = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool roleIDSpecified
		{
			get
			{
				return _roleID.HasValue;
			}
			set
			{
				if (value == !_roleID.HasValue)
				{
					_roleID = ((!value) ? null : new long?(roleID));
				}
			}
		}

		/// <summary>
		/// Not marked packed, so each ID is written with its own field-2 tag.
		/// </summary>
		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, Name = "friendID")]
		public List<long> friendID
		{
			get
			{
				return _friendID;
			}
		}

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private bool ShouldSerializeroleID()
		{
			return roleIDSpecified;
		}

		private void ResetroleID()
		{
			roleIDSpecified = false;
		}
	}
}
