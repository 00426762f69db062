/*
 * Carries one prize record as a protobuf-net message: a role number, a prize type, a time, a prize
 * number, a role name, a nested ItemGained and a greetings text. The scalar and string fields keep
 * presence in nullable backing fields. When unset they read back as zero, the None enum member or
 * an empty string, and the private ShouldSerialize methods write them only when present. The
 * nested prize has no presence flag, so a null reference is its absent state. Fields the class
 * does not declare survive a read and re-write through the extension object.
 */
using ProtoBuf;
using System;
using IExtension = ProtoBuf.IExtension;

namespace RALSAVO
{
	[ProtoContract(Name = "SocialPrize")]
	[Serializable]
	public class SocialPrize : IExtensible
	{
		private long? _roleID;

		/// <summary>
		/// An absent type reads as enmSocialPrizeType_None. A reader cannot tell an unset type from
		/// one explicitly set to None without checking typeSpecified.
		/// </summary>
		private SocialPrizeType? _type;

		private uint? _time;

		private uint? _prizeID;

		private string _roleName;

		private ItemGained _prize;

		private string _greetings;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name = "roleID", DataFormat = DataFormat.TwosComplement)]
		public long roleID
		{
			get
			{
				return (!_roleID.HasValue) ? default(long) : _roleID.Value;
			}
			set
			{
				_roleID = value;
			}
		}

		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public bool roleIDSpecified
		{
			get
			{
				return _roleID != null;
			}
			set
			{
				if (value != (_roleID != null))
				{
					_roleID = (value ? new long?(roleID) : null);
				}
			}
		}

		private bool ShouldSerializeroleID()
		{
			return roleIDSpecified;
		}

		private void ResetroleID()
		{
			roleIDSpecified = false;
		}

		[ProtoMember(2, IsRequired = false, Name = "type", DataFormat = DataFormat.TwosComplement)]
		public SocialPrizeType type
		{
			get
			{
				return (!_type.HasValue) ? SocialPrizeType.enmSocialPrizeType_None : _type.Value;
			}
			set
			{
				_type = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
		public bool typeSpecified
		{
			get
			{
				return _type != null;
			}
			set
			{
				if (value != (_type != null))
				{
					_type = (value ? new SocialPrizeType?(type) : null);
				}
			}
		}

		private bool ShouldSerializetype()
		{
			return typeSpecified;
		}

		private void Resettype()
		{
			typeSpecified = false;
		}

		[ProtoMember(3, IsRequired = false, Name = "time", DataFormat = DataFormat.TwosComplement)]
		public uint time
		{
			get
			{
				return (!_time.HasValue) ? default(uint) : _time.Value;
			}
			set
			{
				_time = value;
			}
		}

		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public bool timeSpecified
		{
			get
			{
				return _time != null;
			}
			set
			{
				if (value != (_time != null))
				{
					_time = (value ? new uint?(time) : null);
				}
			}
		}

		private bool ShouldSerializetime()
		{
			return timeSpecified;
		}

		private void Resettime()
		{
			timeSpecified = false;
		}

		[ProtoMember(4, IsRequired = false, Name = "prizeID", DataFormat = DataFormat.TwosComplement)]
		public uint prizeID
		{
			get
			{
				return (!_prizeID.HasValue) ? default(uint) : _prizeID.Value;
			}
			set
			{
				_prizeID = value;
			}
		}

		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public bool prizeIDSpecified
		{
			get
			{
				return _prizeID != null;
			}
			set
			{
				if (value != (_prizeID != null))
				{
					_prizeID = (value ? new uint?(prizeID) : null);
				}
			}
		}

		private bool ShouldSerializeprizeID()
		{
			return prizeIDSpecified;
		}

		private void ResetprizeID()
		{
			prizeIDSpecified = false;
		}

		[ProtoMember(5, IsRequired = false, Name = "roleName", DataFormat = DataFormat.Default)]
		public string roleName
		{
			get
			{
				// Reading never yields null. Assigning null through the setter clears presence,
				// unlike the numeric fields, where every assignment marks the field present.
				return _roleName ?? string.Empty;
			}
			set
			{
				_roleName = value;
			}
		}

		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public bool roleNameSpecified
		{
			get
			{
				return _roleName != null;
			}
			set
			{
				if (value != (_roleName != null))
				{
					// When the field is absent, turning presence on stores string.Empty from the
					// getter, so the field is then written as a zero-length string.
					_roleName = (value ? roleName : null);
				}
			}
		}

		private bool ShouldSerializeroleName()
		{
			return roleNameSpecified;
		}

		private void ResetroleName()
		{
			roleNameSpecified = false;
		}

		/// <summary>
		/// The getter returns null, not an empty instance, when no prize was set or read, so
		/// callers must check for null before using it. With no Specified or ShouldSerialize pair,
		/// presence rests on the reference alone.
		/// </summary>
		[System.ComponentModel.DefaultValue(null), ProtoMember(6, IsRequired = false, Name = "prize", DataFormat = DataFormat.Default)]
		public ItemGained prize
		{
			get
			{
				return _prize;
			}
			set
			{
				_prize = value;
			}
		}

		[ProtoMember(7, IsRequired = false, Name = "greetings", DataFormat = DataFormat.Default)]
		public string greetings
		{
			get
			{
				return _greetings ?? string.Empty;
			}
			set
			{
				_greetings = value;
			}
		}

		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public bool greetingsSpecified
		{
			get
			{
				return _greetings != null;
			}
			set
			{
				if (value != (_greetings != null))
				{
					_greetings = (value ? greetings : null);
				}
			}
		}

		private bool ShouldSerializegreetings()
		{
			return greetingsSpecified;
		}

		private void Resetgreetings()
		{
			greetingsSpecified = false;
		}

		/// <summary>
		/// With createIfMissing false, this returns whatever is already stored, which is null if no
		/// unknown fields were kept. With true, the holder is created in extensionObject so unknown
		/// fields have somewhere to go.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
