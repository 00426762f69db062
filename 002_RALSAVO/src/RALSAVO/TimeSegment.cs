/*
 * Holds one time segment as a protobuf-net message with four optional integers. Each value sits in
 * a nullable field that records whether it was set, its getter reads 0 when absent, and its
 * Specified property and ShouldSerialize/Reset pair expose and control that presence to the
 * serializer. Unknown fields read from the wire are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace RALSAVO
{
  [global::ProtoBuf.ProtoContract(Name=@"TimeSegment")]
  [Serializable]
  public class TimeSegment : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Null means absent; only non-null fields are written out.
    /// </summary>
    private int? _nStart;
    private int? _nEnd;
    private int? _nCnt;
    private int? _nIfGot;
    /// <summary>
    /// Created on demand by the serializer when unknown fields arrive.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    public TimeSegment() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nStart
    {
      // An unset nStart and an explicit 0 both read as 0; nStartSpecified tells them apart.
      get { return _nStart ?? default(int); }
      set { _nStart = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStartSpecified
    {
      get { return this._nStart != null; }
      // Only a change of state has an effect: true on a null field stores 0, false on a set field
      // stores null.
      set { if (value == (this._nStart== null)) this._nStart = value ? this.nStart : (int?)null; }
    }
    /// <summary>
    /// Found by name by protobuf-net to decide whether field 1 is written.
    /// </summary>
    private bool ShouldSerializenStart() { return nStartSpecified; }
    private void ResetnStart() { nStartSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nEnd
    {
      get { return _nEnd ?? default(int); }
      set { _nEnd = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nEndSpecified
    {
      get { return this._nEnd != null; }
      set { if (value == (this._nEnd== null)) this._nEnd = value ? this.nEnd : (int?)null; }
    }
    private bool ShouldSerializenEnd() { return nEndSpecified; }
    /// <summary>
    /// Reset leaves nEnd absent, so the getter falls back to 0.
    /// </summary>
    private void ResetnEnd() { nEndSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCnt
    {
      get { return _nCnt ?? default(int); }
      set { _nCnt = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCntSpecified
    {
      get { return this._nCnt != null; }
      set { if (value == (this._nCnt== null)) this._nCnt = value ? this.nCnt : (int?)null; }
    }
    private bool ShouldSerializenCnt() { return nCntSpecified; }
    private void ResetnCnt() { nCntSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nIfGot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nIfGot
    {
      get { return _nIfGot ?? default(int); }
      set { _nIfGot = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIfGotSpecified
    {
      get { return this._nIfGot != null; }
      set { if (value == (this._nIfGot== null)) this._nIfGot = value ? this.nIfGot : (int?)null; }
    }
    /// <summary>
    /// Returning false omits field 4 entirely rather than writing 0.
    /// </summary>
    private bool ShouldSerializenIfGot() { return nIfGotSpecified; }
    private void ResetnIfGot() { nIfGotSpecified = false; }

    /// <summary>
    /// Hands the extension holder to the library by ref so it can be created and kept on first use.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
