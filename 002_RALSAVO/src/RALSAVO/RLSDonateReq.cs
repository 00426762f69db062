/*
 * Protobuf-net message that carries a list of ItemBase entries at tag 1 and an optional
 * GuildDoanteType at tag 2, and implements IReq. The list goes onto the wire whenever it has
 * entries. Type is written only after it has been set, which the nullable backing field tracks.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace RALSAVO
{
    [global::System.Serializable, ProtoContract(Name=@"RLSDonateReq")]
    public class RLSDonateReq : IExtensible, IReq
    {
        /// <summary>
        /// Readonly and created eagerly, so the list is never null. Deserialization appends into
        /// this instance, and an empty list writes nothing.
        /// </summary>
        private readonly List<ItemBase> _donateItemList = new List<ItemBase>();

        [ProtoMember(1, DataFormat = DataFormat.Default, Name=@"donateItemList")]
        public List<ItemBase> donateItemList
        {
            get { return _donateItemList; }
        }
  
        private GuildDoanteType? _Type;
        [ProtoMember(2, IsRequired = false, Name=@"Type", DataFormat = DataFormat.TwosComplement)]
        public GuildDoanteType Type
        {
            get { return _Type ?? GuildDoanteType.enmGuildDonateType_commom; }
            set { _Type = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool TypeSpecified
        {
            get { return _Type != null; }
            set
            {
                if (value == (_Type == null)) _Type = value ? Type : (GuildDoanteType?)null;
            }
        }
        private bool ShouldSerializeType() { return TypeSpecified; }
        private void ResetType() { TypeSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
