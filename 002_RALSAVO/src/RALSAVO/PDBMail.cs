/*
 * Defines the protobuf-net message classes for mail: a send reply, plus request and reply pairs
 * for listing, fetching one mail's detail, receiving and deleting. Each scalar field has a
 * nullable backing field, so "never set" stays distinct from zero. The public getter turns absence
 * into a default, and the Specified property reports or changes presence. The private
 * ShouldSerialize and Reset methods, found by protobuf-net through their names, skip absent fields
 * when writing and clear them on reset. Repeated fields are getter-only lists that the serializer
 * fills in place, and each class keeps an extension store for tags it does not declare.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
    /// <summary>
    /// Reply with three optional fields. Wire tags decide the encoding, not declaration order:
    /// nErrorCode is tag 1 although it is declared last. Reordering members changes no bytes, but
    /// renumbering a tag breaks peers that use the old numbers.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PDBSendMailResp")]
    public class PDBSendMailResp : global::ProtoBuf.IExtensible, IResp
    {
        /// <summary>
        /// Null means the tag was not in the message. A value of 0 that was set explicitly counts
        /// as present and is still written.
        /// </summary>
        private long? _nFromID;
            /// <summary>
            /// TwosComplement writes the long as a plain varint, so a negative ID takes ten bytes
            /// on the wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nFromID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long nFromID
            {
                // An absent field reads as 0 here. Code that must tell absent from 0 has to check
                // nFromIDSpecified instead.
                get { return _nFromID ?? default(long); }
                set { _nFromID = value; }
            }
            [global::System.ComponentModel.Browsable(false)]
            [global::System.Xml.Serialization.XmlIgnore]
            public bool nFromIDSpecified
            {
                get { return _nFromID != null; }
                set
                {
                    // Changes nothing when the requested state already holds. Setting true while
                    // null stores the getter's default of 0; setting false while present clears
                    // the field to null. For example, with _nFromID = 5, true keeps 5 and false
                    // gives null.
                    if(value == (_nFromID == null))
                        _nFromID = value ? nFromID : (long?)null;
                }
            }
            /// <summary>
            /// protobuf-net binds these by name to the nFromID member. Renaming the property
            /// without renaming them would make the field be written even when absent.
            /// </summary>
            private bool ShouldSerializenFromID() { return nFromIDSpecified; }
            private void ResetnFromID() { nFromIDSpecified = false; }

        private long? _nToID;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nToID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long nToID
            {
                get { return _nToID ?? default(long); }
                set { _nToID = value; }
            }
            [global::System.ComponentModel.Browsable(false)]
            [global::System.Xml.Serialization.XmlIgnore]
            public bool nToIDSpecified
            {
                get { return _nToID != null; }
                set
                {
                    // Same presence toggle as nFromIDSpecified. Switching it on when the field is
                    // absent stores 0; switching it off when present clears it.
                    if(value == (_nToID == null))
                        _nToID = value ? nToID : (long?)null;
                }
            }
            private bool ShouldSerializenToID() { return nToIDSpecified; }
            private void ResetnToID() { nToIDSpecified = false; }

        private int? _nErrorCode;
            /// <summary>
            /// ZigZag keeps small negative codes short: -1 encodes as 1 and 1 as 2, so both fit in
            /// one byte. Plain varint would give -1 ten bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int nErrorCode
            {
                get { return _nErrorCode ?? default(int); }
                set { _nErrorCode = value; }
            }
            [global::System.ComponentModel.Browsable(false)]
            [global::System.Xml.Serialization.XmlIgnore]
            public bool nErrorCodeSpecified
            {
                get { return _nErrorCode != null; }
                set
                {
                    // Turning presence on for an absent error code stores 0. That makes an
                    // explicit 0 go out on the wire rather than nothing.
                    if(value == (_nErrorCode == null))
                        _nErrorCode = value ? nErrorCode : (int?)null;
                }
            }
            private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
            private void ResetnErrorCode() { nErrorCodeSpecified = false; }

    /// <summary>
    /// Stays null until an unknown tag is read or a caller asks for it with createIfMissing. It
    /// keeps unrecognized fields so they survive a read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, reachable only through IExtensible.
    /// Extensible.GetExtensionObject writes the new store back through the ref, so it is created at
    /// most once per instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

  
    /// <summary>
    /// Request listing a role (tag 1) and, under tag 2, a list of mail IDs.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PDBGetMailListReq")]
    public class PDBGetMailListReq : global::ProtoBuf.IExtensible, IReq
    {  
        /// <summary>
        /// Readonly and getter-only, so the serializer adds decoded IDs to this list instead of
        /// replacing it; merging into a used instance appends to the IDs it already holds. An empty
        /// list writes nothing and reads back empty, never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _arrMailID = new global::System.Collections.Generic.List<long>();
        /// <summary>
        /// No packed option is set, so each ID is written with its own tag 2 header.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"arrMailID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> arrMailID
        {
            get { return _arrMailID; }
        }

            private long? _nRoleID;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long nRoleID
            {
                get { return _nRoleID ?? default(long); }
                set { _nRoleID = value; }
            }
            [global::System.ComponentModel.Browsable(false)]
            [global::System.Xml.Serialization.XmlIgnore]
            public bool nRoleIDSpecified
            {
                get { return _nRoleID != null; }
                set
                {
                    // Same toggle as the other Specified setters: on while absent stores 0, off
                    // while present clears.
                    if(value == (_nRoleID == null))
                        _nRoleID = value ? nRoleID : (long?)null;
                }
            }
            /// <summary>
            /// When nRoleIDSpecified is false, the request goes out with only the ID list.
            /// </summary>
            private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
            private void ResetnRoleID() { nRoleIDSpecified = false; }
   
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Reply to the list request: error code under tag 1, role under tag 2, and nested mail records
    /// under tag 3.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PDBGetMailListResp")]
    public class PDBGetMailListResp : global::ProtoBuf.IExtensible, IResp
    {
        /// <summary>
        /// Each MailDetail is written as a length-prefixed nested message. Decoded entries are
        /// appended in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MailDetail> _arrMailList = new global::System.Collections.Generic.List<MailDetail>();
            [global::ProtoBuf.ProtoMember(3, Name=@"arrMailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<MailDetail> arrMailList
            {
                get { return _arrMailList; }
            }

            private int? _nErrorCode;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int nErrorCode
            {
                get { return _nErrorCode ?? default(int); }
                set { _nErrorCode = value; }
            }
            [global::System.ComponentModel.Browsable(false)]
            [global::System.Xml.Serialization.XmlIgnore]
            public bool nErrorCodeSpecified
            {
                get { return _nErrorCode != null; }
                set
                {
                    // Presence toggle for the reply code: on while absent stores 0.
                    if(value == (_nErrorCode == null))
                        _nErrorCode = value ? nErrorCode : (int?)null;
                }
            }
            private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
            private void ResetnErrorCode() { nErrorCodeSpecified = false; }

            private long? _nRoleID;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long nRoleID
            {
                get { return _nRoleID ?? default(long); }
                set { _nRoleID = value; }
            }
            [global::System.ComponentModel.Browsable(false)]
            [global::System.Xml.Serialization.XmlIgnore]
            public bool nRoleIDSpecified
            {
                get { return _nRoleID != null; }
                set
                {
                    // Presence toggle for the role echo: on while absent stores 0, off while
                    // present clears.
                    if(value == (_nRoleID == null))
                        _nRoleID = value ? nRoleID : (long?)null;
                }
            }
            private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
            private void ResetnRoleID() { nRoleIDSpecified = false; }
   
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

  
  /// <summary>
  /// Request naming a role (tag 1) and a single mail ID (tag 2). Its fields are declared at the
  /// top, but tags still come from the attributes.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PDBGetMailDetailReq")]
  public class PDBGetMailDetailReq : global::ProtoBuf.IExtensible, IReq
  {
    
    /// <summary>
    /// Nullable, so absent stays distinct from an explicit 0, as in the other messages.
    /// </summary>
    private long? _nRoleID;
    private long? _nMailID;

      /// <summary>
      /// Unknown-field store, created lazily by GetExtensionObject below.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
        set
        {
            // On while absent stores 0; off while present clears.
            if(value == (_nRoleID == null))
                _nRoleID = value ? nRoleID : (long?)null;
        }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nMailID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nMailID
    {
      get { return _nMailID ?? default(long); }
      set { _nMailID = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nMailIDSpecified
    {
      get { return _nMailID != null; }
        set
        {
            // Same toggle for the mail ID. An explicit 0 is sent only if it was set or switched on
            // here.
            if(value == (_nMailID == null))
                _nMailID = value ? nMailID : (long?)null;
        }
    }
    /// <summary>
    /// protobuf-net binds these to nMailID by name; they keep an unset ID off the wire.
    /// </summary>
    private bool ShouldSerializenMailID() { return nMailIDSpecified; }
    private void ResetnMailID() { nMailIDSpecified = false; }
    /// <summary>
    /// Explicit IExtensible hook; it keeps unrecognized tags across a round trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply for one mail: error code (tag 1), role (tag 2), mail ID (tag 3) and an optional nested
  /// detail (tag 4).
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PDBGetMailDetailResp")]
  public class PDBGetMailDetailResp : global::ProtoBuf.IExtensible, IResp
  {
    
    private int? _nErrorCode;
    private long? _nRoleID;
    private long? _nMailID;
    /// <summary>
    /// Reference field with no Specified pair. Null is how the absence of the nested detail shows.
    /// </summary>
    private MailDetail _stMailDetail;
    private global::ProtoBuf.IExtension extensionObject;
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      get { return _nErrorCode ?? default(int); }
      set { _nErrorCode = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode != null; }
        set
        {
            // On while absent stores 0, so a present error code of 0 is then written.
            if(value == (_nErrorCode == null))
                _nErrorCode = value ? nErrorCode : (int?)null;
        }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
        set
        {
            if(value == (_nRoleID == null))
                _nRoleID = value ? nRoleID : (long?)null;
        }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nMailID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nMailID
    {
      get { return _nMailID ?? default(long); }
      set { _nMailID = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nMailIDSpecified
    {
      get { return _nMailID != null; }
        set
        {
            // Off while present clears the mail ID back to absent.
            if(value == (_nMailID == null))
                _nMailID = value ? nMailID : (long?)null;
        }
    }
    private bool ShouldSerializenMailID() { return nMailIDSpecified; }
    private void ResetnMailID() { nMailIDSpecified = false; }
    
    /// <summary>
    /// DefaultValue(null) marks null as the default, so a null detail writes nothing. A non-null
    /// MailDetail is written as a nested message even if it holds no fields.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stMailDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public MailDetail stMailDetail
    {
      get { return _stMailDetail; }
      set { _stMailDetail = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request carrying a role (tag 1), a mail ID (tag 2) and a mail type (tag 3). All three are
  /// optional.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PDBReceiveMailReq")]
  public class PDBReceiveMailReq : global::ProtoBuf.IExtensible, IReq
  {
    
    private long? _nRoleID;
    private long? _nMailID;
    /// <summary>
    /// Nullable enum backing field, so an absent type is kept apart from any enum member.
    /// </summary>
    private MailType? _mailType;
    private global::ProtoBuf.IExtension extensionObject;
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
        set
        {
            if(value == (_nRoleID == null))
                _nRoleID = value ? nRoleID : (long?)null;
        }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nMailID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nMailID
    {
      get { return _nMailID ?? default(long); }
      set { _nMailID = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nMailIDSpecified
    {
      get { return _nMailID != null; }
        set
        {
            if(value == (_nMailID == null))
                _nMailID = value ? nMailID : (long?)null;
        }
    }

    private bool ShouldSerializenMailID() { return nMailIDSpecified; }
    private void ResetnMailID() { nMailIDSpecified = false; }
    /// <summary>
    /// The enum goes out as its integer value using a plain varint. A negative member would take
    /// ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mailType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MailType mailType
    {
      // An absent type reads as MailType.enmMailType_Syetem, not as default(MailType), so absence
      // and that member look the same through this getter.
      get { return _mailType ?? MailType.enmMailType_Syetem; }
      set { _mailType = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool mailTypeSpecified
    {
      get { return _mailType != null; }
        set
        {
            // Switching presence on while absent stores MailType.enmMailType_Syetem, the getter's
            // fallback, rather than 0.
            if(value == (_mailType == null))
                _mailType = value ? mailType : (MailType?)null;
        }
    }
    /// <summary>
    /// Keeps an unset type off the wire, so the receiver sees the tag as absent.
    /// </summary>
    private bool ShouldSerializemailType() { return mailTypeSpecified; }
    private void ResetmailType() { mailTypeSpecified = false; }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply listing the mail IDs that succeeded (tag 3), plus error code and role.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PDBReceiveMailResp")]
  public class PDBReceiveMailResp : global::ProtoBuf.IExtensible, IResp
  {
    
    private int? _nErrorCode;
    private long? _nRoleID;
    private global::ProtoBuf.IExtension extensionObject;
  /// <summary>
  /// Getter-only list that the serializer fills in place. It reads back empty, never null, when no
  /// IDs were sent.
  /// </summary>
  private readonly global::System.Collections.Generic.List<long> _arrSuccMailID = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(3, Name=@"arrSuccMailID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> arrSuccMailID
    {
      get { return _arrSuccMailID; }
    }
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      get { return _nErrorCode ?? default(int); }
      set { _nErrorCode = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode != null; }
        set
        {
            // Presence toggle: on while absent stores 0, off while present clears.
            if(value == (_nErrorCode == null))
                _nErrorCode = value ? nErrorCode : (int?)null;
        }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
        set
        {
            // Same toggle for the role echoed in the reply.
            if(value == (_nRoleID == null))
                _nRoleID = value ? nRoleID : (long?)null;
        }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Request naming a role (tag 1) and one mail ID (tag 2), with the same presence rules as the
    /// detail request.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PDBDeleteMailReq")]
    public class PDBDeleteMailReq : global::ProtoBuf.IExtensible, IReq
    {
    
        private long? _nRoleID;
        private long? _nMailID;
        private global::ProtoBuf.IExtension extensionObject;
  
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set
            {
                // On while absent stores 0; off while present clears.
                if(value == (_nRoleID == null))
                    _nRoleID = value ? nRoleID : (long?)null;
            }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }
    
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nMailID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nMailID
        {
            get { return _nMailID ?? default(long); }
            set { _nMailID = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nMailIDSpecified
        {
            get { return _nMailID != null; }
            set
            {
                // An absent mail ID reads as 0 through nMailID. Only this flag shows whether it
                // was really sent.
                if(value == (_nMailID == null))
                    _nMailID = value ? nMailID : (long?)null;
            }
        }
        private bool ShouldSerializenMailID() { return nMailIDSpecified; }
        private void ResetnMailID() { nMailIDSpecified = false; }
        /// <summary>
        /// Explicit IExtensible hook backed by the lazily created extensionObject.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Reply with the same tags and types as the receive reply: error code 1, role 2, succeeded IDs
    /// 3.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PDBDeleteMailResp")]
    public class PDBDeleteMailResp : global::ProtoBuf.IExtensible, IResp
    {
    
        private int? _nErrorCode;
        private long? _nRoleID;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly list, never replaced. Its IDs are appended one tag 3 entry at a time as they
        /// are read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _arrSuccMailID = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(3, Name=@"arrSuccMailID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> arrSuccMailID
        {
            get { return _arrSuccMailID; }
        }
  
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set
            {
                // Switching on while absent stores 0, so a zero code is then sent explicitly.
                if(value == (_nErrorCode == null))
                    _nErrorCode = value ? nErrorCode : (int?)null;
            }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set
            {
                // Switching off while present clears the role back to absent.
                if(value == (_nRoleID == null))
                    _nRoleID = value ? nRoleID : (long?)null;
            }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }
        /// <summary>
        /// Keeps fields this class does not declare so they survive a read-then-write round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
} 
