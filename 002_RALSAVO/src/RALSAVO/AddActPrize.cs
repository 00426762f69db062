/*
 * Holds an optional item number, a quantity and two signed option values as a protobuf-net
 * message. Each field sits in a nullable backing field, so an unset field can be told apart from
 * one set to zero. The plain properties read zero when unset, and the Specified properties test or
 * toggle presence. The private ShouldSerialize methods let protobuf-net skip unset fields on
 * write, and the Reset methods clear a field. Unknown fields read from the wire are kept in the
 * extension object.
 */
using ProtoBuf;
using System;
using IExtension = ProtoBuf.IExtension;

namespace RALSAVO
{
	[ProtoContract(Name = "AddActPrize")]
	[Serializable]
	public class AddActPrize : IExtensible
	{
		/// <summary>
		/// Null means the field was never set or has been cleared. Any assignment through itemID,
		/// including 0, makes the field present, so it is written.
		/// </summary>
		private uint? _itemID;

		private uint? _quantity;

		private int? _option1;

		private int? _option2;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name = "itemID", DataFormat = DataFormat.TwosComplement)]
		public uint itemID
		{
			get
			{
				return (!_itemID.HasValue) ? default(uint) : _itemID.Value;
			}
			set
			{
				_itemID = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
		public bool itemIDSpecified
		{
			get
			{
				return _itemID != null;
			}
			set
			{
				// Acts only when presence actually changes. Turning presence on stores the current
				// getter result, which is 0 for an absent field, and turning it off nulls the
				// field. Setting true on a field that is already present keeps its value.
				if (value != (_itemID != null))
				{
					_itemID = (value ? new uint?(itemID) : null);
				}
			}
		}

		private bool ShouldSerializeitemID()
		{
			return itemIDSpecified;
		}

		private void ResetitemID()
		{
			itemIDSpecified = false;
		}

		[ProtoMember(2, IsRequired = false, Name = "quantity", DataFormat = DataFormat.TwosComplement)]
		public uint quantity
		{
			get
			{
				return (!_quantity.HasValue) ? default(uint) : _quantity.Value;
			}
			set
			{
				_quantity = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
		public bool quantitySpecified
		{
			get
			{
				return _quantity != null;
			}
			set
			{
				if (value != (_quantity != null))
				{
					_quantity = (value ? new uint?(quantity) : null);
				}
			}
		}

		private bool ShouldSerializequantity()
		{
			return quantitySpecified;
		}

		private void Resetquantity()
		{
			quantitySpecified = false;
		}

		/// <summary>
		/// This is a signed field under TwosComplement, so a negative value such as -1 is written
		/// as a ten-byte varint, while small positive values stay short.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = "option1", DataFormat = DataFormat.TwosComplement)]
		public int option1
		{
			get
			{
				return (!_option1.HasValue) ? default(int) : _option1.Value;
			}
			set
			{
				_option1 = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
		public bool option1Specified
		{
			get
			{
				return _option1 != null;
			}
			set
			{
				if (value != (_option1 != null))
				{
					_option1 = (value ? new int?(option1) : null);
				}
			}
		}

		private bool ShouldSerializeoption1()
		{
			return option1Specified;
		}

		private void Resetoption1()
		{
			option1Specified = false;
		}

		[ProtoMember(4, IsRequired = false, Name = "option2", DataFormat = DataFormat.TwosComplement)]
		public int option2
		{
			get
			{
				return (!_option2.HasValue) ? default(int) : _option2.Value;
			}
			set
			{
				_option2 = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
		public bool option2Specified
		{
			get
			{
				return _option2 != null;
			}
			set
			{
				if (value != (_option2 != null))
				{
					_option2 = (value ? new int?(option2) : null);
				}
			}
		}

		private bool ShouldSerializeoption2()
		{
			return option2Specified;
		}

		private void Resetoption2()
		{
			option2Specified = false;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
