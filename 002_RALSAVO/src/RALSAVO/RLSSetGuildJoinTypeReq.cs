using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace RALSAVO
{
    [global::System.Serializable, ProtoContract(Name=@"RLSSetGuildJoinTypeReq")]
    public class RLSSetGuildJoinTypeReq : IExtensible, IReq
    {
      
        private int? _nJoinType;
        [ProtoMember(1, IsRequired = false, Name=@"nJoinType", DataFormat = DataFormat.ZigZag)]
        public int nJoinType
        {
            // When the field was never set or read, this returns 0 rather than signalling absence.
            get { return _nJoinType ?? default(int); }
            set { _nJoinType = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nJoinTypeSpecified
        {
            get { return _nJoinType != null; }
            set
            {
                // Example: on a new instance, setting nJoinTypeSpecified to true stores 0, so tag
                // 1 is written with value 0. Setting it false afterwards returns it to null, and
                // the field is omitted again.
                if (value == (_nJoinType == null)) _nJoinType = value ? nJoinType : (int?)null;
            }
        }
        private bool ShouldSerializenJoinType() { return nJoinTypeSpecified; }
        private void ResetnJoinType() { nJoinTypeSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
