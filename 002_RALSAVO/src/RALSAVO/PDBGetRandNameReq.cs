/*
 * Defines a protobuf-net request with no fields of its own; any fields it receives are kept in the
 * lazily created extension object.
 */
using System;
using ProtoBuf;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PDBGetRandNameReq")]
	public class PDBGetRandNameReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
