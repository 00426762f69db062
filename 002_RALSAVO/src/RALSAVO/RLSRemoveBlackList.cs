/*
 * Three protobuf-net message types for removing someone from a black list: a request carrying the
 * removee ID, a response with an error code and that ID, and a notification naming both remover
 * and removee. Each field uses a nullable backing field whose getter falls back to 0 or an empty
 * string. A paired Specified property reports and sets presence, and the ShouldSerialize and Reset
 * methods let the serializer skip or clear unset fields. The request carries its ID at tag 2 and
 * the notification at tag 1, so tags must be kept per message.
 */
using System;
using System.ComponentModel;

namespace RALSAVO
{
  /// <summary>
  /// Request body with a single optional field; with the ID unset, the message serializes to no
  /// bytes apart from any stored extension fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSRemoveBlackListReq")]
  public class RLSRemoveBlackListReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public RLSRemoveBlackListReq() {}
    
    private long? _removeeID;
    /// <summary>
    /// Tag 2 carries the removee ID and tag 1 is not used, so a field 1 arriving here is treated as
    /// unknown and kept in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"removeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long removeeID
    {
      get { return _removeeID ?? default(long); }
      set { _removeeID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool removeeIDSpecified
    {
      get { return _removeeID != null; }
      // Only a change of state takes effect: true on an absent ID stores 0, and false on a present
      // ID clears it to null.
      set { if (value == (_removeeID == null)) _removeeID = value ? this.removeeID : (long?)null; }
    }
    /// <summary>
    /// Returning false here keeps an unset ID off the wire, so a reader receives it as absent
    /// instead of as 0.
    /// </summary>
    private bool ShouldSerializeremoveeID() { return removeeIDSpecified; }
    private void ResetremoveeID() { removeeIDSpecified = false; }
    
    /// <summary>
    /// Stays null until the library requests it with createIfMissing true, after which unknown
    /// fields read from the wire live here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Response body: tag 1 is the error code, tag 2 the removee ID, both optional.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSRemoveBlackListResp")]
  public class RLSRemoveBlackListResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public RLSRemoveBlackListResp() {}
    
    private int? _nErrorCode;
    /// <summary>
    /// ZigZag maps signed values to small unsigned ones (0 to 0, -1 to 1, 1 to 2), keeping negative
    /// codes to one byte when they are small.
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
      // Setting true on a missing code marks it present with 0, so an explicit zero is then
      // written as field 1.
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
    private long? _removeeID;
    /// <summary>
    /// Plain varint encoding as in the request, so a negative ID is written as ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"removeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long removeeID
    {
      get { return _removeeID ?? default(long); }
      set { _removeeID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool removeeIDSpecified
    {
      get { return _removeeID != null; }
      set { if (value == (_removeeID == null)) _removeeID = value ? this.removeeID : (long?)null; }
    }
    /// <summary>
    /// Omitting an unset ID here means a reader's removeeIDSpecified is false, though removeeID
    /// still reads as 0.
    /// </summary>
    private bool ShouldSerializeremoveeID() { return removeeIDSpecified; }
    private void ResetremoveeID() { removeeIDSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Notification body: tags 1 to 4 carry the removee's ID and name and the remover's ID and name,
  /// each set and checked on its own.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSRemoveBlackListNoti")]
  public class RLSRemoveBlackListNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    public RLSRemoveBlackListNoti() {}
    
    /// <summary>
    /// Null marks the ID as not received; the getter turns that into 0.
    /// </summary>
    private long? _removeeID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"removeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long removeeID
    {
      get { return _removeeID ?? default(long); }
      set { _removeeID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool removeeIDSpecified
    {
      get { return _removeeID != null; }
      set { if (value == (_removeeID == null)) _removeeID = value ? this.removeeID : (long?)null; }
    }
    private bool ShouldSerializeremoveeID() { return removeeIDSpecified; }
    private void ResetremoveeID() { removeeIDSpecified = false; }
    
    private string _removeeName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"removeeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string removeeName
    {
      // A missing name reads as an empty string, so removeeNameSpecified is the only way to tell
      // missing from empty.
      get { return _removeeName ?? ""; }
      set { _removeeName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool removeeNameSpecified
    {
      get { return _removeeName != null; }
      // With the name null, setting true stores the empty string from the getter, so a zero-length
      // field is written; setting false drops any name.
      set { if (value == (_removeeName == null)) _removeeName = value ? this.removeeName : (string)null; }
    }
    private bool ShouldSerializeremoveeName() { return removeeNameSpecified; }
    private void ResetremoveeName() { removeeNameSpecified = false; }
    
    private long? _removerID;
    /// <summary>
    /// The remover ID sits at tag 3, after the removee's two fields, in the same order as the add
    /// notifications.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"removerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long removerID
    {
      get { return _removerID ?? default(long); }
      set { _removerID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool removerIDSpecified
    {
      get { return _removerID != null; }
      set { if (value == (_removerID == null)) _removerID = value ? this.removerID : (long?)null; }
    }
    private bool ShouldSerializeremoverID() { return removerIDSpecified; }
    private void ResetremoverID() { removerIDSpecified = false; }
    
    private string _removerName;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"removerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string removerName
    {
      // Null reads as empty here too; assigning an empty string, unlike null, makes the field
      // present.
      get { return _removerName ?? ""; }
      set { _removerName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool removerNameSpecified
    {
      get { return _removerName != null; }
      // A change only happens when the requested presence differs from the current one, so setting
      // true on a present name keeps its text.
      set { if (value == (_removerName == null)) _removerName = value ? this.removerName : (string)null; }
    }
    /// <summary>
    /// Returns false while the name is null, so the remover name is left out of the notification.
    /// </summary>
    private bool ShouldSerializeremoverName() { return removerNameSpecified; }
    private void ResetremoverName() { removerNameSpecified = false; }
    
    /// <summary>
    /// Unrecognized fields read into this notification are kept here and written again when it is
    /// serialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
