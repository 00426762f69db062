 /*
  * Declares protobuf-net message contracts with no logic of their own: requests, responses and
  * notifications about a keepsake value, wearing a keepsake, choosing an SE, fetching and
  * refreshing a lover task, and claiming a lover task prize. Each scalar member is stored in a
  * nullable backing field, so the serializer can tell a value that was never set from one set to
  * zero. The serializer asks the matching ShouldSerialize method whether to write a member, and
  * the Specified property lets callers read or clear that presence. In each response, tag 1 is a
  * zigzag-encoded error code and the payload follows at the higher tags. Nested LoverTask and
  * ItemBase values travel as embedded messages.
  */
 namespace RALSAVO {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSKeepsakeValueUpdateNoti")]
  public partial class RLSKeepsakeValueUpdateNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    /// <summary>
    /// The serializer creates an instance through this parameterless constructor and then assigns
    /// each member it decodes, so every field begins unset.
    /// </summary>
    public RLSKeepsakeValueUpdateNoti() {}
    
    /// <summary>
    /// Null means the value was never assigned or decoded, and such a member is left out when
    /// serializing; any assigned value, 0 included, makes it present.
    /// </summary>
    private int? _nKeepsakeValue;
    /// <summary>
    /// Tag 1 uses two's-complement varints, so a negative value such as -1 takes ten bytes on the
    /// wire, while values from 0 to 127 take one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nKeepsakeValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nKeepsakeValue
    {
      // An unset field reads as 0, so the getter alone cannot distinguish an absent value from an
      // explicit zero; check nKeepsakeValueSpecified when that difference matters.
      get { return _nKeepsakeValue ?? default(int); }
      set { _nKeepsakeValue = value; }
    }
    /// <summary>
    /// XmlIgnore keeps this presence flag out of XML output, and Browsable(false) hides it from
    /// property grids, so only the value itself shows in those views.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nKeepsakeValueSpecified
    {
      get { return _nKeepsakeValue != null; }
      set
      {
        // The assignment runs only when the requested state differs from the current one. Setting
        // true on a null field stores the getter's result, 0, and makes the member present with
        // value 0. Setting false on a field holding 7 stores null. Setting true on a field that
        // already holds 7 leaves 7 in place.
        if (value == (_nKeepsakeValue == null))
          _nKeepsakeValue = value
            ? nKeepsakeValue
            : (int?)null;
      }
    }
    /// <summary>
    /// protobuf-net finds this method by its ShouldSerialize-plus-member-name pattern and writes
    /// tag 1 only when it returns true.
    /// </summary>
    private bool ShouldSerializenKeepsakeValue() { return nKeepsakeValueSpecified; }
    /// <summary>
    /// Found through the Reset-plus-member-name pattern, this method clears the member back to
    /// absent, not to 0.
    /// </summary>
    private void ResetnKeepsakeValue() { nKeepsakeValueSpecified = false; }
    /// <summary>
    /// Starts null and is filled on demand with fields from the wire that match no declared tag, so
    /// unknown data survives a decode and re-encode round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With createIfMissing false this returns the stored extension or null. With true it first
    /// allocates storage in extensionObject when none exists.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSWearKeepsakeReq")]
  public partial class RLSWearKeepsakeReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    /// <summary>
    /// The request carries a single keepsake id. Its reply is RLSWearKeepsakeResp, and
    /// RLSWearKeepsakeNoti has the same field layout apart from tag 1.
    /// </summary>
    public RLSWearKeepsakeReq() {}
    
    /// <summary>
    /// Follows the same presence scheme as the notification above: null is absent, and any
    /// assignment, zero included, marks the id as present.
    /// </summary>
    private int? _nKeepsakeID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nKeepsakeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nKeepsakeID
    {
      get { return _nKeepsakeID ?? default(int); }
      // Assigning 0 here still sets nKeepsakeIDSpecified to true, so an explicit zero id is
      // written to the wire.
      set { _nKeepsakeID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nKeepsakeIDSpecified
    {
      get { return _nKeepsakeID != null; }
      set
      {
        // If true is requested while the id is unset, the id becomes present with value 0. If
        // false is requested while it is set, the id is cleared.
        if (value == (_nKeepsakeID == null))
          _nKeepsakeID = value
            ? nKeepsakeID
            : (int?)null;
      }
    }
    /// <summary>
    /// A never-assigned request leaves tag 1 out entirely, so the payload is empty.
    /// </summary>
    private bool ShouldSerializenKeepsakeID() { return nKeepsakeIDSpecified; }
    private void ResetnKeepsakeID() { nKeepsakeIDSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSWearKeepsakeResp")]
  public partial class RLSWearKeepsakeResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    /// <summary>
    /// A response holding an error code at tag 1, followed by a keepsake level at tag 2 and the
    /// next keepsake value at tag 3.
    /// </summary>
    public RLSWearKeepsakeResp() {}
    
    /// <summary>
    /// The error code is nullable, so a response without tag 1 is distinguishable from one that
    /// explicitly carries 0.
    /// </summary>
    private int? _nErrorCode;
    /// <summary>
    /// ZigZag maps signed values to unsigned ones, -1 to 1 and 1 to 2, so small negative codes stay
    /// one byte instead of ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      // An absent error code reads as 0, the same as an explicit 0; nErrorCodeSpecified is the
      // only way to tell them apart.
      get { return _nErrorCode ?? default(int); }
      set { _nErrorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode != null; }
      set
      {
        if (value == (_nErrorCode == null))
          _nErrorCode = value
            ? nErrorCode
            : (int?)null;
      }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    /// <summary>
    /// Tag 2 uses two's complement, unlike the zigzag error code at tag 1, so negative levels would
    /// cost ten bytes each.
    /// </summary>
    private int? _nKeepsakeLevel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nKeepsakeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nKeepsakeLevel
    {
      get { return _nKeepsakeLevel ?? default(int); }
      set { _nKeepsakeLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nKeepsakeLevelSpecified
    {
      get { return _nKeepsakeLevel != null; }
      set
      {
        if (value == (_nKeepsakeLevel == null))
          _nKeepsakeLevel = value
            ? nKeepsakeLevel
            : (int?)null;
      }
    }
    private bool ShouldSerializenKeepsakeLevel() { return nKeepsakeLevelSpecified; }
    private void ResetnKeepsakeLevel() { nKeepsakeLevelSpecified = false; }
    /// <summary>
    /// Tag 3 is presence-tracked on its own, so a reply can carry the level without this value, or
    /// the reverse.
    /// </summary>
    private int? _nNextKeepsakeValue;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nNextKeepsakeValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nNextKeepsakeValue
    {
      get { return _nNextKeepsakeValue ?? default(int); }
      set { _nNextKeepsakeValue = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nNextKeepsakeValueSpecified
    {
      get { return _nNextKeepsakeValue != null; }
      set
      {
        if (value == (_nNextKeepsakeValue == null))
          _nNextKeepsakeValue = value
            ? nNextKeepsakeValue
            : (int?)null;
      }
    }
    private bool ShouldSerializenNextKeepsakeValue() { return nNextKeepsakeValueSpecified; }
    private void ResetnNextKeepsakeValue() { nNextKeepsakeValueSpecified = false; }
    /// <summary>
    /// Holds any tags above 3 that a sender includes beyond those declared here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSWearKeepsakeNoti")]
  public partial class RLSWearKeepsakeNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    /// <summary>
    /// Uses the same tags 2 and 3 as RLSWearKeepsakeResp, but tag 1 holds the keepsake id in two's
    /// complement instead of a zigzag error code. Decoding bytes of one type as the other would
    /// therefore misread tag 1.
    /// </summary>
    public RLSWearKeepsakeNoti() {}
    
    /// <summary>
    /// Absent until assigned or decoded; the getter then yields 0.
    /// </summary>
    private int? _nKeepsakeID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nKeepsakeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nKeepsakeID
    {
      get { return _nKeepsakeID ?? default(int); }
      set { _nKeepsakeID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nKeepsakeIDSpecified
    {
      get { return _nKeepsakeID != null; }
      set
      {
        // Setting true on an unset id stores 0 and marks it present; setting false on a set id
        // stores null.
        if (value == (_nKeepsakeID == null))
          _nKeepsakeID = value
            ? nKeepsakeID
            : (int?)null;
      }
    }
    private bool ShouldSerializenKeepsakeID() { return nKeepsakeIDSpecified; }
    private void ResetnKeepsakeID() { nKeepsakeIDSpecified = false; }
    /// <summary>
    /// Matches tag 2 of the response, with the same two's-complement encoding.
    /// </summary>
    private int? _nKeepsakeLevel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nKeepsakeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nKeepsakeLevel
    {
      get { return _nKeepsakeLevel ?? default(int); }
      set { _nKeepsakeLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nKeepsakeLevelSpecified
    {
      get { return _nKeepsakeLevel != null; }
      set
      {
        if (value == (_nKeepsakeLevel == null))
          _nKeepsakeLevel = value
            ? nKeepsakeLevel
            : (int?)null;
      }
    }
    private bool ShouldSerializenKeepsakeLevel() { return nKeepsakeLevelSpecified; }
    private void ResetnKeepsakeLevel() { nKeepsakeLevelSpecified = false; }
    /// <summary>
    /// Tag 3 carries the next keepsake value, in the same layout as the response's third member.
    /// </summary>
    private int? _nNextKeepsakeValue;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nNextKeepsakeValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nNextKeepsakeValue
    {
      get { return _nNextKeepsakeValue ?? default(int); }
      set { _nNextKeepsakeValue = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nNextKeepsakeValueSpecified
    {
      get { return _nNextKeepsakeValue != null; }
      set
      {
        if (value == (_nNextKeepsakeValue == null))
          _nNextKeepsakeValue = value
            ? nNextKeepsakeValue
            : (int?)null;
      }
    }
    private bool ShouldSerializenNextKeepsakeValue() { return nNextKeepsakeValueSpecified; }
    private void ResetnNextKeepsakeValue() { nNextKeepsakeValueSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSChooseKeepsakeSEReq")]
  public partial class RLSChooseKeepsakeSEReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    /// <summary>
    /// A request carrying one SE id at tag 1. Its reply is RLSChooseKeepsakeSEResp.
    /// </summary>
    public RLSChooseKeepsakeSEReq() {}
    
    /// <summary>
    /// Null until assigned; an explicit 0 is still written because presence is tracked separately
    /// from the value.
    /// </summary>
    private int? _nSEID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nSEID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSEID
    {
      get { return _nSEID ?? default(int); }
      set { _nSEID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSEIDSpecified
    {
      get { return _nSEID != null; }
      set
      {
        // Clearing through this setter drops tag 1 from the next serialization without touching
        // other state.
        if (value == (_nSEID == null))
          _nSEID = value
            ? nSEID
            : (int?)null;
      }
    }
    private bool ShouldSerializenSEID() { return nSEIDSpecified; }
    private void ResetnSEID() { nSEIDSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSChooseKeepsakeSEResp")]
  public partial class RLSChooseKeepsakeSEResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    /// <summary>
    /// The reply puts the error code at tag 1 and echoes an SE id at tag 2.
    /// </summary>
    public RLSChooseKeepsakeSEResp() {}
    
    /// <summary>
    /// Encoded with zigzag, like every error code in this file.
    /// </summary>
    private int? _nErrorCode;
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
      set
      {
        if (value == (_nErrorCode == null))
          _nErrorCode = value
            ? nErrorCode
            : (int?)null;
      }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    /// <summary>
    /// In the reply the SE id sits at tag 2, while the request puts it at tag 1.
    /// </summary>
    private int? _nSEID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nSEID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSEID
    {
      get { return _nSEID ?? default(int); }
      set { _nSEID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSEIDSpecified
    {
      get { return _nSEID != null; }
      set
      {
        // Follows the same presence toggle as the other nullable members: true on unset stores 0,
        // and false on set stores null.
        if (value == (_nSEID == null))
          _nSEID = value
            ? nSEID
            : (int?)null;
      }
    }
    private bool ShouldSerializenSEID() { return nSEIDSpecified; }
    private void ResetnSEID() { nSEIDSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSChooseKeepsakeSENoti")]
  public partial class RLSChooseKeepsakeSENoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    /// <summary>
    /// Declares only tag 2, matching the SE id position in the response.
    /// </summary>
    public RLSChooseKeepsakeSENoti() {}
    
    /// <summary>
    /// No tag 1 is declared here, so a tag 1 on the wire is kept in the extension object and is not
    /// mapped to any property.
    /// </summary>
    private int? _nSEID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nSEID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSEID
    {
      get { return _nSEID ?? default(int); }
      set { _nSEID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSEIDSpecified
    {
      get { return _nSEID != null; }
      set
      {
        if (value == (_nSEID == null))
          _nSEID = value
            ? nSEID
            : (int?)null;
      }
    }
    private bool ShouldSerializenSEID() { return nSEIDSpecified; }
    private void ResetnSEID() { nSEIDSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetLoverTaskReq")]
  public partial class RLSGetLoverTaskReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public RLSGetLoverTaskReq() {}
    
    /// <summary>
    /// An int, not a bool. Unset and 0 both read as 0 through the getter, and only
    /// nNeedRefreshSpecified separates them.
    /// </summary>
    private int? _nNeedRefresh;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nNeedRefresh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nNeedRefresh
    {
      get { return _nNeedRefresh ?? default(int); }
      set { _nNeedRefresh = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nNeedRefreshSpecified
    {
      get { return _nNeedRefresh != null; }
      set
      {
        // Setting true while unset makes the flag present with value 0, which the getter cannot
        // tell from the default.
        if (value == (_nNeedRefresh == null))
          _nNeedRefresh = value
            ? nNeedRefresh
            : (int?)null;
      }
    }
    private bool ShouldSerializenNeedRefresh() { return nNeedRefreshSpecified; }
    private void ResetnNeedRefresh() { nNeedRefreshSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetLoverTaskResp")]
  public partial class RLSGetLoverTaskResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    /// <summary>
    /// The reply holds an error code at tag 1 and an embedded LoverTask message at tag 2.
    /// </summary>
    public RLSGetLoverTaskResp() {}
    
    private int? _nErrorCode;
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
      set
      {
        if (value == (_nErrorCode == null))
          _nErrorCode = value
            ? nErrorCode
            : (int?)null;
      }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    /// <summary>
    /// A reference field needs no nullable wrapper: null itself means absent, and protobuf-net
    /// writes nothing for a null member.
    /// </summary>
    private global::RALSAVO.LoverTask _stLoverTask = null;
    /// <summary>
    /// DataFormat.Default encodes LoverTask as a length-prefixed embedded message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stLoverTask", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::RALSAVO.LoverTask))]
    public global::RALSAVO.LoverTask stLoverTask
    {
      // Returns null when the reply carried no tag 2, so callers must handle null before reading
      // members of the task.
      get { return _stLoverTask; }
      set { _stLoverTask = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetLoverTaskNoti")]
  public partial class RLSGetLoverTaskNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    /// <summary>
    /// A pushed message carrying only a LoverTask at tag 1, with no error code.
    /// </summary>
    public RLSGetLoverTaskNoti() {}
    
    /// <summary>
    /// Null until a tag 1 is decoded or a caller assigns a task.
    /// </summary>
    private global::RALSAVO.LoverTask _stLoverTask = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stLoverTask", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::RALSAVO.LoverTask))]
    public global::RALSAVO.LoverTask stLoverTask
    {
      get { return _stLoverTask; }
      set { _stLoverTask = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSCompleteLoverTaskNoti")]
  public partial class RLSCompleteLoverTaskNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    /// <summary>
    /// Same single-member layout as RLSGetLoverTaskNoti: a LoverTask at tag 1, so the bytes are
    /// interchangeable between these two types.
    /// </summary>
    public RLSCompleteLoverTaskNoti() {}
    
    /// <summary>
    /// Absent tag 1 leaves this null after decoding.
    /// </summary>
    private global::RALSAVO.LoverTask _stLoverTask = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stLoverTask", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::RALSAVO.LoverTask))]
    public global::RALSAVO.LoverTask stLoverTask
    {
      get { return _stLoverTask; }
      set { _stLoverTask = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSRefreshSingleLoverTaskNoti")]
  public partial class RLSRefreshSingleLoverTaskNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    /// <summary>
    /// Also carries one LoverTask at tag 1, the same wire shape as the two notifications above.
    /// </summary>
    public RLSRefreshSingleLoverTaskNoti() {}
    
    private global::RALSAVO.LoverTask _stLoverTask = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stLoverTask", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::RALSAVO.LoverTask))]
    public global::RALSAVO.LoverTask stLoverTask
    {
      get { return _stLoverTask; }
      // Assigning null removes tag 1 from the next serialization.
      set { _stLoverTask = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetLoverTaskPrizeReq")]
  public partial class RLSGetLoverTaskPrizeReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    /// <summary>
    /// A request carrying one task id at tag 1. Its reply is RLSGetLoverTaskPrizeResp.
    /// </summary>
    public RLSGetLoverTaskPrizeReq() {}
    
    /// <summary>
    /// Presence-tracked, so a request built without an id sends an empty payload, not an id of 0.
    /// </summary>
    private int? _nTaskID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTaskID
    {
      get { return _nTaskID ?? default(int); }
      set { _nTaskID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTaskIDSpecified
    {
      get { return _nTaskID != null; }
      set
      {
        if (value == (_nTaskID == null))
          _nTaskID = value
            ? nTaskID
            : (int?)null;
      }
    }
    /// <summary>
    /// Returns false until nTaskID is assigned or decoded.
    /// </summary>
    private bool ShouldSerializenTaskID() { return nTaskIDSpecified; }
    private void ResetnTaskID() { nTaskIDSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetLoverTaskPrizeResp")]
  public partial class RLSGetLoverTaskPrizeResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    /// <summary>
    /// The reply holds an error code at tag 1 and a repeated ItemBase list at tag 2.
    /// </summary>
    public RLSGetLoverTaskPrizeResp() {}
    
    /// <summary>
    /// Zigzag-encoded like the other error codes, so a code of -1 costs one byte.
    /// </summary>
    private int? _nErrorCode;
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
      set
      {
        if (value == (_nErrorCode == null))
          _nErrorCode = value
            ? nErrorCode
            : (int?)null;
      }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    /// <summary>
    /// Created once and never replaced: decoding appends each tag 2 entry into this same list, so
    /// the list is empty rather than null when no items arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::RALSAVO.ItemBase> _arrItem = new global::System.Collections.Generic.List<global::RALSAVO.ItemBase>();
    /// <summary>
    /// With no Specified pair, presence is the list count: an empty list writes no tag 2 entries,
    /// and three items write three length-prefixed messages.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"arrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<global::RALSAVO.ItemBase> arrItem
    {
      // There is no setter, so callers fill or clear the list in place, for example with Add or
      // Clear, instead of assigning a new one.
      get { return _arrItem; }
    }
  
    /// <summary>
    /// Keeps unknown tags for round trips, as in the other messages; it stays null until something
    /// is stored.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
}
