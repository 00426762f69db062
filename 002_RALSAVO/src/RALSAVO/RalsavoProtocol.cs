/*
 * Defines three protobuf-net message contracts: PKRecord, which carries ids, names, ranks and
 * ranks_ag for an attacker and a defender plus a role id, a time value and a result; TimePeriod,
 * which holds two integers; and FeteInfo, which nests a TimePeriod beside an integer type. Each
 * scalar field is kept in a nullable backing field, so a field that was never set can be told
 * apart from one set to its default value. Getters hide that difference by returning the default,
 * while the paired XSpecified properties expose presence and can toggle it. protobuf-net consults
 * ShouldSerializeX before writing, so only present fields reach the wire, and fields read from a
 * message are assigned through their setters and so become present. Fields the contract does not
 * know are parked in a per-instance extension object, which lets them survive a read and re-write.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace RALSAVO
{
    /// <summary>
    /// The ProtoMember numbers below, not the property names, identify fields on the wire, so
    /// renumbering or reusing a number breaks compatibility with data already written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "PKRecord")]
    [global::System.Serializable]
    public class PKRecord : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A null in any of these fields means the field is absent; that state is what the
        /// Specified properties report and what keeps the field off the wire.
        /// </summary>
        private long? _roleID;
        private long? _milliSecTime;
        private long? _attackerID;
        private string _attackerName;
        private int? _attackerRank;
        private long? _defenderID;
        private string _defenderName;
        private int? _defenderRank;
        private PKResult? _result;
        private int? _attackerRank_ag;
        private int? _defenderRank_ag;

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative value costs the full ten bytes on
        /// the wire, while zero and small positive values stay short.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleID
        {
            get
            {
                // An absent value reads as 0, so callers that must tell "unset" from "zero" have
                // to check roleIDSpecified instead.
                return this._roleID ?? default(global::System.Int64);
            }
            set
            {
                // Any assignment, including 0, marks the field present, and it will then be
                // written even though it equals the default.
                this._roleID = value;
            }
        }
        /// <summary>
        /// XmlIgnore keeps this flag from becoming its own XML element, and Browsable(false) hides
        /// it from property grids; it is a view over _roleID rather than stored state.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get
            {
                return this._roleID != null;
            }
            set
            {
                // The setter acts only when the requested presence differs from the current one.
                // For example, with _roleID null, setting true stores the getter's 0 and makes the
                // field present; with _roleID at 5, setting true changes nothing and keeps 5;
                // setting false stores null and discards the 5.
                if (value == (this._roleID == null))
                    this._roleID = value ? this.roleID : (long?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this private method through its ShouldSerialize naming pattern, so a
        /// field that is absent is skipped when the message is written.
        /// </summary>
        private bool ShouldSerializeroleID()
        {
            return this.roleIDSpecified;
        }
        /// <summary>
        /// Clears presence through the Specified setter, which leaves the field as if it had never
        /// been set.
        /// </summary>
        private void ResetroleID()
        {
            this.roleIDSpecified = false;
        }


        /// <summary>
        /// Same presence scheme as roleID, stored as a 64-bit varint; the getter returns 0 while
        /// the field is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "milliSecTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long milliSecTime
        {
            get
            {
                return this._milliSecTime ?? default(global::System.Int64);
            }
            set
            {
                this._milliSecTime = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool milliSecTimeSpecified
        {
            get
            {
                return this._milliSecTime != null;
            }
            set
            {
                if (value == (this._milliSecTime == null))
                    this._milliSecTime = value ? this.milliSecTime : (long?)null;
            }
        }
        private bool ShouldSerializemilliSecTime()
        {
            return this.milliSecTimeSpecified;
        }
        private void ResetmilliSecTime()
        {
            this.milliSecTimeSpecified = false;
        }


        /// <summary>
        /// The attacker fields 3 to 5 follow the same pattern as roleID: nullable storage, a
        /// default when absent, and a Specified flag that drives serialization.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "attackerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long attackerID
        {
            get
            {
                return this._attackerID ?? default(global::System.Int64);
            }
            set
            {
                this._attackerID = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool attackerIDSpecified
        {
            get
            {
                return this._attackerID != null;
            }
            set
            {
                if (value == (this._attackerID == null))
                    this._attackerID = value ? this.attackerID : (long?)null;
            }
        }
        private bool ShouldSerializeattackerID()
        {
            return this.attackerIDSpecified;
        }
        private void ResetattackerID()
        {
            this.attackerIDSpecified = false;
        }


        /// <summary>
        /// DataFormat.Default on a string writes it as a length-prefixed UTF-8 field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "attackerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string attackerName
        {
            get
            {
                // An absent name reads as an empty string, yet attackerNameSpecified still tells
                // an absent name from one explicitly set to an empty string, and only the latter
                // is written.
                return this._attackerName ?? string.Empty;
            }
            set
            {
                // Assigning null through this setter clears presence, which is the same effect as
                // setting attackerNameSpecified to false.
                this._attackerName = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool attackerNameSpecified
        {
            get
            {
                return this._attackerName != null;
            }
            set
            {
                // Turning presence on for an absent name stores string.Empty, taken from the
                // getter, so the field is then written as an empty string.
                if (value == (this._attackerName == null))
                    this._attackerName = value ? this.attackerName : (string)null;
            }
        }
        private bool ShouldSerializeattackerName()
        {
            return this.attackerNameSpecified;
        }
        private void ResetattackerName()
        {
            this.attackerNameSpecified = false;
        }


        /// <summary>
        /// A 32-bit rank; a negative value still goes out as a ten-byte varint under
        /// TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "attackerRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attackerRank
        {
            get
            {
                return this._attackerRank ?? default(global::System.Int32);
            }
            set
            {
                this._attackerRank = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool attackerRankSpecified
        {
            get
            {
                return this._attackerRank != null;
            }
            set
            {
                if (value == (this._attackerRank == null))
                    this._attackerRank = value ? this.attackerRank : (int?)null;
            }
        }
        private bool ShouldSerializeattackerRank()
        {
            return this.attackerRankSpecified;
        }
        private void ResetattackerRank()
        {
            this.attackerRankSpecified = false;
        }


        /// <summary>
        /// The defender fields 6 to 8 mirror attacker fields 3 to 5 in type and presence handling.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "defenderID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long defenderID
        {
            get
            {
                return this._defenderID ?? default(global::System.Int64);
            }
            set
            {
                this._defenderID = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool defenderIDSpecified
        {
            get
            {
                return this._defenderID != null;
            }
            set
            {
                if (value == (this._defenderID == null))
                    this._defenderID = value ? this.defenderID : (long?)null;
            }
        }
        private bool ShouldSerializedefenderID()
        {
            return this.defenderIDSpecified;
        }
        private void ResetdefenderID()
        {
            this.defenderIDSpecified = false;
        }


        /// <summary>
        /// Like attackerName, an absent defenderName reads as an empty string but is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "defenderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string defenderName
        {
            get
            {
                return this._defenderName ?? string.Empty;
            }
            set
            {
                this._defenderName = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool defenderNameSpecified
        {
            get
            {
                return this._defenderName != null;
            }
            set
            {
                if (value == (this._defenderName == null))
                    this._defenderName = value ? this.defenderName : (string)null;
            }
        }
        private bool ShouldSerializedefenderName()
        {
            return this.defenderNameSpecified;
        }
        private void ResetdefenderName()
        {
            this.defenderNameSpecified = false;
        }


        /// <summary>
        /// Absent reads as 0, so a stored 0 and a missing rank look the same unless
        /// defenderRankSpecified is checked.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "defenderRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int defenderRank
        {
            get
            {
                return this._defenderRank ?? default(global::System.Int32);
            }
            set
            {
                this._defenderRank = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool defenderRankSpecified
        {
            get
            {
                return this._defenderRank != null;
            }
            set
            {
                if (value == (this._defenderRank == null))
                    this._defenderRank = value ? this.defenderRank : (int?)null;
            }
        }
        private bool ShouldSerializedefenderRank()
        {
            return this.defenderRankSpecified;
        }
        private void ResetdefenderRank()
        {
            this.defenderRankSpecified = false;
        }


        /// <summary>
        /// The enum is sent as its underlying integer value in field 9.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public PKResult result
        {
            get
            {
                // While the field is absent the getter returns PKResult.enmPKResult_None, and that
                // is also the value stored if resultSpecified is switched on for an absent result.
                return this._result ?? PKResult.enmPKResult_None;
            }
            set
            {
                this._result = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get
            {
                return this._result != null;
            }
            set
            {
                // Same toggle rule as the other Specified setters; switching presence on stores
                // the getter's fallback, enmPKResult_None.
                if (value == (this._result == null))
                    this._result = value ? this.result : (PKResult?)null;
            }
        }
        private bool ShouldSerializeresult()
        {
            return this.resultSpecified;
        }
        private void Resetresult()
        {
            this.resultSpecified = false;
        }


        /// <summary>
        /// Fields 10 and 11 are separate int fields with the same presence handling as the plain
        /// rank fields; nothing in this class ties their values to attackerRank or defenderRank.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "attackerRank_ag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attackerRank_ag
        {
            get
            {
                return this._attackerRank_ag ?? default(global::System.Int32);
            }
            set
            {
                this._attackerRank_ag = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool attackerRank_agSpecified
        {
            get
            {
                return this._attackerRank_ag != null;
            }
            set
            {
                if (value == (this._attackerRank_ag == null))
                    this._attackerRank_ag = value ? this.attackerRank_ag : (int?)null;
            }
        }
        private bool ShouldSerializeattackerRank_ag()
        {
            return this.attackerRank_agSpecified;
        }
        private void ResetattackerRank_ag()
        {
            this.attackerRank_agSpecified = false;
        }


        /// <summary>
        /// Reads as 0 when absent; defenderRank_agSpecified tells whether a value was actually
        /// received or set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "defenderRank_ag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int defenderRank_ag
        {
            get
            {
                return this._defenderRank_ag ?? default(global::System.Int32);
            }
            set
            {
                this._defenderRank_ag = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool defenderRank_agSpecified
        {
            get
            {
                return this._defenderRank_ag != null;
            }
            set
            {
                if (value == (this._defenderRank_ag == null))
                    this._defenderRank_ag = value ? this.defenderRank_ag : (int?)null;
            }
        }
        private bool ShouldSerializedefenderRank_ag()
        {
            return this.defenderRank_agSpecified;
        }
        private void ResetdefenderRank_ag()
        {
            this.defenderRank_agSpecified = false;
        }

        /// <summary>
        /// Holds fields read from the wire that have no ProtoMember here, so writing the object out
        /// again can include them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation; protobuf-net's helper creates the extension storage
        /// on first use when createIfMissing is true and may otherwise return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A two-integer message; the class stores startTime and endTime independently and imposes no
    /// ordering or range between them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "TimePeriod")]
    [global::System.Serializable]
    public class TimePeriod : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null marks either bound as absent, and an absent bound reads as 0.
        /// </summary>
        private int? _startTime;
        private int? _endTime;

        /// <summary>
        /// An absent startTime is omitted on write and reads as 0, so it cannot be told apart from
        /// an explicit 0 without startTimeSpecified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int startTime
        {
            get
            {
                return this._startTime ?? default(global::System.Int32);
            }
            set
            {
                this._startTime = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool startTimeSpecified
        {
            get
            {
                return this._startTime != null;
            }
            set
            {
                if (value == (this._startTime == null))
                    this._startTime = value ? this.startTime : (int?)null;
            }
        }
        private bool ShouldSerializestartTime()
        {
            return this.startTimeSpecified;
        }
        private void ResetstartTime()
        {
            this.startTimeSpecified = false;
        }


        /// <summary>
        /// Same presence handling as startTime, under field number 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int endTime
        {
            get
            {
                return this._endTime ?? default(global::System.Int32);
            }
            set
            {
                this._endTime = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool endTimeSpecified
        {
            get
            {
                return this._endTime != null;
            }
            set
            {
                // Switching presence on for an absent endTime stores 0 and makes it present;
                // switching it off drops the stored value.
                if (value == (this._endTime == null))
                    this._endTime = value ? this.endTime : (int?)null;
            }
        }
        private bool ShouldSerializeendTime()
        {
            return this.endTimeSpecified;
        }
        private void ResetendTime()
        {
            this.endTimeSpecified = false;
        }

        /// <summary>
        /// Per-instance storage for unknown TimePeriod fields, used by the IExtensible method
        /// below.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Nests a TimePeriod in field 1, so a FeteInfo is written with its period as an embedded
    /// message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "FeteInfo")]
    [global::System.Serializable]
    public class FeteInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A reference type needs no nullable wrapper: a null period is the absent state, and this
        /// field has no Specified pair.
        /// </summary>
        private TimePeriod _period;
        private int? _type;

        /// <summary>
        /// A null period is left off the wire; when the nested message is present on read,
        /// protobuf-net builds a TimePeriod and assigns it here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "period", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TimePeriod period
        {
            get { return _period; }
            set { _period = value; }
        }
        /// <summary>
        /// Presence for type works like the PKRecord scalars: stored as int?, read as 0 when
        /// absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get
            {
                return this._type ?? default(global::System.Int32);
            }
            set
            {
                this._type = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get
            {
                return this._type != null;
            }
            set
            {
                // Same toggle rule as elsewhere: enabling presence on an absent type stores 0, and
                // disabling it stores null.
                if (value == (this._type == null))
                    this._type = value ? this.type : (int?)null;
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
        /// Unknown fields of a FeteInfo are kept here, separate from any kept by its nested
        /// TimePeriod.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
