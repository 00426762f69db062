using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace RALSAVO
{
    [global::System.Serializable, ProtoContract(Name=@"RLSSendGroupMsgResp")]
    public class RLSSendGroupMsgResp : IExtensible, IResp
    {
      
        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            // An absent error code reads as 0. A reply without tag 1 therefore looks the same as
            // one carrying 0 unless nErrorCodeSpecified is checked.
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
        /// <summary>
        /// protobuf-net finds this method by its name to decide whether tag 1 is emitted.
        /// </summary>
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
