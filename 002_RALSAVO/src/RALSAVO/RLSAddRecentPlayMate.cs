/*
 * Three protobuf-net message types for the recent-play-mate exchange: a request carrying one addee
 * ID, a response repeating that ID with an error code, and a notification carrying both sides' IDs
 * and names. Every field sits in a nullable backing field, and its getter substitutes 0 or an
 * empty string when the field is absent. The matching Specified property, ShouldSerialize and
 * Reset methods let callers and the serializer see and control presence. The request and response
 * put the addee ID at tag 2, while the notification puts it at tag 1, so tag numbers belong to
 * each message and cannot be copied between them.
 */
using System;
using System.ComponentModel;

namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSAddRecentPlayMateReq")]
  public class RLSAddRecentPlayMateReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public RLSAddRecentPlayMateReq() {}
    
    private long? _addeeID;
    /// <summary>
    /// The ID sits at tag 2 and tag 1 is unused in this message. A peer must read the ID at tag 2,
    /// and any field 1 it receives ends up in the extension object.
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
      // Setting true on an absent ID stores 0 and marks it present, and setting false discards any
      // stored ID. Asking for the state the field already has changes nothing.
      set { if (value == (_addeeID == null)) _addeeID = value ? this.addeeID : (long?)null; }
    }
    /// <summary>
    /// Returns false while the ID was never set, so the request is then written with no field at
    /// all rather than with a zero.
    /// </summary>
    private bool ShouldSerializeaddeeID() { return addeeIDSpecified; }
    private void ResetaddeeID() { addeeIDSpecified = false; }
    
    /// <summary>
    /// Keeps unrecognized fields from an incoming message so that writing the same object back out
    /// preserves them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSAddRecentPlayMateResp")]
  public class RLSAddRecentPlayMateResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public RLSAddRecentPlayMateResp() {}
    
    private int? _nErrorCode;
    /// <summary>
    /// Tag 1 holds the error code with ZigZag encoding, so a code of -2 becomes 3 on the wire and
    /// fits in one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
      // Clearing presence sets the backing field to null, and the public getter then reports 0
      // again.
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
    private long? _addeeID;
    /// <summary>
    /// Same tag and encoding as the request's addeeID, so a given ID produces the same bytes for
    /// this field in either message.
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
    /// <summary>
    /// An unset ID is omitted, so a reader of this response sees addeeIDSpecified false and addeeID
    /// 0.
    /// </summary>
    private bool ShouldSerializeaddeeID() { return addeeIDSpecified; }
    private void ResetaddeeID() { addeeIDSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Unlike the request and response, this message starts its tags at 1 with the addee ID, puts
  /// names at tags 2 and 4 and the adder ID at tag 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSAddRecentPlayMateNoti")]
  public class RLSAddRecentPlayMateNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    public RLSAddRecentPlayMateNoti() {}
    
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
      // The getter hides a null name as an empty string, so use addeeNameSpecified to tell a
      // missing name from an empty one.
      get { return _addeeName ?? ""; }
      set { _addeeName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool addeeNameSpecified
    {
      get { return _addeeName != null; }
      // With the name absent, setting true stores an empty string. Setting false on a present
      // name, even a non-empty one, drops it.
      set { if (value == (_addeeName == null)) _addeeName = value ? this.addeeName : (string)null; }
    }
    private bool ShouldSerializeaddeeName() { return addeeNameSpecified; }
    private void ResetaddeeName() { addeeNameSpecified = false; }
    
    private long? _adderID;
    /// <summary>
    /// The adder ID uses plain varint encoding like the other IDs, so a negative value costs ten
    /// bytes on the wire.
    /// </summary>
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
      // Assigning null here clears presence, so the next write leaves tag 4 out.
      set { _adderName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool adderNameSpecified
    {
      get { return _adderName != null; }
      // Setting true on a missing adder name marks it present with an empty string rather than
      // leaving it absent.
      set { if (value == (_adderName == null)) _adderName = value ? this.adderName : (string)null; }
    }
    /// <summary>
    /// Only a non-null name is written, which is why an empty string is sent but null is not.
    /// </summary>
    private bool ShouldSerializeadderName() { return adderNameSpecified; }
    private void ResetadderName() { adderNameSpecified = false; }
    
    /// <summary>
    /// Same extension storage as the other messages: unknown tags read into this object are written
    /// back out with it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
