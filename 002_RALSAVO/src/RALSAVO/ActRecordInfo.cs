/*
 * Holds a protobuf-net message of eight optional scalar fields, each under a fixed wire tag from 1
 * to 8. Every value lives in a nullable backing field, so "never set" stays distinct from "set to
 * the default". The public property reads the default when the field is unset. The matching
 * Specified property reports and toggles presence, and the private ShouldSerialize and Reset
 * methods forward to it, so protobuf-net writes only the fields that are present. Tags the class
 * does not declare are kept in the extension object, so reading and then writing a message does
 * not drop them.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="ActRecordInfo")]
    public class ActRecordInfo : IExtensible
    {
        /// <summary>
        /// Null means the field was absent on the wire or never assigned; any assigned value,
        /// including 0, counts as present and is written.
        /// </summary>
        private int? _recordType;
        private int? _listID;
        private long? _roleID;
        private string _roleName;
        /// <summary>
        /// An unset gender reads as enmGender_Unknown through roleGender, while this field stays
        /// null until a value is assigned.
        /// </summary>
        private Gender? _roleGender;
        private int? _itemID;
        private int? _quantity;
        private int? _recordTime;
        /// <summary>
        /// Left null until protobuf-net asks GetExtensionObject to create storage for tags this
        /// class does not declare.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// This is the IExtensible hook: protobuf-net passes createIfMissing true when it must
        /// store unknown data, and false when it only looks for stored data to write back.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Tag 2 with TwosComplement is written as a plain varint, so a negative listID costs ten
        /// bytes. Changing the tag number stops data written under the old tag from being read into
        /// this property.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="listID", DataFormat=DataFormat.TwosComplement)]
        public int listID
        {
            get
            {
                // Returns 0 when unset, so callers cannot tell an absent listID from a stored 0
                // without checking listIDSpecified.
                return (this._listID ?? 0);
            }
            set
            {
                // Any assignment, even of 0, marks the field present and so serialized.
                this._listID = new int?(value);
            }
        }

        /// <summary>
        /// Hidden from XmlSerializer and property grids; it exists to expose and control presence,
        /// not as data of its own.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool recordTimeSpecified
        {
            get
            {
                return (this._recordTime != null);
            }
            set
            {
                // Acts only when the request changes presence. It sets an unset field when given
                // true and clears a set field when given false. True on an already set field keeps
                // its value, and false on an unset field does nothing.
                if (value == (this._recordTime == null))
                {
                    // Turning presence on stores the getter's result, which is 0 because the field
                    // was null. For example, recordTimeSpecified = true on a fresh record makes
                    // recordTime 0 and gets that 0 written under tag 8.
                    this._recordTime = value ? new int?(this.recordTime) : null;
                }
            }
        }

        [ProtoMember(5, IsRequired=false, Name="roleGender", DataFormat=DataFormat.TwosComplement)]
        public Gender roleGender
        {
            get
            {
                Gender? nullable = this._roleGender;
                // GetValueOrDefault is reached only when HasValue is true, so it always yields the
                // stored gender.
                return (!nullable.HasValue ? Gender.enmGender_Unknown : nullable.GetValueOrDefault());
            }
            set
            {
                this._roleGender = new Gender?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool roleGenderSpecified
        {
            get
            {
                return (this._roleGender != null);
            }
            set
            {
                if (value == (this._roleGender == null))
                {
                    // Marking an unset gender present stores enmGender_Unknown, the getter's
                    // fallback.
                    this._roleGender = value ? new Gender?(this.roleGender) : null;
                }
            }
        }

        [ProtoMember(3, IsRequired=false, Name="roleID", DataFormat=DataFormat.TwosComplement)]
        public long roleID
        {
            get
            {
                return (this._roleID ?? 0L);
            }
            set
            {
                this._roleID = new long?(value);
            }
        }

        [ProtoMember(4, IsRequired=false, Name="roleName", DataFormat=DataFormat.Default)]
        public string roleName
        {
            get
            {
                // Never returns null: an unset name reads as an empty string.
                return (this._roleName ?? string.Empty);
            }
            set
            {
                // Unlike the value-type setters, assigning null here clears the field, so
                // roleNameSpecified becomes false and tag 4 is omitted.
                this._roleName = value;
            }
        }

        [Browsable(false), XmlIgnore]
        public bool roleNameSpecified
        {
            get
            {
                return (this._roleName != null);
            }
            set
            {
                if (value == (this._roleName == null))
                {
                    // Turning presence on for an unset name stores string.Empty, so an empty
                    // string is then written instead of nothing.
                    this._roleName = value ? this.roleName : null;
                }
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool recordTypeSpecified
        {
            get
            {
                return (this._recordType != null);
            }
            set
            {
                if (value == (this._recordType == null))
                {
                    this._recordType = value ? new int?(this.recordType) : null;
                }
            }
        }

        [Browsable(false), XmlIgnore]
        public bool listIDSpecified
        {
            get
            {
                return (this._listID != null);
            }
            set
            {
                if (value == (this._listID == null))
                {
                    this._listID = value ? new int?(this.listID) : null;
                }
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool roleIDSpecified
        {
            get
            {
                return (this._roleID != null);
            }
            set
            {
                if (value == (this._roleID == null))
                {
                    this._roleID = value ? new long?(this.roleID) : null;
                }
            }
        }

        [Browsable(false), XmlIgnore]
        public bool itemIDSpecified
        {
            get
            {
                return (this._itemID != null);
            }
            set
            {
                if (value == (this._itemID == null))
                {
                    this._itemID = value ? new int?(this.itemID) : null;
                }
            }
        }

        [Browsable(false), XmlIgnore]
        public bool quantitySpecified
        {
            get
            {
                return (this._quantity != null);
            }
            set
            {
                if (value == (this._quantity == null))
                {
                    this._quantity = value ? new int?(this.quantity) : null;
                }
            }
        }

        [ProtoMember(7, IsRequired=false, Name="quantity", DataFormat=DataFormat.TwosComplement)]
        public int quantity
        {
            get
            {
                return (this._quantity ?? 0);
            }
            set
            {
                this._quantity = new int?(value);
            }
        }

        /// <summary>
        /// Tag 1; like the other scalars it reads 0 when the received message lacked it.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="recordType", DataFormat=DataFormat.TwosComplement)]
        public int recordType
        {
            get
            {
                return (this._recordType ?? 0);
            }
            set
            {
                this._recordType = new int?(value);
            }
        }

        [ProtoMember(8, IsRequired=false, Name="recordTime", DataFormat=DataFormat.TwosComplement)]
        public int recordTime
        {
            get
            {
                return (this._recordTime ?? 0);
            }
            set
            {
                this._recordTime = new int?(value);
            }
        }

        [ProtoMember(6, IsRequired=false, Name="itemID", DataFormat=DataFormat.TwosComplement)]
        public int itemID
        {
            get
            {
                return (this._itemID ?? 0);
            }
            set
            {
                this._itemID = new int?(value);
            }
        }

        /// <summary>
        /// protobuf-net looks for ShouldSerialize followed by the member name by convention;
        /// returning false here leaves tag 8 out when writing.
        /// </summary>
        private bool ShouldSerializerecordTime()
        {
            return this.recordTimeSpecified;
        }

        /// <summary>
        /// Reset followed by the member name is the matching convention for restoring the default.
        /// It clears the field to null rather than storing 0, so recordTimeSpecified reads false
        /// afterwards.
        /// </summary>
        private void ResetrecordTime()
        {
            this.recordTimeSpecified = false;
        }

        private bool ShouldSerializeroleName()
        {
            return this.roleNameSpecified;
        }

        private void ResetroleName()
        {
            this.roleNameSpecified = false;
        }

        private bool ShouldSerializeroleGender()
        {
            return this.roleGenderSpecified;
        }

        private void ResetroleGender()
        {
            this.roleGenderSpecified = false;
        }

        private bool ShouldSerializelistID()
        {
            return this.listIDSpecified;
        }

        private void ResetlistID()
        {
            this.listIDSpecified = false;
        }

        private bool ShouldSerializeroleID()
        {
            return this.roleIDSpecified;
        }

        private void ResetroleID()
        {
            this.roleIDSpecified = false;
        }

        private bool ShouldSerializeitemID()
        {
            return this.itemIDSpecified;
        }

        private void ResetitemID()
        {
            this.itemIDSpecified = false;
        }

        private bool ShouldSerializequantity()
        {
            return this.quantitySpecified;
        }

        private void Resetquantity()
        {
            this.quantitySpecified = false;
        }

        private bool ShouldSerializerecordType()
        {
            return this.recordTypeSpecified;
        }

        private void ResetrecordType()
        {
            this.recordTypeSpecified = false;
        }
    }
}
