using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace RALSAVO
{
    [global::System.Serializable, ProtoContract(Name=@"RLSSetGuildNameReq")]
    public class RLSSetGuildNameReq : IExtensible, IReq
    {
      
        private string _szGuildName;
        [ProtoMember(1, IsRequired = false, Name=@"szGuildName", DataFormat = DataFormat.Default)]
        public string szGuildName
        {
            // Null reads back as an empty string, so an unset name and an explicit empty name look
            // the same through this getter.
            get { return _szGuildName ?? ""; }
            // Assigning null here also makes the field absent again, the same as setting
            // szGuildNameSpecified to false.
            set { _szGuildName = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool szGuildNameSpecified
        {
            get { return _szGuildName != null; }
            set
            {
                if (value == (_szGuildName == null)) _szGuildName = value ? szGuildName : (string)null;
            }
        }
        private bool ShouldSerializeszGuildName() { return szGuildNameSpecified; }
        private void ResetszGuildName() { szGuildNameSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
