/*
 * Holds a post index and a post name as a protobuf-net message contract. Each field sits in a
 * nullable backing field, so "never assigned" differs from "assigned the default". The public
 * getters hide that difference by returning 0 or an empty string. The Specified flags and the
 * ShouldSerialize/Reset pairs expose it to the serializer, so only assigned fields are written.
 */
namespace RALSAVO
{
    using global::System;
    using global::System.ComponentModel;
    using global::ProtoBuf;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RLSSetPostNameReq")]
    public class RLSSetPostNameReq : global::ProtoBuf.IExtensible , global::ProtoBuf.IReq
    {
        private uint? _postIndex;
        private string _postName;

        public RLSSetPostNameReq()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"postIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint postIndex
        {
            get { return _postIndex ?? default(uint); }
            set { _postIndex = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool postIndexSpecified
        {
            get { return this._postIndex != null; }
            // Acts only when the requested state differs from the current one. Turning the flag on
            // while empty stores the getter's 0, and turning it off clears the value. For example,
            // postIndex = 0 makes the flag true and sends 0; then postIndexSpecified = false drops
            // the field again.
            set { if (value == (this._postIndex == null))this._postIndex = value ? this.postIndex : (uint?)null; }
        }

        private bool ShouldSerializepostIndex() { return postIndexSpecified; }
        private void ResetpostIndex() { postIndexSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"postName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string postName
        {
            // A null value and an unset field both read back as an empty string. Use
            // postNameSpecified to tell them apart; assigning null makes that flag false.
            get { return _postName ?? string.Empty; }
            set { _postName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool postNameSpecified
        {
            get { return this._postName != null; }
            set { if (value == (this._postName == null))this._postName = value ? this.postName : (string)null; }
        }
        private bool ShouldSerializepostName() { return postNameSpecified; }
        private void ResetpostName() { postNameSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
