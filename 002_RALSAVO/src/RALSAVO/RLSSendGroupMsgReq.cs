using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace RALSAVO
{
    [global::System.Serializable, ProtoContract(Name=@"RLSSendGroupMsgReq")]
    public class RLSSendGroupMsgReq : IExtensible, IReq
    {
      
        private string _szMsg;
        [ProtoMember(1, IsRequired = false, Name=@"szMsg", DataFormat = DataFormat.Default)]
        public string szMsg
        {
            // An unset message reads as an empty string. So "" from this getter can mean either
            // sent-empty or not sent, and szMsgSpecified tells the two apart.
            get { return _szMsg ?? ""; }
            set { _szMsg = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool szMsgSpecified
        {
            get { return _szMsg != null; }
            set
            {
                // Setting the flag true on an absent value stores "", so an empty string is then
                // written. Setting it false drops the value.
                if (value == (_szMsg == null)) _szMsg = value ? szMsg : (string)null;
            }
        }
        private bool ShouldSerializeszMsg() { return szMsgSpecified; }
        private void ResetszMsg() { szMsgSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
