/*
 * Protobuf-net message for a gift-sent notification, carrying a sender id, a list of gift items
 * and an intimacy change. Optional scalars are kept as nullables so that an unset field stays
 * distinct from zero, and the Specified, ShouldSerialize and Reset members expose that state to
 * the serializer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	[Serializable]
	[ProtoContract(Name = "RLSSendGiftToFriendNoti")]
	public class RLSSendGiftToFriendNoti : IExtensible, INoti
	{
		/// <summary>
		/// Null means the field was never set; the getter then reports 0.
		/// </summary>
		private long? _senderID;

		/// <summary>
		/// There is no setter, so callers and the deserializer add items to this one list.
		/// </summary>
		private readonly List<ItemBase> _arrGiftList = new List<ItemBase>();

		private int? _nIntimacyChange;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name = "senderID", DataFormat = DataFormat.TwosComplement)]
		public long senderID
		{
			get
			{
				long? num = _senderID;
				return (!num.HasValue) ? 0 : num.Value;
			}
			set
			{
				_senderID = value;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool senderIDSpecified
		{
			get
			{
				long? num = _senderID;
				return num.HasValue;
			}
			set
			{
				// This only acts when presence would change: setting true on an unset field stores
				// the getter's 0, and setting false clears the field back to null.
				if (value == !_senderID.HasValue)
				{
					_senderID = (value ? new long?(senderID) : default(long?));
				}
			}
		}

		private bool ShouldSerializesenderID()
		{
			return senderIDSpecified;
		}

		private void ResetsenderID()
		{
			senderIDSpecified = false;
		}

		[ProtoMember(2, Name = "arrGiftList", DataFormat = DataFormat.Default)]
		public List<ItemBase> arrGiftList
		{
			get
			{
				return _arrGiftList;
			}
		}

		[ProtoMember(3, IsRequired = false, Name = "nIntimacyChange", DataFormat = DataFormat.TwosComplement)]
		public int nIntimacyChange
		{
			get
			{
				int? num = _nIntimacyChange;
				return (!num.HasValue) ? 0 : num.Value;
			}
			set
			{
				_nIntimacyChange = value;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nIntimacyChangeSpecified
		{
			get
			{
				int? num = _nIntimacyChange;
				return num.HasValue;
			}
			set
			{
				if (value == !_nIntimacyChange.HasValue)
				{
					_nIntimacyChange = (value ? new int?(nIntimacyChange) : default(int?));
				}
			}
		}

		private bool ShouldSerializenIntimacyChange()
		{
			return nIntimacyChangeSpecified;
		}

		private void ResetnIntimacyChange()
		{
			nIntimacyChangeSpecified = false;
		}

		/// <summary>
		/// The shared helper creates the extension store only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
