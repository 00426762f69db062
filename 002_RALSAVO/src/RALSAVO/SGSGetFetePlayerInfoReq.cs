/*
 * Request message with one optional 64-bit roleid field, encoded as a plain varint, whose presence
 * is tracked by the nullable backing field.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
namespace RALSAVO
{
    [global::ProtoBuf.ProtoContract(Name="SGSGetFetePlayerInfoReq")]
    [global::System.Serializable]
    public class SGSGetFetePlayerInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        private global::System.Nullable<long> _roleid;
        /// <summary>
        /// TwosComplement on a long is a plain varint, so negative ids always cost ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleid
        {
            get { return _roleid ?? default(long); }
            set { _roleid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleidSpecified
        {
            get { return _roleid != null; }
            // Setting roleidSpecified true on an absent field yields roleid 0. Setting it false
            // discards the stored id, so roleid reads 0 again.
            set { if (value == (_roleid == null)) _roleid = value ? this.roleid : (long?)null; }
        }
        private bool ShouldSerializeroleid() { return roleidSpecified; }
        private void Resetroleid() { roleidSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
