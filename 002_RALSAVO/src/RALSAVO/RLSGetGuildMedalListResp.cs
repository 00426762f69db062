using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace RALSAVO
{
    [global::System.Serializable, ProtoContract(Name=@"RLSGetGuildMedalListResp")]
    public class RLSGetGuildMedalListResp : IExtensible, IResp
    {
      
        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set
            {
                if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null;
            }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// There is no setter, so callers fill or clear this same instance rather than replacing
        /// it.
        /// </summary>
        private readonly List<GuildMedal> _arrGuildMedal = new List<GuildMedal>();
        [ProtoMember(2, DataFormat = DataFormat.Default, Name=@"arrGuildMedal")]
        public List<GuildMedal> arrGuildMedal
        {
            get { return _arrGuildMedal; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
