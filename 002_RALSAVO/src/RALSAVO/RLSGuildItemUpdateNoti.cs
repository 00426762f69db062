using ProtoBuf;
using System.Collections.Generic;
namespace RALSAVO
{
    [global::System.Serializable, ProtoContract(Name=@"RLSGuildItemUpdateNoti")]
    public class RLSGuildItemUpdateNoti : INoti, IExtensible
    {
        /// <summary>
        /// Created eagerly and never replaced, so readers can iterate it without a null check even
        /// when no items arrived.
        /// </summary>
        private readonly List<ItemBase> _arrItem = new List<ItemBase>();

        [ProtoMember(1, DataFormat = DataFormat.Default, Name=@"arrItem")]
        public List<ItemBase> arrItem
        {
            get { return _arrItem; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
