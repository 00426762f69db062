/*
 * Request message that declares no fields, so its serialized body is empty apart from any unknown
 * fields kept from reading.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;
namespace RALSAVO
{
    [global::ProtoBuf.ProtoContract(Name="SGSGameStartReq")]
    [global::System.Serializable]
    public class SGSGameStartReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        /// <summary>
        /// Lazily created holder for unknown fields, made only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
