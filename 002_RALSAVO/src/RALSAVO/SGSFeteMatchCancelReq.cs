/*
 * Defines a request message that declares no fields, so it serializes to an empty payload and
 * keeps only the unknown fields met while reading.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;
namespace RALSAVO
{
    [global::ProtoBuf.ProtoContract(Name="SGSFeteMatchCancelReq")]
    [global::System.Serializable]
    public class SGSFeteMatchCancelReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
