/*
 * Response message carrying one optional signed error code. Presence is tracked by the nullable
 * backing field and exposed through nErrorCodeSpecified, which the ShouldSerialize and Reset
 * methods reuse.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
namespace RALSAVO
{
    [global::ProtoBuf.ProtoContract(Name="SGSGameStartResp")]
    [global::System.Serializable]
    public class SGSGameStartResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        private global::System.Nullable<int> _nErrorCode;
        /// <summary>
        /// With ZigZag, small codes of either sign take one byte: -2 is written as 3 and 2 as 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            // Changes nothing when presence already matches. Switching on from absent yields 0;
            // switching off clears the stored code.
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
