/*
 * Response message carrying an optional error code and an optional nested FetePlayerInfo in field
 * 2.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
namespace RALSAVO
{
    [global::ProtoBuf.ProtoContract(Name="SGSGetMyFeteRankResp")]
    [global::System.Serializable]
    public class SGSGetMyFeteRankResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        private global::System.Nullable<int> _nErrorCode;
        /// <summary>
        /// ZigZag maps -1 to 1 and 1 to 2, keeping small negative codes to one byte.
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
            // If the code is absent, setting this true stores 0. Setting it false clears the code;
            // repeating the current state changes nothing.
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
        /// <summary>
        /// Stays null unless field 2 arrives. With DefaultValue(null), a null reference is not
        /// written, so readers see the info as absent.
        /// </summary>
        private global::RALSAVO.FetePlayerInfo _info = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::RALSAVO.FetePlayerInfo info
        {
            get { return _info; }
            set { _info = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
