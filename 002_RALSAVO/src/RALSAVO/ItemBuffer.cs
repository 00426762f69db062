/*
 * Holds one buffer record as a protobuf-net message of eleven optional fields, each backed by a
 * nullable field so that an unset value can be told apart from one set to its default. Public
 * getters hide the null by returning a default. The paired Specified property, ShouldSerialize
 * method and Reset method read or clear that null, and serializers and designers use them to
 * decide whether a field is written. Fields the contract does not know are kept in the extension
 * object so they survive a read and a write.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	[ProtoContract(Name = "ItemBuffer")]
	[Serializable]
	public class ItemBuffer : IExtensible
	{
		/// <summary>
		/// A null here means the field was never set or was cleared; the public getters map it to a
		/// default, so only the Specified properties can see the difference.
		/// </summary>
		private BufferType? _bufferType = null;
		private int? _nItemID = null;
		private BufDuringType? _duringType = null;
		private int? _nStart = null;
		private int? _nDuring = null;
		private int? _nEndTime = null;
		private int? _nValue1 = null;
		private int? _nValue2 = null;
		private int? _nValue3 = null;
		private int? _nValue4 = null;
		private int? _nValue5 = null;
		/// <summary>
		/// Storage for unknown wire fields, created on demand by Extensible.GetExtensionObject in
		/// the interface method at the end of the class.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// The number is the wire tag, and changing or reusing it breaks reading data written
		/// earlier; TwosComplement writes a plain varint, so a negative value takes ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "bufferType", DataFormat = DataFormat.TwosComplement)]
		public BufferType bufferType
		{
			// Unset reads as enmBufType_None, so the getter alone cannot tell an unset type from
			// one set to None; any assignment, even of None, marks it specified.
			get { return _bufferType ?? BufferType.enmBufType_None; }
			set { _bufferType = value; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool bufferTypeSpecified
		{
			get { return this._bufferType != null; }
			set
			{
				// Acts only when the requested state differs from the current one, so setting true
				// on a field that already holds a value keeps that value.
				if (value == (this._bufferType == null))
				{
					// Turning the flag on pins the current default into the backing field so it is
					// then written; turning it off drops the value back to null.
					this._bufferType = value ? this.bufferType : (BufferType?)null;
				}
			}
		}

		/// <summary>
		/// Found by name through reflection under the ShouldSerialize pattern that protobuf-net and
		/// XmlSerializer follow; false keeps the field off the output.
		/// </summary>
		private bool ShouldSerializebufferType()
		{
			return this.bufferTypeSpecified;
		}

		/// <summary>
		/// Found by name under the Reset pattern; clearing through the Specified setter returns the
		/// field to unset.
		/// </summary>
		private void ResetbufferType()
		{
			this.bufferTypeSpecified = false;
		}
		[ProtoMember(2, IsRequired = false, Name = "nItemID", DataFormat = DataFormat.TwosComplement)]
		public int nItemID
		{
			get { return _nItemID ?? default(int); }
			set { _nItemID = value; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nItemIDSpecified
		{
			get { return this._nItemID != null; }
			set
			{
				if (value == (this._nItemID == null))
				{
					this._nItemID = value ? this.nItemID : (int ?)null;
				}
			}
		}

		private bool ShouldSerializenItemID()
		{
			return this.nItemIDSpecified;
		}

		private void ResetnItemID()
		{
			this.nItemIDSpecified = false;
		}
		[ProtoMember(3, IsRequired = false, Name = "duringType", DataFormat = DataFormat.TwosComplement)]
		public BufDuringType duringType
		{
			// An unset during type reads as enmBufDuring_Time, so code that only uses the getter
			// treats a missing type as that one.
			get { return _duringType ?? BufDuringType.enmBufDuring_Time; }
			set { _duringType = value; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool duringTypeSpecified
		{
			get { return this._duringType != null; }
			set
			{
				if (value == (this._duringType == null))
				{
					this._duringType = value ? this.duringType : (BufDuringType?)null;
				}
			}
		}

		private bool ShouldSerializeduringType()
		{
			return this.duringTypeSpecified;
		}

		private void ResetduringType()
		{
			this.duringTypeSpecified = false;
		}
		[ProtoMember(4, IsRequired = false, Name = "nStart", DataFormat = DataFormat.TwosComplement)]
		public int nStart
		{
			get { return _nStart ?? default(int); }
			set { _nStart = value; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nStartSpecified
		{
			get { return this._nStart != null; }
			set
			{
				if (value == (this._nStart == null))
				{
					// For example, with _nStart null, setting nStartSpecified to true finds true
					// equal to (null == null), stores nStart, which is 0, and so writes 0; setting
					// it true again compares true with false and changes nothing.
					this._nStart = value ? this.nStart : (int ?)null;
				}
			}
		}

		private bool ShouldSerializenStart()
		{
			return this.nStartSpecified;
		}

		private void ResetnStart()
		{
			this.nStartSpecified = false;
		}
		[ProtoMember(5, IsRequired = false, Name = "nDuring", DataFormat = DataFormat.TwosComplement)]
		public int nDuring
		{
			get { return _nDuring ?? default(int); }
			set { _nDuring = value; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nDuringSpecified
		{
			get { return this._nDuring != null; }
			set
			{
				if (value == (this._nDuring == null))
				{
					this._nDuring = value ? this.nDuring : (int ?)null;
				}
			}
		}

		private bool ShouldSerializenDuring()
		{
			return this.nDuringSpecified;
		}

		private void ResetnDuring()
		{
			this.nDuringSpecified = false;
		}
		[ProtoMember(6, IsRequired = false, Name = "nEndTime", DataFormat = DataFormat.TwosComplement)]
		public int nEndTime
		{
			get { return _nEndTime ?? default(int); }
			set { _nEndTime = value; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nEndTimeSpecified
		{
			get { return this._nEndTime != null; }
			set
			{
				if (value == (this._nEndTime == null))
				{
					this._nEndTime = value ? this.nEndTime : (int ?)null;
				}
			}
		}

		private bool ShouldSerializenEndTime()
		{
			return this.nEndTimeSpecified;
		}

		private void ResetnEndTime()
		{
			this.nEndTimeSpecified = false;
		}
		[ProtoMember(7, IsRequired = false, Name = "nValue1", DataFormat = DataFormat.TwosComplement)]
		public int nValue1
		{
			get { return _nValue1 ?? default(int); }
			set { _nValue1 = value; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nValue1Specified
		{
			get { return this._nValue1 != null; }
			set
			{
				if (value == (this._nValue1 == null))
				{
					this._nValue1 = value ? this.nValue1 : (int ?)null;
				}
			}
		}

		private bool ShouldSerializenValue1()
		{
			return this.nValue1Specified;
		}

		private void ResetnValue1()
		{
			this.nValue1Specified = false;
		}
		[ProtoMember(8, IsRequired = false, Name = "nValue2", DataFormat = DataFormat.TwosComplement)]
		public int nValue2
		{
			get { return _nValue2 ?? default(int); }
			set { _nValue2 = value; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nValue2Specified
		{
			get { return this._nValue2 != null; }
			set
			{
				if (value == (this._nValue2 == null))
				{
					this._nValue2 = value ? this.nValue2 : (int ?)null;
				}
			}
		}

		private bool ShouldSerializenValue2()
		{
			return this.nValue2Specified;
		}

		private void ResetnValue2()
		{
			this.nValue2Specified = false;
		}
		[ProtoMember(9, IsRequired = false, Name = "nValue3", DataFormat = DataFormat.TwosComplement)]
		public int nValue3
		{
			get { return _nValue3 ?? default(int); }
			set { _nValue3 = value; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nValue3Specified
		{
			get { return this._nValue3 != null; }
			set
			{
				if (value == (this._nValue3 == null))
				{
					this._nValue3 = value ? this.nValue3 : (int ?)null;
				}
			}
		}

		private bool ShouldSerializenValue3()
		{
			return this.nValue3Specified;
		}

		private void ResetnValue3()
		{
			this.nValue3Specified = false;
		}
		[ProtoMember(10, IsRequired = false, Name = "nValue4", DataFormat = DataFormat.TwosComplement)]
		public int nValue4
		{
			get { return _nValue4 ?? default(int); }
			set { _nValue4 = value; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nValue4Specified
		{
			get { return this._nValue4 != null; }
			set
			{
				if (value == (this._nValue4 == null))
				{
					this._nValue4 = value ? this.nValue4 : (int ?)null;
				}
			}
		}

		private bool ShouldSerializenValue4()
		{
			return this.nValue4Specified;
		}

		private void ResetnValue4()
		{
			this.nValue4Specified = false;
		}
		[ProtoMember(11, IsRequired = false, Name = "nValue5", DataFormat = DataFormat.TwosComplement)]
		public int nValue5
		{
			get { return _nValue5 ?? default(int); }
			set { _nValue5 = value; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nValue5Specified
		{
			get { return this._nValue5 != null; }
			set
			{
				if (value == (this._nValue5 == null))
				{
					this._nValue5 = value ? this.nValue5 : (int ?)null;
				}
			}
		}

		private bool ShouldSerializenValue5()
		{
			return this.nValue5Specified;
		}

		private void ResetnValue5()
		{
			this.nValue5Specified = false;
		}

		/// <summary>
		/// Explicit implementation, so the extension store is reached only through an IExtensible
		/// reference; with createIfMissing false no store is created.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
