/*
 * Two protobuf-net message types for adding someone to a black list: a response carrying an error
 * code and the added ID, and a notification naming both the adder and the addee. Each field lives
 * in a nullable backing field, so a field that was never set, or never read from the wire, can be
 * told apart from one holding zero or an empty string. The Specified property and the
 * ShouldSerialize and Reset pair expose that presence to callers and the serializer. Unknown
 * fields met while reading are kept in an extension object, so they survive a read and rewrite.
 */
using System;
using System.ComponentModel;

namespace RALSAVO
{
  /// <summary>
  /// The contract name and each ProtoMember tag number define the wire layout, so a tag cannot be
  /// renumbered or reused without breaking peers that read this message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSAddBlackListResp")]
  public class RLSAddBlackListResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public RLSAddBlackListResp() {}
    
    /// <summary>
    /// Null means the field is absent; on read it stays null unless field 1 appears in the input.
    /// </summary>
    private int? _nErrorCode;
    /// <summary>
    /// ZigZag keeps negative codes short: -1 maps to 1 and is written as one byte, where plain
    /// two's complement of -1 would take ten bytes as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      // An absent code reads as 0, the same as an explicit 0, so check nErrorCodeSpecified when
      // the difference matters.
      get { return _nErrorCode ?? default(int); }
      set { _nErrorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode != null; }
      // The assignment runs only when the requested state differs from the current one. With the
      // field null, setting true stores this.nErrorCode, which is 0, so the field becomes present
      // with value 0. Setting true again keeps a stored value such as 5, and setting false clears
      // it to null.
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds this by its name and calls it to decide whether to write field 1, so an
    /// unset field is left off the wire entirely.
    /// </summary>
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    /// <summary>
    /// Resetting clears the field to absent rather than to 0.
    /// </summary>
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
    private long? _addeeID;
    /// <summary>
    /// TwosComplement writes the long as a plain varint: small positive IDs take few bytes, but a
    /// negative ID always takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"addeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long addeeID
    {
      get { return _addeeID ?? default(long); }
      set { _addeeID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool addeeIDSpecified
    {
      get { return _addeeID != null; }
      set { if (value == (_addeeID == null)) _addeeID = value ? this.addeeID : (long?)null; }
    }
    private bool ShouldSerializeaddeeID() { return addeeIDSpecified; }
    private void ResetaddeeID() { addeeIDSpecified = false; }
    
    /// <summary>
    /// Holds wire fields this type has no member for; it stays null until the library asks for it
    /// with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passing the field by ref lets the library create and store the extension object on first
    /// need, so later calls reuse the same one.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Notification body: tags 1 to 4 carry the addee's ID and name and the adder's ID and name, each
  /// optional and independent of the others.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSAddBlackListNoti")]
  public class RLSAddBlackListNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    public RLSAddBlackListNoti() {}
    
    private long? _addeeID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"addeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long addeeID
    {
      get { return _addeeID ?? default(long); }
      set { _addeeID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool addeeIDSpecified
    {
      get { return _addeeID != null; }
      set { if (value == (_addeeID == null)) _addeeID = value ? this.addeeID : (long?)null; }
    }
    private bool ShouldSerializeaddeeID() { return addeeIDSpecified; }
    private void ResetaddeeID() { addeeIDSpecified = false; }
    
    private string _addeeName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"addeeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string addeeName
    {
      // An absent name reads as an empty string. Assigning null makes it absent again, while
      // assigning an empty string marks it present and writes a zero-length field.
      get { return _addeeName ?? ""; }
      set { _addeeName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool addeeNameSpecified
    {
      get { return _addeeName != null; }
      // When the name is null, setting this to true stores the getter's empty string, so the field
      // becomes present and is written with length zero.
      set { if (value == (_addeeName == null)) _addeeName = value ? this.addeeName : (string)null; }
    }
    private bool ShouldSerializeaddeeName() { return addeeNameSpecified; }
    private void ResetaddeeName() { addeeNameSpecified = false; }
    
    private long? _adderID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"adderID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long adderID
    {
      get { return _adderID ?? default(long); }
      set { _adderID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool adderIDSpecified
    {
      get { return _adderID != null; }
      set { if (value == (_adderID == null)) _adderID = value ? this.adderID : (long?)null; }
    }
    private bool ShouldSerializeadderID() { return adderIDSpecified; }
    private void ResetadderID() { adderIDSpecified = false; }
    
    private string _adderName;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"adderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string adderName
    {
      get { return _adderName ?? ""; }
      set { _adderName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool adderNameSpecified
    {
      get { return _adderName != null; }
      set { if (value == (_adderName == null)) _adderName = value ? this.adderName : (string)null; }
    }
    private bool ShouldSerializeadderName() { return adderNameSpecified; }
    private void ResetadderName() { adderNameSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
