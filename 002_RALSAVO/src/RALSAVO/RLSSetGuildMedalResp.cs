using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace RALSAVO
{
    [global::System.Serializable, ProtoContract(Name=@"RLSSetGuildMedalResp")]
    public class RLSSetGuildMedalResp : IExtensible, IResp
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

        private int? _nNewMedalID;
        [ProtoMember(2, IsRequired = false, Name=@"nNewMedalID", DataFormat = DataFormat.ZigZag)]
        public int nNewMedalID
        {
            // Returns 0 if tag 2 was not sent, so check nNewMedalIDSpecified before treating 0 as
            // a medal ID.
            get { return _nNewMedalID ?? default(int); }
            set { _nNewMedalID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nNewMedalIDSpecified
        {
            get { return _nNewMedalID != null; }
            set
            {
                // Setting true on an absent value stores 0, and setting false clears it. Repeating
                // the current state does nothing.
                if (value == (_nNewMedalID == null)) _nNewMedalID = value ? nNewMedalID : (int?)null;
            }
        }
        private bool ShouldSerializenNewMedalID() { return nNewMedalIDSpecified; }
        private void ResetnNewMedalID() { nNewMedalIDSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
