using ProtoBuf;
using RALSAVO;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	/// <summary>
	/// Protobuf message for one player message or gift entry. It uses the same optional-field
	/// pattern: null backing means absent, and getters return defaults.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="Notes")]
	public class Notes : IExtensible
	{
		/// <summary>
		/// Per the field's comment the giver ID is empty for one's own entries. Absent reads as 0L,
		/// so use roleIDSpecified rather than comparing with 0.
		/// </summary>
		private long? _roleID;

		private uint? _listID;

		private uint? _time;

		private int? _postion;

		private int? _costCard;

		private string _roleName;

		private string _message;

		private int? _type;

		private bool? _isAttention;

		private IExtension extensionObject;

		/// <summary>
		/// 赠送者ID（自己就为空）
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="roleID", DataFormat=DataFormat.TwosComplement)]
		public long roleID
		{
			get
			{
				// Unset and 0 are indistinguishable here.
				return (this._roleID ?? 0L);
			}
			set
			{
				this._roleID = new long?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Notes"/>
		/// is such that , (赠送者ID（自己就为空）).
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool roleIDSpecified
		{
			get
			{
				return this._roleID.HasValue;
			}
			set
			{
				// Changes the field only on a real presence change; setting true on a present
				// field keeps its value.
				if (value == !this._roleID.HasValue)
				{
					// Becoming present stores the default 0, which is then written to the wire.
					this._roleID = ((!value ? null : new long?(this.roleID)));
				}
			}
		}

		/// <summary>
		/// Picked up by protobuf-net through its name; it must stay ShouldSerialize plus the exact
		/// member name.
		/// </summary>
		private bool ShouldSerializeroleID()
		{
			return this.roleIDSpecified;
		}

		private void ResetroleID()
		{
			this.roleIDSpecified = false;
		}

		/// <summary>
		/// 留言索引为0表示得是这个人的所有留言数
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="listID", DataFormat=DataFormat.TwosComplement)]
		public uint listID
		{
			get
			{
				// Per the field comment, index 0 carries the total message count. An unset index
				// also reads 0, so check listIDSpecified.
				return (this._listID ?? 0u);
			}
			set
			{
				this._listID = new uint?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Notes"/>
		/// is such that , (留言索引为0表示得是这个人的所有留言数).
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public bool listIDSpecified
		{
			get
			{
				return this._listID.HasValue;
			}
			set
			{
				if (value == !this._listID.HasValue)
				{
					this._listID = ((!value ? null : new uint?(this.listID)));
				}
			}
		}

		private bool ShouldSerializelistID()
		{
			return this.listIDSpecified;
		}

		private void ResetlistID()
		{
			this.listIDSpecified = false;
		}

		/// <summary>
		/// 赠送时间，可以当ID用
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="time", DataFormat=DataFormat.TwosComplement)]
		public uint time
		{
			get
			{
				// Per its comment this time can serve as an ID. Unset reads 0, which would collide
				// with a real 0, so check timeSpecified.
				return (this._time ?? 0u);
			}
			set
			{
				this._time = new uint?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Notes"/>
		/// is such that , (赠送时间，可以当ID用).
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool timeSpecified
		{
			get
			{
				return this._time.HasValue;
			}
			set
			{
				if (value == !this._time.HasValue)
				{
					this._time = ((!value ? null : new uint?(this.time)));
				}
			}
		}

		private bool ShouldSerializetime()
		{
			return this.timeSpecified;
		}

		private void Resettime()
		{
			this.timeSpecified = false;
		}

		/// <summary>
		/// 位置代表赠送的分类 0.赠送的 1.请求得  2.推荐得
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="postion", DataFormat=DataFormat.TwosComplement)]
		public int postion
		{
			get
			{
				// Per the field comment: 0 given, 1 requested, 2 recommended. An unset field reads
				// 0 and so looks like "given".
				return (this._postion ?? 0);
			}
			set
			{
				this._postion = new int?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Notes"/>
		/// is such that , (位置代表赠送的分类 0.赠送的 1.请求得  2.推荐得).
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool postionSpecified
		{
			get
			{
				return this._postion.HasValue;
			}
			set
			{
				if (value == !this._postion.HasValue)
				{
					this._postion = ((!value ? null : new int?(this.postion)));
				}
			}
		}

		private bool ShouldSerializepostion()
		{
			return this.postionSpecified;
		}

		private void Resetpostion()
		{
			this.postionSpecified = false;
		}

		/// <summary>
		/// 卡牌模型
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="costCard", DataFormat=DataFormat.TwosComplement)]
		public int costCard
		{
			get
			{
				return (this._costCard ?? 0);
			}
			set
			{
				this._costCard = new int?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Notes"/>
		/// is such that , (卡牌模型).
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool costCardSpecified
		{
			get
			{
				return this._costCard.HasValue;
			}
			set
			{
				if (value == !this._costCard.HasValue)
				{
					this._costCard = ((!value ? null : new int?(this.costCard)));
				}
			}
		}

		private bool ShouldSerializecostCard()
		{
			return this.costCardSpecified;
		}

		private void ResetcostCard()
		{
			this.costCardSpecified = false;
		}

		/// <summary>
		/// 留言者名称
		/// </summary>
		[ProtoMember(6, IsRequired=false, Name="roleName", DataFormat=DataFormat.Default)]
		public string roleName
		{
			get
			{
				// Never returns null, and string.Empty stands in when the field is absent.
				return this._roleName ?? string.Empty;
			}
			set
			{
				this._roleName = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Notes"/>
		/// is such that , (留言者名称).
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
				// For strings, presence means non-null, so an empty string is still sent.
				if (value == (this._roleName == null))
				{
					// Re-marking as present stores string.Empty.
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
		/// 留言
		/// </summary>
		[ProtoMember(7, IsRequired=false, Name="message", DataFormat=DataFormat.Default)]
		public string message
		{
			get
			{
				return this._message ?? string.Empty;
			}
			set
			{
				this._message = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Notes"/>
		/// is such that , (留言).
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool messageSpecified
		{
			get
			{
				return this._message != null;
			}
			set
			{
				if (value == (this._message == null))
				{
					this._message = (!value ? null : this.message);
				}
			}
		}

		private bool ShouldSerializemessage()
		{
			return this.messageSpecified;
		}

		private void Resetmessage()
		{
			this.messageSpecified = false;
		}

		/// <summary>
		/// 留言内容类型
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name="type", DataFormat=DataFormat.TwosComplement)]
		public int type
		{
			get
			{
				return (this._type ?? 0);
			}
			set
			{
				this._type = new int?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Notes"/>
		/// is such that , (留言内容类型).
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public bool typeSpecified
		{
			get
			{
				return this._type.HasValue;
			}
			set
			{
				if (value == !this._type.HasValue)
				{
					this._type = ((!value ? null : new int?(this.type)));
				}
			}
		}

		private bool ShouldSerializetype()
		{
			return this.typeSpecified;
		}

		private void Resettype()
		{
			this.typeSpecified = false;
		}

		/// <summary>
		/// 关注标识
		/// </summary>
		[ProtoMember(9, IsRequired = false, Name="isAttention", DataFormat=DataFormat.Default)]
		public bool isAttention
		{
			get
			{
				// Absent and false both read false.
				return this._isAttention.HasValue && this._isAttention.Value;
			}
			set
			{
				this._isAttention = new bool?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Notes"/>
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
		/// Every field starts absent.
		/// </summary>
		public Notes()
		{
		}

		/// <summary>
		/// Lets protobuf-net keep fields unknown to this contract when it reads and writes again.
		/// </summary>
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
