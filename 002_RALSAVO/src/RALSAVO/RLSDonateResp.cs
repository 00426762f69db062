using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace RALSAVO
{
    [global::System.Serializable, ProtoContract(Name=@"RLSDonateResp")]
    public class RLSDonateResp : IExtensible, IResp
    {
      
        private int? _nErrorCode;
        /// <summary>
        /// ZigZag maps signed values to unsigned ones before varint encoding. So -1 becomes 1 and
        /// fits in one byte, instead of the ten bytes a two's-complement negative int needs.
        /// </summary>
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
                // The setter acts only when the flag disagrees with the current state. Setting
                // true on an absent value stores the getter's default 0, which makes 0 present on
                // the wire. Setting false on a present value clears it to null. Any other call
                // changes nothing.
                if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null;
            }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private int? _nWealth;
        [ProtoMember(2, IsRequired = false, Name=@"nWealth", DataFormat = DataFormat.TwosComplement)]
        public int nWealth
        {
            get { return _nWealth ?? default(int); }
            set { _nWealth = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nWealthSpecified
        {
            get { return _nWealth != null; }
            set
            {
                if (value == (_nWealth == null)) _nWealth = value ? nWealth : (int?)null;
            }
        }
        private bool ShouldSerializenWealth() { return nWealthSpecified; }
        private void ResetnWealth() { nWealthSpecified = false; }

        private GuildDoanteType? _Type;
        [ProtoMember(3, IsRequired = false, Name=@"Type", DataFormat = DataFormat.TwosComplement)]
        public GuildDoanteType Type
        {
            get { return _Type ?? GuildDoanteType.enmGuildDonateType_commom; }
            set { _Type = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool TypeSpecified
        {
            get { return _Type != null; }
            set
            {
                if (value == (_Type == null)) _Type = value ? Type : (GuildDoanteType?)null;
            }
        }
        private bool ShouldSerializeType() { return TypeSpecified; }
        private void ResetType() { TypeSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
