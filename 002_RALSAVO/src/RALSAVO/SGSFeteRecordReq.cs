/*
 * Request message with no declared fields, so it writes an empty payload; unknown fields read in
 * are kept in the extension object.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;
namespace RALSAVO
{
    [global::ProtoBuf.ProtoContract(Name="SGSFeteRecordReq")]
    [global::System.Serializable]
    public class SGSFeteRecordReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        /// <summary>
        /// Created lazily, and only when GetExtensionObject asks for it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
