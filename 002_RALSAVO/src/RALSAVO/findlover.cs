/*
 * Describes one candidate profile as a protobuf-net message with fifteen optional fields numbered
 * 1 to 15. They cover ids, names, a picture kind and number, gender, level and a set of unsigned
 * counters and codes. Every field uses the same presence scheme: a nullable backing field, a
 * property that reads a fixed default when unset, a Specified property to test or toggle presence,
 * and private ShouldSerialize and Reset methods. The ShouldSerialize methods let protobuf-net
 * write only present fields. The wire format identifies fields by number, so renumbering a field
 * breaks existing data.
 */
using ProtoBuf;
using System;
using IExtension = ProtoBuf.IExtension;

namespace RALSAVO
{
	[ProtoContract(Name = "FindLover")]
	[Serializable]
	public class FindLover : IExtensible
	{
		/// <summary>
		/// All fields share this pattern: null means absent. Nothing in the class fills these
		/// fields in on its own, so a new instance has no field present.
		/// </summary>
		private long? _roleID;

		private string _roleName;

		private string _accountID;

		/// <summary>
		/// An absent value reads as enmPicType_HeadGame, the member chosen in the getter, which is
		/// not necessarily default(PicType).
		/// </summary>
		private PicType? _PicType;

		private int? _rolePicID;

		private Gender? _gender;

		private int? _level;

		private uint? _birthday;

		private long? _hobby;

		private uint? _constellation;

		private uint? _address;

		private uint? _friendValue;

		private uint? _proficiency;

		private uint? _onState;

		private uint? _matchRate;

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

		[System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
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

		/// <summary>
		/// When this returns false, protobuf-net skips the member on write. An unset roleID
		/// therefore never reaches the stream, while a roleID set to 0 is written.
		/// </summary>
		private bool ShouldSerializeroleID()
		{
			return roleIDSpecified;
		}

		/// <summary>
		/// Goes through the Specified setter, which nulls the backing field, so roleID then reads 0
		/// again.
		/// </summary>
		private void ResetroleID()
		{
			roleIDSpecified = false;
		}

		[ProtoMember(2, IsRequired = false, Name = "roleName", DataFormat = DataFormat.Default)]
		public string roleName
		{
			get
			{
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
					// Turning presence on for an absent name stores string.Empty from the getter.
					// Assigning null through roleName clears presence, so for strings null and
					// absent are the same state.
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
		/// Follows the same string rules as roleName: it reads as empty when absent, and assigning
		/// null removes it from the output.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = "accountID", DataFormat = DataFormat.Default)]
		public string accountID
		{
			get
			{
				return _accountID ?? string.Empty;
			}
			set
			{
				_accountID = value;
			}
		}

		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public bool accountIDSpecified
		{
			get
			{
				return _accountID != null;
			}
			set
			{
				if (value != (_accountID != null))
				{
					_accountID = (value ? accountID : null);
				}
			}
		}

		private bool ShouldSerializeaccountID()
		{
			return accountIDSpecified;
		}

		private void ResetaccountID()
		{
			accountIDSpecified = false;
		}

		[ProtoMember(4, IsRequired = false, Name = "PicType", DataFormat = DataFormat.TwosComplement)]
		public PicType PicType
		{
			get
			{
				// Inside the class, PicType names both the enum type and this property, and here
				// it resolves to the enum member access.
				return (!_PicType.HasValue) ? PicType.enmPicType_HeadGame : _PicType.Value;
			}
			set
			{
				_PicType = value;
			}
		}

		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public bool PicTypeSpecified
		{
			get
			{
				return _PicType != null;
			}
			set
			{
				if (value != (_PicType != null))
				{
					// The explicit this. makes the read go to the property, so turning presence on
					// for an absent field stores enmPicType_HeadGame.
					_PicType = (value ? new PicType?(this.PicType) : null);
				}
			}
		}

		private bool ShouldSerializePicType()
		{
			return PicTypeSpecified;
		}

		private void ResetPicType()
		{
			PicTypeSpecified = false;
		}

		/// <summary>
		/// This is an int under TwosComplement: a negative rolePicID or level is written as a
		/// ten-byte varint, while values from 0 to 127 take one byte.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = "rolePicID", DataFormat = DataFormat.TwosComplement)]
		public int rolePicID
		{
			get
			{
				return (!_rolePicID.HasValue) ? default(int) : _rolePicID.Value;
			}
			set
			{
				_rolePicID = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
		public bool rolePicIDSpecified
		{
			get
			{
				return _rolePicID != null;
			}
			set
			{
				if (value != (_rolePicID != null))
				{
					_rolePicID = (value ? new int?(rolePicID) : null);
				}
			}
		}

		private bool ShouldSerializerolePicID()
		{
			return rolePicIDSpecified;
		}

		private void ResetrolePicID()
		{
			rolePicIDSpecified = false;
		}

		[ProtoMember(6, IsRequired = false, Name = "gender", DataFormat = DataFormat.TwosComplement)]
		public Gender gender
		{
			get
			{
				// An unset gender reads as enmGender_Unknown. Turning genderSpecified on from
				// absent stores that member as an explicit value.
				return (!_gender.HasValue) ? Gender.enmGender_Unknown : _gender.Value;
			}
			set
			{
				_gender = value;
			}
		}

		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public bool genderSpecified
		{
			get
			{
				return _gender != null;
			}
			set
			{
				if (value != (_gender != null))
				{
					_gender = (value ? new Gender?(gender) : null);
				}
			}
		}

		private bool ShouldSerializegender()
		{
			return genderSpecified;
		}

		private void Resetgender()
		{
			genderSpecified = false;
		}

		[ProtoMember(7, IsRequired = false, Name = "level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get
			{
				return (!_level.HasValue) ? default(int) : _level.Value;
			}
			set
			{
				_level = value;
			}
		}

		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public bool levelSpecified
		{
			get
			{
				return _level != null;
			}
			set
			{
				// For example, with level absent, setting levelSpecified = true stores 0 and the
				// field is written as 0. Setting it true again does nothing, since presence does
				// not change.
				if (value != (_level != null))
				{
					_level = (value ? new int?(level) : null);
				}
			}
		}

		private bool ShouldSerializelevel()
		{
			return levelSpecified;
		}

		private void Resetlevel()
		{
			levelSpecified = false;
		}

		[ProtoMember(8, IsRequired = false, Name = "birthday", DataFormat = DataFormat.TwosComplement)]
		public uint birthday
		{
			get
			{
				return (!_birthday.HasValue) ? default(uint) : _birthday.Value;
			}
			set
			{
				_birthday = value;
			}
		}

		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public bool birthdaySpecified
		{
			get
			{
				return _birthday != null;
			}
			set
			{
				if (value != (_birthday != null))
				{
					_birthday = (value ? new uint?(birthday) : null);
				}
			}
		}

		private bool ShouldSerializebirthday()
		{
			return birthdaySpecified;
		}

		private void Resetbirthday()
		{
			birthdaySpecified = false;
		}

		/// <summary>
		/// This is a 64-bit field, and under TwosComplement a long can take up to ten bytes on the
		/// wire.
		/// </summary>
		[ProtoMember(9, IsRequired = false, Name = "hobby", DataFormat = DataFormat.TwosComplement)]
		public long hobby
		{
			get
			{
				return (!_hobby.HasValue) ? default(long) : _hobby.Value;
			}
			set
			{
				_hobby = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
		public bool hobbySpecified
		{
			get
			{
				return _hobby != null;
			}
			set
			{
				if (value != (_hobby != null))
				{
					_hobby = (value ? new long?(hobby) : null);
				}
			}
		}

		private bool ShouldSerializehobby()
		{
			return hobbySpecified;
		}

		private void Resethobby()
		{
			hobbySpecified = false;
		}

		[ProtoMember(10, IsRequired = false, Name = "constellation", DataFormat = DataFormat.TwosComplement)]
		public uint constellation
		{
			get
			{
				return (!_constellation.HasValue) ? default(uint) : _constellation.Value;
			}
			set
			{
				_constellation = value;
			}
		}

		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public bool constellationSpecified
		{
			get
			{
				return _constellation != null;
			}
			set
			{
				if (value != (_constellation != null))
				{
					_constellation = (value ? new uint?(constellation) : null);
				}
			}
		}

		private bool ShouldSerializeconstellation()
		{
			return constellationSpecified;
		}

		private void Resetconstellation()
		{
			constellationSpecified = false;
		}

		/// <summary>
		/// Like the other uint fields here, address reads 0 when absent. Check addressSpecified to
		/// tell an explicit 0 from a missing value.
		/// </summary>
		[ProtoMember(11, IsRequired = false, Name = "address", DataFormat = DataFormat.TwosComplement)]
		public uint address
		{
			get
			{
				return (!_address.HasValue) ? default(uint) : _address.Value;
			}
			set
			{
				_address = value;
			}
		}

		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public bool addressSpecified
		{
			get
			{
				return _address != null;
			}
			set
			{
				if (value != (_address != null))
				{
					_address = (value ? new uint?(address) : null);
				}
			}
		}

		private bool ShouldSerializeaddress()
		{
			return addressSpecified;
		}

		private void Resetaddress()
		{
			addressSpecified = false;
		}

		[ProtoMember(12, IsRequired = false, Name = "friendValue", DataFormat = DataFormat.TwosComplement)]
		public uint friendValue
		{
			get
			{
				return (!_friendValue.HasValue) ? default(uint) : _friendValue.Value;
			}
			set
			{
				_friendValue = value;
			}
		}

		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public bool friendValueSpecified
		{
			get
			{
				return _friendValue != null;
			}
			set
			{
				if (value != (_friendValue != null))
				{
					_friendValue = (value ? new uint?(friendValue) : null);
				}
			}
		}

		private bool ShouldSerializefriendValue()
		{
			return friendValueSpecified;
		}

		private void ResetfriendValue()
		{
			friendValueSpecified = false;
		}

		[ProtoMember(13, IsRequired = false, Name = "proficiency", DataFormat = DataFormat.TwosComplement)]
		public uint proficiency
		{
			get
			{
				return (!_proficiency.HasValue) ? default(uint) : _proficiency.Value;
			}
			set
			{
				_proficiency = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
		public bool proficiencySpecified
		{
			get
			{
				return _proficiency != null;
			}
			set
			{
				if (value != (_proficiency != null))
				{
					_proficiency = (value ? new uint?(proficiency) : null);
				}
			}
		}

		private bool ShouldSerializeproficiency()
		{
			return proficiencySpecified;
		}

		private void Resetproficiency()
		{
			proficiencySpecified = false;
		}

		[ProtoMember(14, IsRequired = false, Name = "onState", DataFormat = DataFormat.TwosComplement)]
		public uint onState
		{
			get
			{
				return (!_onState.HasValue) ? default(uint) : _onState.Value;
			}
			set
			{
				_onState = value;
			}
		}

		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public bool onStateSpecified
		{
			get
			{
				return _onState != null;
			}
			set
			{
				if (value != (_onState != null))
				{
					_onState = (value ? new uint?(onState) : null);
				}
			}
		}

		private bool ShouldSerializeonState()
		{
			return onStateSpecified;
		}

		private void ResetonState()
		{
			onStateSpecified = false;
		}

		/// <summary>
		/// Field 15 is the last number whose tag fits in one byte. A new field numbered 16 or above
		/// needs a two-byte tag.
		/// </summary>
		[ProtoMember(15, IsRequired = false, Name = "matchRate", DataFormat = DataFormat.TwosComplement)]
		public uint matchRate
		{
			get
			{
				return (!_matchRate.HasValue) ? default(uint) : _matchRate.Value;
			}
			set
			{
				_matchRate = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
		public bool matchRateSpecified
		{
			get
			{
				return _matchRate != null;
			}
			set
			{
				if (value != (_matchRate != null))
				{
					_matchRate = (value ? new uint?(matchRate) : null);
				}
			}
		}

		private bool ShouldSerializematchRate()
		{
			return matchRateSpecified;
		}

		private void ResetmatchRate()
		{
			matchRateSpecified = false;
		}

		/// <summary>
		/// Delegates to protobuf-net's Extensible helper, which creates and stores the extension
		/// holder in extensionObject only when createIfMissing is true. That holder keeps fields
		/// whose numbers this class does not declare, so they can be written back.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
