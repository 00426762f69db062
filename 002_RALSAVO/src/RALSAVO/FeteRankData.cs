/*
 * Wraps a list of FetePlayerInfo entries as one protobuf message, writing each entry in list order
 * as a separate nested message under field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FeteRankData")]
  public class FeteRankData : global::ProtoBuf.IExtensible
  {
    public FeteRankData() {}
    
    /// <summary>
    /// The list is readonly and has no setter, so deserializing into an existing instance appends
    /// to its entries instead of replacing them. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FetePlayerInfo> _rankdata = new global::System.Collections.Generic.List<FetePlayerInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rankdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FetePlayerInfo> rankdata
    {
      get { return _rankdata; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
