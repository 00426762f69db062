/*
 * Describes one sub-activity as a protobuf-net message with fourteen tags: eight integers, three
 * enums, two strings and a repeated list of ItemBase prizes. Each scalar and enum sits in a
 * nullable field. Its property reads a fallback when the field is unset, and its Specified,
 * ShouldSerialize and Reset members report, toggle and clear presence, so only present fields are
 * written. The prize list has no presence flag; it is simply empty when nothing was sent. Members
 * appear in no particular order and some backing fields are declared after the properties that use
 * them; the tag numbers, not the declaration order, define the wire format.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="ActSubInfo")]
    public class ActSubInfo : IExtensible
    {
        /// <summary>
        /// Reads as enmActPrizeStatus_UnReceive through actStatus while null; it stays null until
        /// assigned or marked specified.
        /// </summary>
        private ActStatus? _actStatus;
        private int? _actSubType;
        private string _subActDesc;
        private string _subActTimeDesc;
        private ActivityType? _actType;
        private int? _finishCnt;
        /// <summary>
        /// Null reads as enmActOperation_SendGiftByAct through actOperation. An absent operation
        /// and an explicit one of that value therefore look the same unless actOperationSpecified
        /// is checked.
        /// </summary>
        private ActOperation? _actOperation;
        /// <summary>
        /// Tag 13; an unset total reads 0, so any caller dividing nCurProgress by nTotalProgress
        /// has to guard against that 0.
        /// </summary>
        [ProtoMember(13, IsRequired=false, Name="nTotalProgress", DataFormat=DataFormat.TwosComplement)]
        public int nTotalProgress
        {
            get
            {
                return (this._nTotalProgress ?? 0);
            }
            set
            {
                this._nTotalProgress = new int?(value);
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool nTotalProgressSpecified
        {
            get
            {
                return (this._nTotalProgress != null);
            }
            set
            {
                // This follows the same toggle as the other Specified setters: it acts only when
                // the request differs from the current state, and turning presence on stores 0.
                if (value == (this._nTotalProgress == null))
                {
                    this._nTotalProgress = value ? new int?(this.nTotalProgress) : null;
                }
            }
        }
        /// <summary>
        /// A repeated field with neither IsRequired nor a Specified companion: an empty list stands
        /// for absence, and each ItemBase is written as its own nested message under tag 5.
        /// </summary>
        [ProtoMember(5, Name="prizeList", DataFormat=DataFormat.Default)]
        public List<ItemBase> prizeList
        {
            get
            {
                // The list has no setter and is created with the object, so it is never null.
                // protobuf-net adds decoded items to this same instance, and callers change it in
                // place.
                return this._prizeList;
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool subActDescSpecified
        {
            get
            {
                return (this._subActDesc != null);
            }
            set
            {
                if (value == (this._subActDesc == null))
                {
                    // Turning presence on for an unset description stores string.Empty, which is
                    // then serialized as an empty string.
                    this._subActDesc = value ? this.subActDesc : null;
                }
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool nCurProgressSpecified
        {
            get
            {
                return (this._nCurProgress != null);
            }
            set
            {
                if (value == (this._nCurProgress == null))
                {
                    this._nCurProgress = value ? new int?(this.nCurProgress) : null;
                }
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool subActTimeDescSpecified
        {
            get
            {
                return (this._subActTimeDesc != null);
            }
            set
            {
                if (value == (this._subActTimeDesc == null))
                {
                    this._subActTimeDesc = value ? this.subActTimeDesc : null;
                }
            }
        }
        /// <summary>
        /// Tag 11; assigning any count, 0 included, makes finishCntSpecified true.
        /// </summary>
        [ProtoMember(11, IsRequired=false, Name="finishCnt", DataFormat=DataFormat.TwosComplement)]
        public int finishCnt
        {
            get
            {
                return (this._finishCnt ?? 0);
            }
            set
            {
                this._finishCnt = new int?(value);
            }
        }
        [ProtoMember(12, IsRequired=false, Name="nCurProgress", DataFormat=DataFormat.TwosComplement)]
        public int nCurProgress
        {
            get
            {
                return (this._nCurProgress ?? 0);
            }
            set
            {
                this._nCurProgress = new int?(value);
            }
        }
        [ProtoMember(6, IsRequired=false, Name="subActDesc", DataFormat=DataFormat.Default)]
        public string subActDesc
        {
            get
            {
                // Never returns null. Assigning null through the setter clears presence, while
                // assigning an empty string keeps it.
                return (this._subActDesc ?? string.Empty);
            }
            set
            {
                this._subActDesc = value;
            }
        }
        [ProtoMember(9, IsRequired=false, Name="option2", DataFormat=DataFormat.TwosComplement)]
        public int option2
        {
            get
            {
                return (this._option2 ?? 0);
            }
            set
            {
                this._option2 = new int?(value);
            }
        }
        [ProtoMember(3, IsRequired=false, Name="actStatus", DataFormat=DataFormat.TwosComplement)]
        public ActStatus actStatus
        {
            get
            {
                ActStatus? nullable = this._actStatus;
                // GetValueOrDefault runs only when HasValue is true, so it returns the stored
                // status.
                return (!nullable.HasValue ? ActStatus.enmActPrizeStatus_UnReceive : nullable.GetValueOrDefault());
            }
            set
            {
                this._actStatus = new ActStatus?(value);
            }
        }
        [Browsable(false), XmlIgnore]
        public bool actStatusSpecified
        {
            get
            {
                return (this._actStatus != null);
            }
            set
            {
                if (value == (this._actStatus == null))
                {
                    // Marking an unset status present stores enmActPrizeStatus_UnReceive, the
                    // getter's fallback, which is then written under tag 3.
                    this._actStatus = value ? new ActStatus?(this.actStatus) : null;
                }
            }
        }
        [Browsable(false), XmlIgnore]
        public bool actSubTypeSpecified
        {
            get
            {
                return (this._actSubType != null);
            }
            set
            {
                if (value == (this._actSubType == null))
                {
                    this._actSubType = value ? new int?(this.actSubType) : null;
                }
            }
        }
        [Browsable(false), XmlIgnore]
        public bool option1Specified
        {
            get
            {
                return (this._option1 != null);
            }
            set
            {
                if (value == (this._option1 == null))
                {
                    this._option1 = value ? new int?(this.option1) : null;
                }
            }
        }
        [ProtoMember(4, IsRequired=false, Name="actOperation", DataFormat=DataFormat.TwosComplement)]
        public ActOperation actOperation
        {
            get
            {
                ActOperation? nullable = this._actOperation;
                return (!nullable.HasValue ? ActOperation.enmActOperation_SendGiftByAct : nullable.GetValueOrDefault());
            }
            set
            {
                this._actOperation = new ActOperation?(value);
            }
        }
        /// <summary>
        /// This is the IExtensible hook through which protobuf-net keeps tags this class does not
        /// declare, so they survive reading and writing the message again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        [Browsable(false), XmlIgnore]
        public bool option3Specified
        {
            get
            {
                return (this._option3 != null);
            }
            set
            {
                if (value == (this._option3 == null))
                {
                    this._option3 = value ? new int?(this.option3) : null;
                }
            }
        }
        [Browsable(false), XmlIgnore]
        public bool nUsefulSpecified
        {
            get
            {
                return (this._nUseful != null);
            }
            set
            {
                if (value == (this._nUseful == null))
                {
                    this._nUseful = value ? new int?(this.nUseful) : null;
                }
            }
        }
        [ProtoMember(10, IsRequired=false, Name="option3", DataFormat=DataFormat.TwosComplement)]
        public int option3
        {
            get
            {
                return (this._option3 ?? 0);
            }
            set
            {
                this._option3 = new int?(value);
            }
        }
        [ProtoMember(14, IsRequired=false, Name="nUseful", DataFormat=DataFormat.TwosComplement)]
        public int nUseful
        {
            get
            {
                return (this._nUseful ?? 0);
            }
            set
            {
                this._nUseful = new int?(value);
            }
        }
        [Browsable(false), XmlIgnore]
        public bool actOperationSpecified
        {
            get
            {
                return (this._actOperation != null);
            }
            set
            {
                if (value == (this._actOperation == null))
                {
                    // Marking an unset operation present stores enmActOperation_SendGiftByAct,
                    // which is then written under tag 4.
                    this._actOperation = value ? new ActOperation?(this.actOperation) : null;
                }
            }
        }
        /// <summary>
        /// Readonly and initialized here, so prizeList has an instance even before any
        /// deserialization.
        /// </summary>
        private readonly List<ItemBase> _prizeList = new List<ItemBase>();
        /// <summary>
        /// Each nullable int records presence apart from its value; null means absent and reads as
        /// 0 through its property.
        /// </summary>
        private int? _nTotalProgress;
        private int? _nCurProgress;
        private int? _option1;
        private int? _option2;
        private int? _option3;
        private int? _nUseful;
        /// <summary>
        /// Left null until protobuf-net requests storage for unknown fields.
        /// </summary>
        private IExtension extensionObject;
        [ProtoMember(8, IsRequired=false, Name="option1", DataFormat=DataFormat.TwosComplement)]
        public int option1
        {
            get
            {
                return (this._option1 ?? 0);
            }
            set
            {
                this._option1 = new int?(value);
            }
        }
        [ProtoMember(2, IsRequired=false, Name="actSubType", DataFormat=DataFormat.TwosComplement)]
        public int actSubType
        {
            get
            {
                return (this._actSubType ?? 0);
            }
            set
            {
                this._actSubType = new int?(value);
            }
        }
        /// <summary>
        /// protobuf-net checks this convention hook before writing tag 13; it only reports
        /// nTotalProgressSpecified.
        /// </summary>
        private bool ShouldSerializenTotalProgress()
        {
            return this.nTotalProgressSpecified;
        }
        /// <summary>
        /// This convention hook restores the default by clearing the field to null rather than
        /// storing 0.
        /// </summary>
        private void ResetnTotalProgress()
        {
            this.nTotalProgressSpecified = false;
        }
        private bool ShouldSerializesubActDesc()
        {
            return this.subActDescSpecified;
        }
        private void ResetsubActDesc()
        {
            this.subActDescSpecified = false;
        }
        private bool ShouldSerializenCurProgress()
        {
            return this.nCurProgressSpecified;
        }
        private void ResetnCurProgress()
        {
            this.nCurProgressSpecified = false;
        }
        private bool ShouldSerializesubActTimeDesc()
        {
            return this.subActTimeDescSpecified;
        }
        private void ResetsubActTimeDesc()
        {
            this.subActTimeDescSpecified = false;
        }
        /// <summary>
        /// Refers to option2Specified, which is declared further down; member order within a C#
        /// class does not affect this call.
        /// </summary>
        private bool ShouldSerializeoption2()
        {
            return this.option2Specified;
        }
        private void Resetoption2()
        {
            this.option2Specified = false;
        }
        private bool ShouldSerializeactStatus()
        {
            return this.actStatusSpecified;
        }
        private void ResetactStatus()
        {
            this.actStatusSpecified = false;
        }
        private bool ShouldSerializeactSubType()
        {
            return this.actSubTypeSpecified;
        }
        private void ResetactSubType()
        {
            this.actSubTypeSpecified = false;
        }
        private bool ShouldSerializeoption1()
        {
            return this.option1Specified;
        }
        private void Resetoption1()
        {
            this.option1Specified = false;
        }
        private bool ShouldSerializeoption3()
        {
            return this.option3Specified;
        }
        private void Resetoption3()
        {
            this.option3Specified = false;
        }
        private bool ShouldSerializenUseful()
        {
            return this.nUsefulSpecified;
        }
        private void ResetnUseful()
        {
            this.nUsefulSpecified = false;
        }
        /// <summary>
        /// Marking an unset actType present stores enmActivityType_None, which is then written
        /// under tag 1.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool actTypeSpecified
        {
            get
            {
                return (this._actType != null);
            }
            set
            {
                if (value == (this._actType == null))
                {
                    this._actType = value ? new ActivityType?(this.actType) : null;
                }
            }
        }
        /// <summary>
        /// Tag 7 with Default format is written as a length-prefixed UTF-8 string.
        /// </summary>
        [ProtoMember(7, IsRequired=false, Name="subActTimeDesc", DataFormat=DataFormat.Default)]
        public string subActTimeDesc
        {
            get
            {
                return (this._subActTimeDesc ?? string.Empty);
            }
            set
            {
                this._subActTimeDesc = value;
            }
        }
        [Browsable(false), XmlIgnore]
        public bool option2Specified
        {
            get
            {
                return (this._option2 != null);
            }
            set
            {
                if (value == (this._option2 == null))
                {
                    this._option2 = value ? new int?(this.option2) : null;
                }
            }
        }
        private bool ShouldSerializeactType()
        {
            return this.actTypeSpecified;
        }
        private void ResetactType()
        {
            this.actTypeSpecified = false;
        }
        [XmlIgnore, Browsable(false)]
        public bool finishCntSpecified
        {
            get
            {
                return (this._finishCnt != null);
            }
            set
            {
                if (value == (this._finishCnt == null))
                {
                    this._finishCnt = value ? new int?(this.finishCnt) : null;
                }
            }
        }
        private bool ShouldSerializefinishCnt()
        {
            return this.finishCntSpecified;
        }
        private void ResetfinishCnt()
        {
            this.finishCntSpecified = false;
        }
        private bool ShouldSerializeactOperation()
        {
            return this.actOperationSpecified;
        }
        private void ResetactOperation()
        {
            this.actOperationSpecified = false;
        }
        /// <summary>
        /// Tag 1; an unset value reads as enmActivityType_None.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="actType", DataFormat=DataFormat.TwosComplement)]
        public ActivityType actType
        {
            get
            {
                ActivityType? nullable = this._actType;
                return (!nullable.HasValue ? ActivityType.enmActivityType_None : nullable.GetValueOrDefault());
            }
            set
            {
                this._actType = new ActivityType?(value);
            }
        }
    }
}
