/*
 * Holds a protobuf-net message with a nested room general info object at tag 1 and two repeated
 * WeddingPlayer lists at tags 2 and 3. The lists are created with each instance and exposed
 * without setters. Deserialization and callers therefore add to those same list objects rather
 * than replacing them.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [ProtoContract(Name="WeddingEvent"), Serializable]
    public class WeddingEvent : IExtensible
    {
        /// <summary>
        /// Both lists are readonly and created here, so they are never null; an empty list writes
        /// no entries for its tag.
        /// </summary>
        private readonly List<WeddingPlayer> _arrWeddingPlayer = new List<WeddingPlayer>();
        private readonly List<WeddingPlayer> _arrWeddingObserver = new List<WeddingPlayer>();
        private RoomGeneralInfo _stRoomGeneralInfo;
        private IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Null until assigned or read from the wire, and null means tag 1 is not written.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(1, IsRequired=false, Name="stRoomGeneralInfo", DataFormat=DataFormat.Default)]
        public RoomGeneralInfo stRoomGeneralInfo
        {
            get => 
                this._stRoomGeneralInfo;
            set
            {
                this._stRoomGeneralInfo = value;
            }
        }

        /// <summary>
        /// Items are written one per tag-2 entry in list order, and on read they are appended to
        /// this existing list.
        /// </summary>
        [ProtoMember(2, Name="arrWeddingPlayer", DataFormat=DataFormat.Default)]
        public List<WeddingPlayer> arrWeddingPlayer =>
            this._arrWeddingPlayer;

        /// <summary>
        /// Holds the same element type as arrWeddingPlayer, but under its own tag 3, so the two
        /// lists are kept apart on the wire.
        /// </summary>
        [ProtoMember(3, Name="arrWeddingObserver", DataFormat=DataFormat.Default)]
        public List<WeddingPlayer> arrWeddingObserver =>
            this._arrWeddingObserver;
    }
}
