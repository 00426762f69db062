using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace RALSAVO
{
    [global::System.Serializable, ProtoContract(Name=@"RLSSetGuildMedalReq")]
    public class RLSSetGuildMedalReq : IExtensible, IReq
    {
      
        private int? _nMedalID;
        /// <summary>
        /// TwosComplement encodes non-negative IDs compactly, for example 300 takes two bytes. Any
        /// negative value would take ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"nMedalID", DataFormat = DataFormat.TwosComplement)]
        public int nMedalID
        {
            get { return _nMedalID ?? default(int); }
            set { _nMedalID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nMedalIDSpecified
        {
            get { return _nMedalID != null; }
            set
            {
                // Flag writes change state only when they disagree with the current presence;
                // setting true on an absent ID stores 0.
                if (value == (_nMedalID == null)) _nMedalID = value ? nMedalID : (int?)null;
            }
        }
        private bool ShouldSerializenMedalID() { return nMedalIDSpecified; }
        private void ResetnMedalID() { nMedalIDSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
