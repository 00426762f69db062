/*
 * Holds one social record as a protobuf-net message with five optional fields: an id, text, a
 * time, a list index and a state. Each field lives in a nullable backing member where null means
 * absent. The public property reads an absent field as 0 or an empty string, and its Specified
 * twin reports or toggles presence. The ShouldSerialize and Reset methods let serializers skip or
 * clear absent fields, so a field set to 0 is still written while an untouched one is not. Fields
 * this contract does not declare are kept in an extension object.
 */
using ProtoBuf;
using RALSAVO;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable]
	[ProtoContract(Name="SocialRecord")]
	public class SocialRecord : IExtensible
	{
		private uint? _iD;

		private string _strRecord;

		private uint? _time;

		private uint? _listID;

		private uint? _state;

		/// <summary>
		/// Created on demand by protobuf-net's Extensible helper; holds fields read from the wire
		/// that this contract does not declare.
		/// </summary>
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="iD", DataFormat=DataFormat.TwosComplement)]
		public uint iD
		{
			get
			{
				return (this._iD ?? 0u);
			}
			set
			{
				// Any assignment, 0 included, marks the field present, so it will be serialized.
				this._iD = new uint?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool iDSpecified
		{
			get
			{
				return this._iD.HasValue;
			}
			set
			{
				// Acts only when the requested presence differs from the current one. Setting true
				// on an unset field stores the default, so iD becomes 0 and is then written;
				// setting false drops the value.
				if (value == !this._iD.HasValue)
				{
					this._iD = ((!value ? null : new uint?(this.iD)));
				}
			}
		}

		/// <summary>
		/// Found by name through reflection; returning false keeps the field out of the output.
		/// </summary>
		private bool ShouldSerializeiD()
		{
			return this.iDSpecified;
		}

		private void ResetiD()
		{
			this.iDSpecified = false;
		}

		/// <summary>
		/// 内容
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="strRecord", DataFormat=DataFormat.Default)]
		public string strRecord
		{
			get
			{
				return this._strRecord ?? string.Empty;
			}
			set
			{
				this._strRecord = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="SocialRecord"/>
		/// is such that , (内容).
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public bool strRecordSpecified
		{
			get
			{
				// Presence means non-null, so an assigned empty string still counts as set and is
				// serialized.
				return this._strRecord != null;
			}
			set
			{
				if (value == (this._strRecord == null))
				{
					// Setting true on a null field stores string.Empty through the getter.
					this._strRecord = (!value ? null : this.strRecord);
				}
			}
		}

		private bool ShouldSerializestrRecord()
		{
			return this.strRecordSpecified;
		}

		private void ResetstrRecord()
		{
			this.strRecordSpecified = false;
		}

		/// <summary>
		/// 时间
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="time", DataFormat=DataFormat.TwosComplement)]
		public uint time
		{
			get
			{
				return (this._time ?? 0u);
			}
			set
			{
				this._time = new uint?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="SocialRecord"/>
		/// is such that , (时间).
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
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
		/// 索引
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="listID", DataFormat=DataFormat.TwosComplement)]
		public uint listID
		{
			get
			{
				return (this._listID ?? 0u);
			}
			set
			{
				this._listID = new uint?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="SocialRecord"/>
		/// is such that , (索引).
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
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
		/// 状态
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="state", DataFormat=DataFormat.TwosComplement)]
		public uint state
		{
			get
			{
				return (this._state ?? 0u);
			}
			set
			{
				this._state = new uint?(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="SocialRecord"/>
		/// is such that , (状态).
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool stateSpecified
		{
			get
			{
				return this._state.HasValue;
			}
			set
			{
				if (value == !this._state.HasValue)
				{
					this._state = ((!value ? null : new uint?(this.state)));
				}
			}
		}

		private bool ShouldSerializestate()
		{
			return this.stateSpecified;
		}

		private void Resetstate()
		{
			this.stateSpecified = false;
		}

		public SocialRecord()
		{
		}

		/// <summary>
		/// Explicit interface member. With createIfMissing false it may return null when no extra
		/// fields have been stored.
		/// </summary>
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
