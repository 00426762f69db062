/*
 * Request carrying two optional unsigned ids, nPotID as field 1 and nCardID as field 2. Each lives
 * in a nullable backing field whose Specified flag and ShouldSerialize method decide whether it is
 * written, and an unassigned id is omitted and reads back as 0.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGardenSpeedUpReq")]
  public class RLSGardenSpeedUpReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public RLSGardenSpeedUpReq() {}
    
    private uint? _nPotID;
    /// <summary>
    /// TwosComplement on a uint is a plain varint, so values under 128 take one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nPotID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nPotID
    {
      get { return _nPotID ?? default(uint); }
      set { _nPotID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPotIDSpecified
    {
      get { return _nPotID != null; }
      // Setting true on an unset id stores 0 through the getter. Setting false clears it, after
      // which the getter yields 0 again.
      set { if (value == (_nPotID == null)) _nPotID = value ? this.nPotID : (uint?)null; }
    }
    private bool ShouldSerializenPotID() { return nPotIDSpecified; }
    private void ResetnPotID() { nPotIDSpecified = false; }
    
    private uint? _nCardID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nCardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCardID
    {
      get { return _nCardID ?? default(uint); }
      set { _nCardID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCardIDSpecified
    {
      get { return _nCardID != null; }
      set { if (value == (_nCardID == null)) _nCardID = value ? this.nCardID : (uint?)null; }
    }
    private bool ShouldSerializenCardID() { return nCardIDSpecified; }
    private void ResetnCardID() { nCardIDSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps fields unknown to this class so they survive a round trip. The holder is created only
    /// when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
