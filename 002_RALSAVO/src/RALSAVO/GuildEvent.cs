/*
 * Represents one guild event record as a protobuf-net message, with guild and event identifiers,
 * an event type, a time value and a string payload as fields 1 to 5. Each field is backed by a
 * nullable so the message can tell "never set" from "set to the default value". The public getters
 * substitute a default when a field is unset. The paired Specified properties and
 * ShouldSerialize/Reset methods let protobuf-net and callers test or clear whether a field is
 * present.
 */
#pragma warning disable 1591

namespace RALSAVO
{
  [global::System.SerializableAttribute]
  [global::ProtoBuf.ProtoContract(Name="GuildEvent")]
  public class GuildEvent : global::ProtoBuf.IExtensible
    {
    
        /// <summary>
        /// A null backing field means the field is absent, so it is skipped when the message is
        /// written.
        /// </summary>
        private uint? _guildID;
        private uint? _eventID;
        private RALSAVO.GuildEventType? _eventType;
        private uint? _time;
        private string _events;
      
        /// <summary>
        /// TwosComplement writes the value as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint guildID
        {
            // Returns 0 when absent, so a read cannot tell absence from an explicit zero; check
            // guildIDSpecified for that.
            get { return _guildID ?? default(uint); }
            set { _guildID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eventID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint eventID
        {
            get { return _eventID ?? default(uint); }
            set { _eventID = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"eventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RALSAVO.GuildEventType eventType
        {
            // When absent, this falls back to enmGuildEventType_None rather than to whatever the
            // enum's zero value is.
            get { return _eventType ?? RALSAVO.GuildEventType.enmGuildEventType_None; }
            set { _eventType = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint time
        {
            get { return _time ?? default(uint); }
            set { _time = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"events", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string events
        {
            // Absent yields an empty string, never null, while assigning null makes
            // eventsSpecified false.
            get { return _events ?? ""; }
            set { _events = value; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by their name pattern and calls
        /// them even though they are private.
        /// </summary>
        private bool ShouldSerializeguildID() { return guildIDSpecified; }
        private void ResetguildID() { guildIDSpecified = false; }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool guildIDSpecified
        {
            get { return _guildID != null; }
            // Acts only when the requested state differs from the current one. Setting true on an
            // absent field stores the current default, for example 0, which makes it present.
            // Setting false clears it to null.
            set { if (value == (_guildID == null)) _guildID = value ? guildID : (uint?)null; }
        }
        private bool ShouldSerializeeventID() { return eventIDSpecified; }
        private void ReseteventID() { eventIDSpecified = false; }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool eventIDSpecified
        {
            get { return _eventID != null; }
            set { if (value == (_eventID == null)) _eventID = value ? eventID : (uint?)null; }
        }
        private bool ShouldSerializeeventType() { return eventTypeSpecified; }
        private void ReseteventType() { eventTypeSpecified = false; }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool eventTypeSpecified
        {
            get { return _eventType != null; }
            set { if (value == (_eventType == null)) _eventType = value ? eventType : (RALSAVO.GuildEventType?)null; }
        }
        private bool ShouldSerializetime() { return timeSpecified; }
        private void Resettime() { timeSpecified = false; }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool timeSpecified
        {
            get { return _time != null; }
            set { if (value == (_time == null)) _time = value ? time : (uint?)null; }
        }
        private bool ShouldSerializeevents() { return eventsSpecified; }
        private void Resetevents() { eventsSpecified = false; }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool eventsSpecified
        {
            get { return _events != null; }
            // Setting true on absent events stores "", so an empty string is then written.
            set { if (value == (_events == null)) _events = value ? events : (string)null; }
        }
        
        /// <summary>
        /// Created on demand by Extensible.GetExtensionObject when createIfMissing is true, it
        /// holds fields not declared on this class.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

#pragma warning restore 1591
