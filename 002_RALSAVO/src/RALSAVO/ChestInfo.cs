/*
 * Holds a protobuf-net message with five optional scalar fields under tags 1 to 5. Each field sits
 * in a nullable backing field where null means never set. Every field follows the same pattern:
 * the property reads the stored value or 0, its setter marks the field present, the matching
 * Specified property reports or toggles presence, and ShouldSerialize/Reset let protobuf-net skip
 * absent fields on write. Fields read from the wire with undeclared tags are kept in the extension
 * object so they survive a round trip.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable, ProtoContract(Name="ChestInfo")]
	public class ChestInfo : IExtensible
	{
		/// <summary>
		/// Null means absent on the wire, while a stored 0 counts as present and is written, so the
		/// nullable type is what keeps the two apart.
		/// </summary>
		private long? _nRoleID;

		private int? _nItemID;

		private int? _nQuantity;

		private int? _nReset;

		private int? _nTimeLimit;

		/// <summary>
		/// Created lazily by Extensible.GetExtensionObject to hold fields whose tags this class
		/// does not declare.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// TwosComplement writes a plain varint, so a negative id such as -1 costs ten bytes;
		/// changing tag 1 breaks compatibility with data already written.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
		public long nRoleID
		{
			get
			{
				long? nullable = this._nRoleID;
				// An unset field reads as 0, exactly like an explicit 0; check nRoleIDSpecified to
				// tell them apart.
				return ((nullable == null) ? 0L : nullable.GetValueOrDefault());
			}
			set
			{
				// Any assignment, including 0, makes the field present and so serialized.
				this._nRoleID = new long?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool nRoleIDSpecified
		{
			get
			{
				return this._nRoleID != null;
			}
			set
			{
				bool flag = value;
				long? nullable = this._nRoleID;
				// Acts only when the request changes presence. Example: true on an unset field
				// gives flag true equal to !HasValue true, so it stores the getter's 0 and the
				// field becomes present with value 0. True on a set field keeps its value, and
				// false clears it to null.
				if (flag == !nullable.HasValue)
				{
					ChestInfo chestInfo = this;
					long? nullable2;
					if (value)
					{
						nullable2 = new long?(this.nRoleID);
					}
					else
					{
						long? nullable3;
						nullable3 = null;
						nullable2 = nullable3;
					}
					chestInfo._nRoleID = nullable2;
				}
			}
		}

		/// <summary>
		/// protobuf-net finds this by its name, and a false result leaves tag 1 out of the output.
		/// </summary>
		private bool ShouldSerializenRoleID()
		{
			return this.nRoleIDSpecified;
		}

		/// <summary>
		/// Returns the field to absent through the Specified setter, which nulls the backing field.
		/// </summary>
		private void ResetnRoleID()
		{
			this.nRoleIDSpecified = false;
		}

		[ProtoMember(2, IsRequired=false, Name="nItemID", DataFormat=DataFormat.TwosComplement)]
		public int nItemID
		{
			get
			{
				int? nullable = this._nItemID;
				return ((nullable == null) ? 0 : nullable.GetValueOrDefault());
			}
			set
			{
				this._nItemID = new int?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool nItemIDSpecified
		{
			get
			{
				return this._nItemID != null;
			}
			set
			{
				bool flag = value;
				int? nullable = this._nItemID;
				if (flag == !nullable.HasValue)
				{
					ChestInfo chestInfo = this;
					int? nullable2;
					if (value)
					{
						nullable2 = new int?(this.nItemID);
					}
					else
					{
						int? nullable3;
						nullable3 = null;
						nullable2 = nullable3;
					}
					chestInfo._nItemID = nullable2;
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

		/// <summary>
		/// Same presence rule as nRoleID: a read of 0 does not show that a quantity was sent.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="nQuantity", DataFormat=DataFormat.TwosComplement)]
		public int nQuantity
		{
			get
			{
				int? nullable = this._nQuantity;
				return ((nullable == null) ? 0 : nullable.GetValueOrDefault());
			}
			set
			{
				this._nQuantity = new int?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool nQuantitySpecified
		{
			get
			{
				return this._nQuantity != null;
			}
			set
			{
				bool flag = value;
				int? nullable = this._nQuantity;
				if (flag == !nullable.HasValue)
				{
					ChestInfo chestInfo = this;
					int? nullable2;
					if (value)
					{
						nullable2 = new int?(this.nQuantity);
					}
					else
					{
						int? nullable3;
						nullable3 = null;
						nullable2 = nullable3;
					}
					chestInfo._nQuantity = nullable2;
				}
			}
		}

		private bool ShouldSerializenQuantity()
		{
			return this.nQuantitySpecified;
		}

		private void ResetnQuantity()
		{
			this.nQuantitySpecified = false;
		}

		[ProtoMember(4, IsRequired=false, Name="nReset", DataFormat=DataFormat.TwosComplement)]
		public int nReset
		{
			get
			{
				int? nullable = this._nReset;
				return ((nullable == null) ? 0 : nullable.GetValueOrDefault());
			}
			set
			{
				this._nReset = new int?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool nResetSpecified
		{
			get
			{
				return this._nReset != null;
			}
			set
			{
				bool flag = value;
				int? nullable = this._nReset;
				if (flag == !nullable.HasValue)
				{
					ChestInfo chestInfo = this;
					int? nullable2;
					if (value)
					{
						nullable2 = new int?(this.nReset);
					}
					else
					{
						int? nullable3;
						nullable3 = null;
						nullable2 = nullable3;
					}
					chestInfo._nReset = nullable2;
				}
			}
		}

		private bool ShouldSerializenReset()
		{
			return this.nResetSpecified;
		}

		private void ResetnReset()
		{
			this.nResetSpecified = false;
		}

		[ProtoMember(5, IsRequired=false, Name="nTimeLimit", DataFormat=DataFormat.TwosComplement)]
		public int nTimeLimit
		{
			get
			{
				int? nullable = this._nTimeLimit;
				return ((nullable == null) ? 0 : nullable.GetValueOrDefault());
			}
			set
			{
				this._nTimeLimit = new int?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool nTimeLimitSpecified
		{
			get
			{
				return this._nTimeLimit != null;
			}
			set
			{
				bool flag = value;
				int? nullable = this._nTimeLimit;
				if (flag == !nullable.HasValue)
				{
					ChestInfo chestInfo = this;
					int? nullable2;
					if (value)
					{
						nullable2 = new int?(this.nTimeLimit);
					}
					else
					{
						int? nullable3;
						nullable3 = null;
						nullable2 = nullable3;
					}
					chestInfo._nTimeLimit = nullable2;
				}
			}
		}

		private bool ShouldSerializenTimeLimit()
		{
			return this.nTimeLimitSpecified;
		}

		private void ResetnTimeLimit()
		{
			this.nTimeLimitSpecified = false;
		}
	}
}
