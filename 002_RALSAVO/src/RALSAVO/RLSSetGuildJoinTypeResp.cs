using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace RALSAVO
{
    [global::System.Serializable, ProtoContract(Name=@"RLSSetGuildJoinTypeResp")]
    public class RLSSetGuildJoinTypeResp : IExtensible, IResp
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

        private int? _nNewJoinType;
        [ProtoMember(2, IsRequired = false, Name=@"nNewJoinType", DataFormat = DataFormat.ZigZag)]
        public int nNewJoinType
        {
            // Reads 0 when tag 2 was absent; nNewJoinTypeSpecified is the only way to tell that
            // from a join type of 0.
            get { return _nNewJoinType ?? default(int); }
            set { _nNewJoinType = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nNewJoinTypeSpecified
        {
            get { return _nNewJoinType != null; }
            set
            {
                if (value == (_nNewJoinType == null)) _nNewJoinType = value ? nNewJoinType : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net looks up ShouldSerialize and Reset methods by member name. So these stay
        /// private yet still control whether tag 2 is written and how it is cleared.
        /// </summary>
        private bool ShouldSerializenNewJoinType() { return nNewJoinTypeSpecified; }
        private void ResetnNewJoinType() { nNewJoinTypeSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
