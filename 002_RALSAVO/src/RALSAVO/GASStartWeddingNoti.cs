/*
 * Defines an empty protobuf-net notification with no fields of its own, so the message type alone
 * conveys the event; any unknown fields received go into the extension store.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="GASStartWeddingNoti"), Serializable]
    public class GASStartWeddingNoti : IExtensible, INoti
    {
        private IExtension extensionObject;

        public GASStartWeddingNoti()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
