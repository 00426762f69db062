using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace RALSAVO
{
    [global::System.Serializable, ProtoContract(Name=@"RLSGetGuildMedalListReq")]
    public class RLSGetGuildMedalListReq : IExtensible, IReq
    {
      
        private int? _nGuildID;
        [ProtoMember(1, IsRequired = false, Name=@"nGuildID", DataFormat = DataFormat.TwosComplement)]
        public int nGuildID
        {
            get { return _nGuildID ?? default(int); }
            set { _nGuildID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nGuildIDSpecified
        {
            get { return _nGuildID != null; }
            set
            {
                if (value == (_nGuildID == null)) _nGuildID = value ? nGuildID : (int?)null;
            }
        }
        private bool ShouldSerializenGuildID() { return nGuildIDSpecified; }
        private void ResetnGuildID() { nGuildIDSpecified = false; }

        /// <summary>
        /// Holds wire fields this class does not map, so unknown tags survive a read and a rewrite.
        /// protobuf-net creates it only when asked with createIfMissing.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
