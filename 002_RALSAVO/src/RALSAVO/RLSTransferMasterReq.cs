using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace RALSAVO
{
    [global::System.Serializable, ProtoContract(Name=@"RLSTransferMasterReq")]
    public class RLSTransferMasterReq : IExtensible, IReq
    {
      
        private long? _nAimRoleID;
        [ProtoMember(1, IsRequired = false, Name=@"nAimRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nAimRoleID
        {
            // An absent value reads as 0L, and nAimRoleIDSpecified tells whether a role ID was
            // actually set.
            get { return _nAimRoleID ?? default(long); }
            set { _nAimRoleID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nAimRoleIDSpecified
        {
            get { return _nAimRoleID != null; }
            set
            {
                // The cast to long? gives both branches of the conditional the same nullable type,
                // so the false branch can yield null and mark the field absent.
                if (value == (_nAimRoleID == null)) _nAimRoleID = value ? nAimRoleID : (long?)null;
            }
        }
        private bool ShouldSerializenAimRoleID() { return nAimRoleIDSpecified; }
        private void ResetnAimRoleID() { nAimRoleIDSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
