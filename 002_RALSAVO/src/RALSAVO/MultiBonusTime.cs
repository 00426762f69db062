/*
 * Holds a protobuf-net message of seven optional scalars under tags 1 to 7: one zone int, four
 * unsigned time values and two int multipliers. Each sits in a nullable backing field, so a read
 * returns 0 when unset and an assignment marks it present. The Specified property reports or
 * toggles presence, and ShouldSerialize/Reset let protobuf-net omit absent fields. No ordering
 * between a start value and its end value is enforced here, and no range is checked on the
 * multipliers. Fields from the wire with other tags are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable, ProtoContract(Name="MultiBonusTime")]
	public class MultiBonusTime : IExtensible
	{
		private int? _nZoneID;

		/// <summary>
		/// Unsigned, so a negative value cannot be stored; TwosComplement on a uint just writes a
		/// varint, for example 300 takes two bytes.
		/// </summary>
		private uint? _nActTimeStart;

		private uint? _nActTimeEnd;

		private uint? _nTodayTimeStart;

		private uint? _nTodayTimeEnd;

		private int? _nMultiExp;

		private int? _nMultiGCoin;

		/// <summary>
		/// Lazily created storage for fields read from the wire with tags other than 1 to 7.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="nZoneID", DataFormat=DataFormat.TwosComplement)]
		public int nZoneID
		{
			get
			{
				int? nullable = this._nZoneID;
				// Unset and explicitly 0 both read as 0; nZoneIDSpecified separates them.
				return ((nullable == null) ? 0 : nullable.GetValueOrDefault());
			}
			set
			{
				this._nZoneID = new int?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool nZoneIDSpecified
		{
			get
			{
				return this._nZoneID != null;
			}
			set
			{
				bool flag = value;
				int? nullable = this._nZoneID;
				// flag == !HasValue holds only when the request changes presence: true on an unset
				// field stores 0, false on a set field clears it to null, and anything else leaves
				// the field untouched.
				if (flag == !nullable.HasValue)
				{
					MultiBonusTime multiBonusTime = this;
					int? nullable2;
					if (value)
					{
						nullable2 = new int?(this.nZoneID);
					}
					else
					{
						int? nullable3;
						nullable3 = null;
						nullable2 = nullable3;
					}
					multiBonusTime._nZoneID = nullable2;
				}
			}
		}

		private bool ShouldSerializenZoneID()
		{
			return this.nZoneIDSpecified;
		}

		private void ResetnZoneID()
		{
			this.nZoneIDSpecified = false;
		}

		/// <summary>
		/// Changing tag 2 or its type would misread data written with the current layout.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="nActTimeStart", DataFormat=DataFormat.TwosComplement)]
		public uint nActTimeStart
		{
			get
			{
				uint? nullable = this._nActTimeStart;
				// 0u is returned for an absent start; compare against nActTimeStartSpecified
				// before treating 0 as a sent value.
				return ((nullable == null) ? 0u : nullable.GetValueOrDefault());
			}
			set
			{
				this._nActTimeStart = new uint?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool nActTimeStartSpecified
		{
			get
			{
				return this._nActTimeStart != null;
			}
			set
			{
				bool flag = value;
				uint? nullable = this._nActTimeStart;
				if (flag == !nullable.HasValue)
				{
					MultiBonusTime multiBonusTime = this;
					uint? nullable2;
					if (value)
					{
						nullable2 = new uint?(this.nActTimeStart);
					}
					else
					{
						uint? nullable3;
						nullable3 = null;
						nullable2 = nullable3;
					}
					multiBonusTime._nActTimeStart = nullable2;
				}
			}
		}

		/// <summary>
		/// protobuf-net calls this by naming convention before writing tag 2. It returns false only
		/// when the field was never set or has been reset.
		/// </summary>
		private bool ShouldSerializenActTimeStart()
		{
			return this.nActTimeStartSpecified;
		}

		private void ResetnActTimeStart()
		{
			this.nActTimeStartSpecified = false;
		}

		[ProtoMember(3, IsRequired=false, Name="nActTimeEnd", DataFormat=DataFormat.TwosComplement)]
		public uint nActTimeEnd
		{
			get
			{
				uint? nullable = this._nActTimeEnd;
				return ((nullable == null) ? 0u : nullable.GetValueOrDefault());
			}
			set
			{
				this._nActTimeEnd = new uint?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool nActTimeEndSpecified
		{
			get
			{
				return this._nActTimeEnd != null;
			}
			set
			{
				bool flag = value;
				uint? nullable = this._nActTimeEnd;
				if (flag == !nullable.HasValue)
				{
					MultiBonusTime multiBonusTime = this;
					uint? nullable2;
					if (value)
					{
						nullable2 = new uint?(this.nActTimeEnd);
					}
					else
					{
						uint? nullable3;
						nullable3 = null;
						nullable2 = nullable3;
					}
					multiBonusTime._nActTimeEnd = nullable2;
				}
			}
		}

		private bool ShouldSerializenActTimeEnd()
		{
			return this.nActTimeEndSpecified;
		}

		private void ResetnActTimeEnd()
		{
			this.nActTimeEndSpecified = false;
		}

		[ProtoMember(4, IsRequired=false, Name="nTodayTimeStart", DataFormat=DataFormat.TwosComplement)]
		public uint nTodayTimeStart
		{
			get
			{
				uint? nullable = this._nTodayTimeStart;
				return ((nullable == null) ? 0u : nullable.GetValueOrDefault());
			}
			set
			{
				this._nTodayTimeStart = new uint?(value);
			}
		}

		[Browsable(false), XmlIgnore]
		public bool nTodayTimeStartSpecified
		{
			get
			{
				return this._nTodayTimeStart != null;
			}
			set
			{
				bool flag = value;
				uint? nullable = this._nTodayTimeStart;
				// Example: on a new object, nTodayTimeStartSpecified = true finds !HasValue true,
				// so the field becomes present with the getter's 0u and is then serialized as 0.
				if (flag == !nullable.HasValue)
				{
					MultiBonusTime multiBonusTime = this;
					uint? nullable2;
					if (value)
					{
						nullable2 = new uint?(this.nTodayTimeStart);
					}
					else
					{
						uint? nullable3;
						nullable3 = null;
						nullable2 = nullable3;
					}
					multiBonusTime._nTodayTimeStart = nullable2;
				}
			}
		}

		private bool ShouldSerializenTodayTimeStart()
		{
			return this.nTodayTimeStartSpecified;
		}

		private void ResetnTodayTimeStart()
		{
			this.nTodayTimeStartSpecified = false;
		}

		[ProtoMember(5, IsRequired=false, Name="nTodayTimeEnd", DataFormat=DataFormat.TwosComplement)]
		public uint nTodayTimeEnd
		{
			get
			{
				uint? nullable = this._nTodayTimeEnd;
				// As with the other time fields, an absent end reads as 0u, which can look earlier
				// than a present start.
				return ((nullable == null) ? 0u : nullable.GetValueOrDefault());
			}
			set
			{
				this._nTodayTimeEnd = new uint?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool nTodayTimeEndSpecified
		{
			get
			{
				return this._nTodayTimeEnd != null;
			}
			set
			{
				bool flag = value;
				uint? nullable = this._nTodayTimeEnd;
				if (flag == !nullable.HasValue)
				{
					MultiBonusTime multiBonusTime = this;
					uint? nullable2;
					if (value)
					{
						nullable2 = new uint?(this.nTodayTimeEnd);
					}
					else
					{
						uint? nullable3;
						nullable3 = null;
						nullable2 = nullable3;
					}
					multiBonusTime._nTodayTimeEnd = nullable2;
				}
			}
		}

		private bool ShouldSerializenTodayTimeEnd()
		{
			return this.nTodayTimeEndSpecified;
		}

		private void ResetnTodayTimeEnd()
		{
			this.nTodayTimeEndSpecified = false;
		}

		/// <summary>
		/// A signed multiplier written with TwosComplement, so a negative value takes ten bytes on
		/// the wire.
		/// </summary>
		[ProtoMember(6, IsRequired=false, Name="nMultiExp", DataFormat=DataFormat.TwosComplement)]
		public int nMultiExp
		{
			get
			{
				int? nullable = this._nMultiExp;
				return ((nullable == null) ? 0 : nullable.GetValueOrDefault());
			}
			set
			{
				// Assigning 0 still marks the multiplier present, and it is written out.
				this._nMultiExp = new int?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool nMultiExpSpecified
		{
			get
			{
				return this._nMultiExp != null;
			}
			set
			{
				bool flag = value;
				int? nullable = this._nMultiExp;
				if (flag == !nullable.HasValue)
				{
					MultiBonusTime multiBonusTime = this;
					int? nullable2;
					if (value)
					{
						nullable2 = new int?(this.nMultiExp);
					}
					else
					{
						int? nullable3;
						nullable3 = null;
						nullable2 = nullable3;
					}
					multiBonusTime._nMultiExp = nullable2;
				}
			}
		}

		private bool ShouldSerializenMultiExp()
		{
			return this.nMultiExpSpecified;
		}

		private void ResetnMultiExp()
		{
			this.nMultiExpSpecified = false;
		}

		[ProtoMember(7, IsRequired=false, Name="nMultiGCoin", DataFormat=DataFormat.TwosComplement)]
		public int nMultiGCoin
		{
			get
			{
				int? nullable = this._nMultiGCoin;
				return ((nullable == null) ? 0 : nullable.GetValueOrDefault());
			}
			set
			{
				this._nMultiGCoin = new int?(value);
			}
		}

		[Browsable(false), XmlIgnore]
		public bool nMultiGCoinSpecified
		{
			get
			{
				return this._nMultiGCoin != null;
			}
			set
			{
				bool flag = value;
				int? nullable = this._nMultiGCoin;
				if (flag == !nullable.HasValue)
				{
					MultiBonusTime multiBonusTime = this;
					int? nullable2;
					if (value)
					{
						nullable2 = new int?(this.nMultiGCoin);
					}
					else
					{
						int? nullable3;
						nullable3 = null;
						nullable2 = nullable3;
					}
					multiBonusTime._nMultiGCoin = nullable2;
				}
			}
		}

		private bool ShouldSerializenMultiGCoin()
		{
			return this.nMultiGCoinSpecified;
		}

		/// <summary>
		/// Sets nMultiGCoinSpecified to false, which nulls the backing field and drops tag 7 from
		/// later output.
		/// </summary>
		private void ResetnMultiGCoin()
		{
			this.nMultiGCoinSpecified = false;
		}
	}
}
