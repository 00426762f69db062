/*
 * Builds a request with five optional scalar fields: a 64-bit role ID, a requested count, a Gender
 * value and the two ints nSameCity and nLoverLabel. Each is stored as a nullable so that "absent"
 * differs from zero, while the getters return 0 or enmGender_Unknown when nothing was set.
 * Assigning any value, including 0, makes a field present, and the ShouldSerialize methods then
 * let protobuf-net write it. The Reset methods clear a field again by turning its Specified flag
 * off.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[ProtoContract(Name = "RLSGetSystemRecommendPlayerReq")]
	[global::System.Serializable]
	public class RLSGetSystemRecommendPlayerReq : IExtensible, IReq
	{
		private long? _roleID;

		/// <summary>
		/// No range check is made on this value; zero or negative counts are stored and sent as
		/// given.
		/// </summary>
		private int? _needCount;

		private Gender? _gender;

		private int? _nSameCity;

		private int? _nLoverLabel;

		private IExtension extensionObject;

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
		/// TwosComplement varints take ten bytes for a negative int, so -1 here costs ten bytes
		/// where 5 costs one.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = "needCount", DataFormat = DataFormat.TwosComplement)]
		public int needCount
		{
			get
			{
				int? needCount = _needCount;
				if (!needCount.HasValue)
				{
					return 0;
				}
				return needCount.GetValueOrDefault();
			}
			set
			{
				_needCount = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool needCountSpecified
		{
			get
			{
				return _needCount.HasValue;
			}
			set
			{
				if (value == !_needCount.HasValue)
				{
					// For example, with _needCount null, needCountSpecified = true stores 0 and
					// the field is written as 0. Setting it true again changes nothing and keeps
					// whatever value is there.
					_needCount = ((!value) ? null : new int?(needCount));
				}
			}
		}

		[ProtoMember(3, IsRequired = false, Name = "gender", DataFormat = DataFormat.TwosComplement)]
		public Gender gender
		{
			get
			{
				Gender? gender = _gender;
				if (!gender.HasValue)
				{
					// An unset gender reads as enmGender_Unknown, the same as one explicitly set
					// to that member, unless genderSpecified is checked.
					return Gender.enmGender_Unknown;
				}
				return gender.GetValueOrDefault();
			}
			set
			{
				_gender = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool genderSpecified
		{
			get
			{
				return _gender.HasValue;
			}
			set
			{
				if (value == !_gender.HasValue)
				{
					_gender = ((!value) ? null : new Gender?(gender));
				}
			}
		}

		/// <summary>
		/// Any int is accepted and sent unchanged; no check limits its range.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = "nSameCity", DataFormat = DataFormat.TwosComplement)]
		public int nSameCity
		{
			get
			{
				int? nSameCity = _nSameCity;
				if (!nSameCity.HasValue)
				{
					return 0;
				}
				return nSameCity.GetValueOrDefault();
			}
			set
			{
				_nSameCity = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nSameCitySpecified
		{
			get
			{
				return _nSameCity.HasValue;
			}
			set
			{
				if (value == !_nSameCity.HasValue)
				{
					_nSameCity = ((!value) ? null : new int?(nSameCity));
				}
			}
		}

		[ProtoMember(5, IsRequired = false, Name = "nLoverLabel", DataFormat = DataFormat.TwosComplement)]
		public int nLoverLabel
		{
			get
			{
				int? nLoverLabel = _nLoverLabel;
				if (!nLoverLabel.HasValue)
				{
					return 0;
				}
				return nLoverLabel.GetValueOrDefault();
			}
			set
			{
				_nLoverLabel = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nLoverLabelSpecified
		{
			get
			{
				return _nLoverLabel.HasValue;
			}
			set
			{
				if (value == !_nLoverLabel.HasValue)
				{
					_nLoverLabel = ((!value) ? null : new int?(nLoverLabel));
				}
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

		private bool ShouldSerializeneedCount()
		{
			return needCountSpecified;
		}

		private void ResetneedCount()
		{
			needCountSpecified = false;
		}

		private bool ShouldSerializegender()
		{
			return genderSpecified;
		}

		/// <summary>
		/// Calls the Specified setter with false, which nulls _gender, so the field is dropped from
		/// output and reads as enmGender_Unknown.
		/// </summary>
		private void Resetgender()
		{
			genderSpecified = false;
		}

		private bool ShouldSerializenSameCity()
		{
			return nSameCitySpecified;
		}

		private void ResetnSameCity()
		{
			nSameCitySpecified = false;
		}

		private bool ShouldSerializenLoverLabel()
		{
			return nLoverLabelSpecified;
		}

		private void ResetnLoverLabel()
		{
			nLoverLabelSpecified = false;
		}
	}
}
