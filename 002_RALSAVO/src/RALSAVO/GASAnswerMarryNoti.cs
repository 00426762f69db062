/*
 * Holds a protobuf-net message with an answer value plus the IDs and names of an asker and an
 * answerer. Each scalar sits in a nullable or reference backing field, so the object can tell
 * "never set" apart from "set to the default". The getters hide that by returning a default, and
 * the *Specified properties report and switch presence. protobuf-net calls the private
 * ShouldSerialize* and Reset* methods by name to decide what to write and to clear a field. Fields
 * missing on the wire stay null and therefore read back as defaults.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="GASAnswerMarryNoti")]
    public class GASAnswerMarryNoti : IExtensible, INoti
    {
        /// <summary>
        /// Null means the answer was neither assigned nor received; the answer property then reads
        /// as enmAnswer_Agree.
        /// </summary>
        private Answer? _answer;
        private long? _nAnswerID;
        private long? _nAskerID;
        /// <summary>
        /// String fields use null, not the empty string, to mean absent, so an empty string that
        /// was explicitly assigned is still written.
        /// </summary>
        private string _szAnswerName;
        private string _szAskerName;
        /// <summary>
        /// Holds fields that protobuf-net did not recognise while deserializing, so they can be
        /// written back out; it is created lazily through GetExtensionObject.
        /// </summary>
        private IExtension extensionObject;

        public GASAnswerMarryNoti()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Delegates to protobuf-net, which creates the extension store only when
            // createIfMissing is true; otherwise the result is whatever the field holds, possibly
            // null.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// protobuf-net calls this by name to clear the member; it goes through the Specified
        /// setter, which nulls the backing field.
        /// </summary>
        private void Resetanswer()
        {
            this.answerSpecified = false;
        }

        private void ResetnAnswerID()
        {
            this.nAnswerIDSpecified = false;
        }

        private void ResetnAskerID()
        {
            this.nAskerIDSpecified = false;
        }

        private void ResetszAnswerName()
        {
            this.szAnswerNameSpecified = false;
        }

        private void ResetszAskerName()
        {
            this.szAskerNameSpecified = false;
        }

        /// <summary>
        /// protobuf-net checks this by name before writing tag 1, so an unset answer is skipped
        /// rather than written as its default.
        /// </summary>
        private bool ShouldSerializeanswer()
        {
            return this.answerSpecified;
        }

        private bool ShouldSerializenAnswerID()
        {
            return this.nAnswerIDSpecified;
        }

        private bool ShouldSerializenAskerID()
        {
            return this.nAskerIDSpecified;
        }

        private bool ShouldSerializeszAnswerName()
        {
            return this.szAnswerNameSpecified;
        }

        private bool ShouldSerializeszAskerName()
        {
            return this.szAskerNameSpecified;
        }

        /// <summary>
        /// Tags do not follow declaration order: answer is 1, nAskerID 2, szAskerName 3, nAnswerID
        /// 4 and szAnswerName 5. Only these numbers fix the wire layout, so renumbering one breaks
        /// compatibility with any other code that reads or writes this message.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="answer", DataFormat=DataFormat.TwosComplement)]
        public Answer answer
        {
            get
            {
                // Unset reads as enmAnswer_Agree, so a caller cannot tell an explicit Agree from
                // an absent field without checking answerSpecified.
                return (!this._answer.HasValue ? Answer.enmAnswer_Agree : this._answer.Value);
            }
            set
            {
                // Any assignment, enmAnswer_Agree included, marks the field present and therefore
                // written.
                this._answer = new Answer?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool answerSpecified
        {
            get
            {
                return this._answer.HasValue;
            }
            set
            {
                // Acts only when presence actually changes. For example, with _answer null,
                // setting true stores the getter's value enmAnswer_Agree. With _answer already
                // holding a value, setting true does nothing and keeps it. Setting false discards
                // the value.
                if (value == !this._answer.HasValue)
                {
                    this._answer = value ? new Answer?(this.answer) : null;
                }
            }
        }

        [ProtoMember(4, IsRequired=false, Name="nAnswerID", DataFormat=DataFormat.TwosComplement)]
        public long nAnswerID
        {
            get
            {
                return (!this._nAnswerID.HasValue ? 0L : this._nAnswerID.Value);
            }
            set
            {
                this._nAnswerID = new long?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool nAnswerIDSpecified
        {
            get
            {
                return this._nAnswerID.HasValue;
            }
            set
            {
                if (value == !this._nAnswerID.HasValue)
                {
                    this._nAnswerID = value ? new long?(this.nAnswerID) : null;
                }
            }
        }

        [ProtoMember(2, IsRequired=false, Name="nAskerID", DataFormat=DataFormat.TwosComplement)]
        public long nAskerID
        {
            get
            {
                return (!this._nAskerID.HasValue ? 0L : this._nAskerID.Value);
            }
            set
            {
                this._nAskerID = new long?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nAskerIDSpecified
        {
            get
            {
                return this._nAskerID.HasValue;
            }
            set
            {
                if (value == !this._nAskerID.HasValue)
                {
                    this._nAskerID = value ? new long?(this.nAskerID) : null;
                }
            }
        }

        [ProtoMember(5, IsRequired=false, Name="szAnswerName", DataFormat=DataFormat.Default)]
        public string szAnswerName
        {
            get
            {
                // Never returns null: an absent name reads as an empty string, and assigning null
                // through the setter makes the name absent again.
                return (this._szAnswerName ?? string.Empty);
            }
            set
            {
                this._szAnswerName = value;
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool szAnswerNameSpecified
        {
            get
            {
                return (this._szAnswerName != null);
            }
            set
            {
                // Compares presence with the requested state; turning presence on for a null name
                // stores string.Empty, which is then written.
                if (value == (this._szAnswerName == null))
                {
                    this._szAnswerName = value ? this.szAnswerName : null;
                }
            }
        }

        [ProtoMember(3, IsRequired=false, Name="szAskerName", DataFormat=DataFormat.Default)]
        public string szAskerName
        {
            get
            {
                return (this._szAskerName ?? string.Empty);
            }
            set
            {
                this._szAskerName = value;
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool szAskerNameSpecified
        {
            get
            {
                return (this._szAskerName != null);
            }
            set
            {
                if (value == (this._szAskerName == null))
                {
                    this._szAskerName = value ? this.szAskerName : null;
                }
            }
        }
    }
}
