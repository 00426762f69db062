/*
 * Holds a protobuf-net message with two optional fields: a role id at tag 1 and an event type at
 * tag 2. Each field is backed by a nullable, so "never set" stays distinct from "set to the
 * default". Getters return a fallback while a field is unset, and setters mark it present. The
 * Specified, ShouldSerialize and Reset members let serializers and tools test or clear that
 * presence.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [ProtoContract(Name="CompetitionEvent"), Serializable]
    public class CompetitionEvent : IExtensible
    {
        private long? _nRoleID;
        private FeteEventType? _type;
        /// <summary>
        /// Holds fields read from the wire whose tags this contract does not declare, so they can
        /// be written back out; Extensible creates it only when asked to.
        /// </summary>
        private IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
        public long nRoleID
        {
            // An unset id reads as 0, the same as an explicit 0; use nRoleIDSpecified to tell the
            // two apart.
            get => 
                (this._nRoleID ?? 0L);
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nRoleIDSpecified
        {
            get => 
                this._nRoleID.HasValue;
            set
            {
                // Acts only when the request changes presence: true on an unset field, or false on
                // a set one. For example, on a fresh instance true stores the getter's fallback 0,
                // so tag 1 is then written with value 0; a second true changes nothing.
                if (value == (this._nRoleID == null))
                {
                    this._nRoleID = value ? new long?(this.nRoleID) : null;
                }
            }
        }

        private bool ShouldSerializenRoleID() => 
            this.nRoleIDSpecified;

        private void ResetnRoleID()
        {
            this.nRoleIDSpecified = false;
        }

        [ProtoMember(2, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement)]
        public FeteEventType type
        {
            // An unset type reads as enmFeteEventType_GameEnd, so a missing tag and an explicit
            // GameEnd look the same here; typeSpecified separates them.
            get => 
                (this._type ?? FeteEventType.enmFeteEventType_GameEnd);
            set
            {
                this._type = new FeteEventType?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool typeSpecified
        {
            get => 
                this._type.HasValue;
            set
            {
                if (value == (this._type == null))
                {
                    this._type = value ? new FeteEventType?(this.type) : null;
                }
            }
        }

        private bool ShouldSerializetype() => 
            this.typeSpecified;

        private void Resettype()
        {
            this.typeSpecified = false;
        }
    }
}
