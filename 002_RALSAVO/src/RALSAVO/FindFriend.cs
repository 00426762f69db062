using ProtoBuf;
using RALSAVO;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	/// <summary>
	/// Protobuf message for one player search result. Every field is optional: a nullable backing
	/// field that is null means absent, and the public getter then returns a default instead of
	/// null.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="FindFriend")]
	public class FindFriend : IExtensible
	{
		/// <summary>
		/// Null means zoneID is unset; the getter then reports 0, so read zoneIDSpecified to tell a
		/// real zone 0 from an absent one.
		/// </summary>
		private int? _zoneID;

		private long? _roleID;

		private int? _level;

		private int? _rolePicID;

		private uint? _birthday;

		private long? _value;

		private string _roleName;

		private string _accountID;

		private Gender? _gender;

		private PicType? _rolePicType;

		private int? _recentOnline;

		private uint? _pop;

		private bool? _isAttention;

		/// <summary>
		/// Keeps fields this contract does not know about, so a message read and written again
		/// still carries them.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// 角色所在的区id
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="zoneID", DataFormat=DataFormat.TwosComplement)]
		public int zoneID
		{
			get
			{
				// An unset field reads as 0, so a sent 0 and an absent field look the same here.
				return (this._zoneID ?? 0);
			}
			set
			{
				// Any assignment marks the field present, including 0, so after this it is
				// serialized even if the value equals the default.
				this._zoneID = new int?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FindFriend"/>
		/// is such that , (角色所在的区id).
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool zoneIDSpecified
		{
			get
			{
				return this._zoneID.HasValue;
			}
			set
			{
				// Acts only when the flag actually changes, so setting true on a field that is
				// already present keeps its value.
				if (value == !this._zoneID.HasValue)
				{
					// Turning the flag on stores the current getter result, which is the default
					// 0, and from then on that 0 is sent. Turning it off drops the stored value.
					this._zoneID = ((!value ? null : new int?(this.zoneID)));
				}
			}
		}

		/// <summary>
		/// protobuf-net finds this method by the ShouldSerialize+member naming convention and
		/// writes field 1 only when it returns true. Renaming it breaks that link.
		/// </summary>
		private bool ShouldSerializezoneID()
		{
			return this.zoneIDSpecified;
		}

		/// <summary>
		/// Found by the Reset+member naming convention. It clears presence, so the field reads 0
		/// again and is left off the wire.
		/// </summary>
		private void ResetzoneID()
		{
			this.zoneIDSpecified = false;
		}

		/// <summary>
		/// 角色ID
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="roleID", DataFormat=DataFormat.TwosComplement)]
		public long roleID
		{
			get
			{
				// Unset reads as 0L, which is indistinguishable from role 0 without
				// roleIDSpecified.
				return (this._roleID ?? 0L);
			}
			set
			{
				this._roleID = new long?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FindFriend"/>
		/// is such that , (角色ID).
		/// </summary>
		[XmlIgnoreAttribute]
		[Browsable(false)]
		public bool roleIDSpecified
		{
			get
			{
				return this._roleID.HasValue;
			}
			set
			{
				if (value == !this._roleID.HasValue)
				{
					this._roleID = ((!value ? null : new long?(this.roleID)));
				}
			}
		}

		private bool ShouldSerializeroleID()
		{
			return this.roleIDSpecified;
		}

		private void ResetroleID()
		{
			this.roleIDSpecified = false;
		}

		/// <summary>
		/// 级别
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="level", DataFormat=DataFormat.TwosComplement)]
		public int level
		{
			get
			{
				return (this._level ?? 0);
			}
			set
			{
				this._level = new int?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FindFriend"/>
		/// is such that , (级别).
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool levelSpecified
		{
			get
			{
				return this._level.HasValue;
			}
			set
			{
				if (value == !this._level.HasValue)
				{
					this._level = ((!value ? null : new int?(this.level)));
				}
			}
		}

		private bool ShouldSerializelevel()
		{
			return this.levelSpecified;
		}

		private void Resetlevel()
		{
			this.levelSpecified = false;
		}

		/// <summary>
		/// 头像ID
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="rolePicID", DataFormat=DataFormat.TwosComplement)]
		public int rolePicID
		{
			get
			{
				return (this._rolePicID ?? 0);
			}
			set
			{
				this._rolePicID = new int?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FindFriend"/>
		/// is such that , (头像ID).
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool rolePicIDSpecified
		{
			get
			{
				return this._rolePicID.HasValue;
			}
			set
			{
				if (value == !this._rolePicID.HasValue)
				{
					this._rolePicID = ((!value ? null : new int?(this.rolePicID)));
				}
			}
		}

		private bool ShouldSerializerolePicID()
		{
			return this.rolePicIDSpecified;
		}

		private void ResetrolePicID()
		{
			this.rolePicIDSpecified = false;
		}

		/// <summary>
		/// 生日
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="birthday", DataFormat=DataFormat.TwosComplement)]
		public uint birthday
		{
			get
			{
				// A birthday of 0 can mean unset; check birthdaySpecified before treating 0 as a
				// real date.
				return (this._birthday ?? 0u);
			}
			set
			{
				this._birthday = new uint?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FindFriend"/>
		/// is such that , (生日).
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool birthdaySpecified
		{
			get
			{
				return this._birthday.HasValue;
			}
			set
			{
				if (value == !this._birthday.HasValue)
				{
					this._birthday = ((!value ? null : new uint?(this.birthday)));
				}
			}
		}

		private bool ShouldSerializebirthday()
		{
			return this.birthdaySpecified;
		}

		private void Resetbirthday()
		{
			this.birthdaySpecified = false;
		}

		/// <summary>
		/// 家族贡献/社团贡献
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name="value", DataFormat=DataFormat.TwosComplement)]
		public long value
		{
			get
			{
				// Field 6 is named "value", so inside this class's setters the keyword value means
				// the incoming argument, while this.value means this property.
				return (this._value ?? 0L);
			}
			set
			{
				this._value = new long?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FindFriend"/>
		/// is such that , (家族贡献/社团贡献).
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool valueSpecified
		{
			get
			{
				return this._value.HasValue;
			}
			set
			{
				// In this setter, value is the bool argument and this.value is the long property.
				// Swapping one for the other changes the meaning.
				if (value == !this._value.HasValue)
				{
					this._value = ((!value ? null : new long?(this.value)));
				}
			}
		}

		private bool ShouldSerializevalue()
		{
			return this.valueSpecified;
		}

		private void Resetvalue()
		{
			this.valueSpecified = false;
		}

		/// <summary>
		/// 角色名
		/// </summary>
		[ProtoMember(7, IsRequired=false, Name="roleName", DataFormat=DataFormat.Default)]
		public string roleName
		{
			get
			{
				// Returns string.Empty when unset, never null. An explicitly set empty string
				// still counts as present.
				return this._roleName ?? string.Empty;
			}
			set
			{
				// Assigning null clears presence, so for strings the property setter can make the
				// field absent as well as present.
				this._roleName = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FindFriend"/>
		/// is such that , (角色名).
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool roleNameSpecified
		{
			get
			{
				return this._roleName != null;
			}
			set
			{
				// Presence for strings means "not null". An empty string is still sent.
				if (value == (this._roleName == null))
				{
					// Re-marking a string as present stores string.Empty, because the getter turns
					// null into that.
					this._roleName = (!value ? null : this.roleName);
				}
			}
		}

		private bool ShouldSerializeroleName()
		{
			return this.roleNameSpecified;
		}

		private void ResetroleName()
		{
			this.roleNameSpecified = false;
		}

		/// <summary>
		/// 账户ID 必定与角色ID在同一个区内
		/// </summary>
		[ProtoMember(8, IsRequired=false, Name="accountID", DataFormat=DataFormat.Default)]
		public string accountID
		{
			get
			{
				return this._accountID ?? string.Empty;
			}
			set
			{
				this._accountID = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FindFriend"/>
		/// is such that , (账户ID 必定与角色ID在同一个区内).
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public bool accountIDSpecified
		{
			get
			{
				return this._accountID != null;
			}
			set
			{
				if (value == (this._accountID == null))
				{
					this._accountID = (!value ? null : this.accountID);
				}
			}
		}

		private bool ShouldSerializeaccountID()
		{
			return this.accountIDSpecified;
		}

		private void ResetaccountID()
		{
			this.accountIDSpecified = false;
		}

		/// <summary>
		/// 性别
		/// </summary>
		[ProtoMember(9, IsRequired = false, Name="gender", DataFormat=DataFormat.TwosComplement)]
		public Gender gender
		{
			get
			{
				// When unset this reports enmGender_Unknown; a sent enmGender_Unknown looks the
				// same unless genderSpecified is checked.
				return (this._gender ?? Gender.enmGender_Unknown);
			}
			set
			{
				this._gender = new Gender?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FindFriend"/>
		/// is such that , (性别).
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public bool genderSpecified
		{
			get
			{
				return this._gender.HasValue;
			}
			set
			{
				if (value == !this._gender.HasValue)
				{
					this._gender = ((!value ? null : new Gender?(this.gender)));
				}
			}
		}

		private bool ShouldSerializegender()
		{
			return this.genderSpecified;
		}

		private void Resetgender()
		{
			this.genderSpecified = false;
		}

		/// <summary>
		/// 头像的所属资源类型
		/// </summary>
		[ProtoMember(10, IsRequired = false, Name="rolePicType", DataFormat=DataFormat.TwosComplement)]
		public PicType rolePicType
		{
			get
			{
				// Unset reads as enmPicType_HeadGame, so an absent picture type behaves like that
				// type.
				return (this._rolePicType ?? PicType.enmPicType_HeadGame);
			}
			set
			{
				this._rolePicType = new PicType?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FindFriend"/>
		/// is such that , (头像的所属资源类型).
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public bool rolePicTypeSpecified
		{
			get
			{
				return this._rolePicType.HasValue;
			}
			set
			{
				if (value == !this._rolePicType.HasValue)
				{
					this._rolePicType = (!value ? null : new PicType?(this.rolePicType));
				}
			}
		}

		private bool ShouldSerializerolePicType()
		{
			return this.rolePicTypeSpecified;
		}

		private void ResetrolePicType()
		{
			this.rolePicTypeSpecified = false;
		}

		/// <summary>
		/// 最近在线时间（单位：毫秒）。如果recentOnline为0，表示角色在线
		/// </summary>
		[ProtoMember(11, IsRequired = false, Name="recentOnline", DataFormat=DataFormat.TwosComplement)]
		public int recentOnline
		{
			// Per the field's own comment, 0 means online, and an unset field also reads 0. Only
			// recentOnlineSpecified tells "online" apart from "not reported".
			get
			{
				return (this._recentOnline ?? 0);
			}
			set
			{
				this._recentOnline = new int?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FindFriend"/>
		/// is such that , (最近在线时间（单位：毫秒）。如果recentOnline为0，表示角色在线).
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public bool recentOnlineSpecified
		{
			get
			{
				return this._recentOnline.HasValue;
			}
			set
			{
				if (value == !this._recentOnline.HasValue)
				{
					this._recentOnline = ((!value ? null : new int?(this.recentOnline)));
				}
			}
		}

		private bool ShouldSerializerecentOnline()
		{
			return this.recentOnlineSpecified;
		}

		private void ResetrecentOnline()
		{
			this.recentOnlineSpecified = false;
		}

		/// <summary>
		/// 人气值
		/// </summary>
		[ProtoMember(12, IsRequired = false, Name="pop", DataFormat=DataFormat.TwosComplement)]
		public uint pop
		{
			get
			{
				return (this._pop ?? 0u);
			}
			set
			{
				this._pop = new uint?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FindFriend"/>
		/// is such that , (人气值).
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool popSpecified
		{
			get
			{
				return this._pop.HasValue;
			}
			set
			{
				if (value == !this._pop.HasValue)
				{
					this._pop = ((!value ? null : new uint?(this.pop)));
				}
			}
		}

		private bool ShouldSerializepop()
		{
			return this.popSpecified;
		}

		private void Resetpop()
		{
			this.popSpecified = false;
		}

		/// <summary>
		/// 关注标识
		/// </summary>
		[ProtoMember(13, IsRequired = false, Name="isAttention", DataFormat=DataFormat.Default)]
		public bool isAttention
		{
			get
			{
				// Unset and false both read false; isAttentionSpecified separates them.
				return this._isAttention.HasValue && this._isAttention.Value;
			}
			set
			{
				this._isAttention = new bool?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FindFriend"/>
		/// is such that , (关注标识).
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public bool isAttentionSpecified
		{
			get
			{
				return this._isAttention.HasValue;
			}
			set
			{
				if (value == !this._isAttention.HasValue)
				{
					// Re-marking as present stores false.
					this._isAttention = ((!value ? null : new bool?(this.isAttention)));
				}
			}
		}

		private bool ShouldSerializeisAttention()
		{
			return this.isAttentionSpecified;
		}

		private void ResetisAttention()
		{
			this.isAttentionSpecified = false;
		}

		/// <summary>
		/// All fields start null, so a new instance serializes to an empty message until fields are
		/// set.
		/// </summary>
		public FindFriend()
		{
		}

		/// <summary>
		/// Explicit IExtensible implementation. protobuf-net calls it to keep unknown fields, and
		/// the helper allocates storage only when createIfMissing is true.
		/// </summary>
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
