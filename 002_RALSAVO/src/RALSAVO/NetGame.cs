/*
 * Plain message types that protobuf-net converts to and from protocol buffer bytes; they hold data
 * and have no logic beyond tracking which fields are present. Each optional scalar has a nullable
 * backing field, a getter that falls back to a default, a Specified flag, and private
 * ShouldSerialize and Reset members that the serializer finds by name, so a field is written only
 * after it has been assigned. Repeated fields are read-only lists created with the object and
 * filled in place. Each class also keeps an extension object, so fields with undeclared tags
 * survive a read and rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
    /// <summary>
    /// The numbers in each ProtoMember, not the property names or their order, identify fields on
    /// the wire. Renumbering a member breaks exchange with peers that still use the old numbers.
    /// Serializable also opens the type to .NET runtime serialization of its private fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASKickPlayerNoti")]
    public class GASKickPlayerNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {
        /// <summary>
        /// Leaves every field unset, so a new instance serializes to no scalar fields at all;
        /// protobuf-net creates instances through this parameterless constructor and then applies
        /// the decoded fields.
        /// </summary>
        public GASKickPlayerNoti() { }

        /// <summary>
        /// Null means the field was never assigned or was missing from the decoded bytes, and this
        /// null is what keeps it off the wire; the plain long property cannot express that state.
        /// </summary>
        private long? _nRoleID;
        /// <summary>
        /// TwosComplement writes the value as a plain varint. Small positive ids stay short, but
        /// any negative value takes the full ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            // An unset field reads as 0, which looks the same as an explicit 0; check
            // nRoleIDSpecified when the difference matters.
            get { return _nRoleID ?? default(long); }
            // Any assignment, including 0, marks the field present, so it will be sent.
            set { _nRoleID = value; }
        }
        /// <summary>
        /// XmlIgnore keeps this flag out of XML output and Browsable(false) hides it from property
        /// grids; its value comes only from whether the backing field is null.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            // The condition is true only when the flag would change: value true while unset, or
            // false while set. Setting true on an unset field stores the getter's default, so
            // nRoleIDSpecified = true on a new object makes nRoleID an explicit 0 that gets
            // serialized. Setting false discards the stored value, and repeating the current state
            // leaves the value untouched.
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        /// <summary>
        /// protobuf-net looks for ShouldSerialize plus the member name before writing; returning
        /// false leaves tag 1 out of the output.
        /// </summary>
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        /// <summary>
        /// Reset plus the member name is the matching convention for returning the field to unset;
        /// it goes through the flag, so the backing field becomes null.
        /// </summary>
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// Kept separately from nRoleID, so a message can carry one id without the other, and each
        /// reads as 0 when absent.
        /// </summary>
        private long? _nVictimID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nVictimID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nVictimID
        {
            get { return _nVictimID ?? default(long); }
            set { _nVictimID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nVictimIDSpecified
        {
            get { return _nVictimID != null; }
            set { if (value == (_nVictimID == null)) _nVictimID = value ? this.nVictimID : (long?)null; }
        }
        private bool ShouldSerializenVictimID() { return nVictimIDSpecified; }
        private void ResetnVictimID() { nVictimIDSpecified = false; }

        /// <summary>
        /// A 32-bit index; with TwosComplement a negative index is sign-extended and costs ten
        /// bytes, unlike the ZigZag error codes further down.
        /// </summary>
        private int? _nRoomIndex;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRoomIndex
        {
            get { return _nRoomIndex ?? default(int); }
            set { _nRoomIndex = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoomIndexSpecified
        {
            get { return _nRoomIndex != null; }
            set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? this.nRoomIndex : (int?)null; }
        }
        private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
        private void ResetnRoomIndex() { nRoomIndexSpecified = false; }

        /// <summary>
        /// Stored as a nullable enum so that "not sent" stays distinct from any enum member; the
        /// value goes on the wire as its integer.
        /// </summary>
        private ExitRoomReason? _reason;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ExitRoomReason reason
        {
            // An unset reason reads as enmExitRoomReason_Normal, so a receiver cannot tell a
            // missing reason from an explicit Normal without checking reasonSpecified.
            get { return _reason ?? ExitRoomReason.enmExitRoomReason_Normal; }
            set { _reason = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reasonSpecified
        {
            get { return _reason != null; }
            // Turning this flag on for an unset field stores enmExitRoomReason_Normal, which is
            // then written out.
            set { if (value == (_reason == null)) _reason = value ? this.reason : (ExitRoomReason?)null; }
        }
        private bool ShouldSerializereason() { return reasonSpecified; }
        private void Resetreason() { reasonSpecified = false; }

        /// <summary>
        /// Created lazily and only through GetExtensionObject; it holds the raw data of
        /// unrecognised tags, so re-serializing forwards them unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it stays off the public surface. The library
        /// helper allocates the store through the ref when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tags 1 to 3 here are separate from the notification class below, which puts nRoomIndex at
    /// tag 2 and moves the same string fields to 3 and 4. Code that copies fields between the two
    /// must match them by name, not by tag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASSetRoomBaseInfoReq")]
    public class GASSetRoomBaseInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        public GASSetRoomBaseInfoReq() { }

        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// DataFormat.Default writes a string as length-prefixed UTF-8.
        /// </summary>
        private string _szRoomName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"szRoomName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szRoomName
        {
            // Unset reads as the empty string, never null, so callers need no null check but also
            // cannot see that the name is missing; szRoomNameSpecified can.
            get { return _szRoomName ?? ""; }
            // Assigning null clears the field and makes it unset again. The value-typed properties
            // differ: every assignment to them marks the field present.
            set { _szRoomName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szRoomNameSpecified
        {
            get { return _szRoomName != null; }
            // Turning the flag on for an unset string stores "", so an empty name is then written
            // explicitly; turning it off drops whatever text was held.
            set { if (value == (_szRoomName == null)) _szRoomName = value ? this.szRoomName : (string)null; }
        }
        private bool ShouldSerializeszRoomName() { return szRoomNameSpecified; }
        private void ResetszRoomName() { szRoomNameSpecified = false; }

        private string _szPassword;
        /// <summary>
        /// An empty string and an absent field read the same here; only szPasswordSpecified tells
        /// them apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"szPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szPassword
        {
            get { return _szPassword ?? ""; }
            set { _szPassword = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szPasswordSpecified
        {
            get { return _szPassword != null; }
            set { if (value == (_szPassword == null)) _szPassword = value ? this.szPassword : (string)null; }
        }
        private bool ShouldSerializeszPassword() { return szPasswordSpecified; }
        private void ResetszPassword() { szPasswordSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// nErrorCode takes tag 1 and nRoleID moves to tag 2, a different layout from the request
    /// above.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASSetRoomBaseInfoResp")]
    public class GASSetRoomBaseInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        public GASSetRoomBaseInfoResp() { }

        private int? _nErrorCode;
        /// <summary>
        /// ZigZag maps signed values to unsigned before the varint, so small negatives stay short:
        /// -1 becomes 1 and takes one byte instead of ten. Both sides must agree on the format for
        /// each tag, because the TwosComplement fields decode differently.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            // Unset reads as 0. Which codes mean success is not decided here, so use
            // nErrorCodeSpecified to see whether a code was actually sent.
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Four tags against the request's three: nRoomIndex sits at tag 2, which shifts szRoomName and
    /// szPassword to 3 and 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASSetRoomBaseInfoNoti")]
    public class GASSetRoomBaseInfoNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {
        public GASSetRoomBaseInfoNoti() { }

        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// The request has no room index. Here it is carried separately and reads as 0 when absent.
        /// </summary>
        private int? _nRoomIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRoomIndex
        {
            get { return _nRoomIndex ?? default(int); }
            set { _nRoomIndex = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoomIndexSpecified
        {
            get { return _nRoomIndex != null; }
            set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? this.nRoomIndex : (int?)null; }
        }
        private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
        private void ResetnRoomIndex() { nRoomIndexSpecified = false; }

        private string _szRoomName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"szRoomName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szRoomName
        {
            get { return _szRoomName ?? ""; }
            set { _szRoomName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szRoomNameSpecified
        {
            get { return _szRoomName != null; }
            set { if (value == (_szRoomName == null)) _szRoomName = value ? this.szRoomName : (string)null; }
        }
        private bool ShouldSerializeszRoomName() { return szRoomNameSpecified; }
        private void ResetszRoomName() { szRoomNameSpecified = false; }

        private string _szPassword;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"szPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szPassword
        {
            get { return _szPassword ?? ""; }
            set { _szPassword = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szPasswordSpecified
        {
            get { return _szPassword != null; }
            set { if (value == (_szPassword == null)) _szPassword = value ? this.szPassword : (string)null; }
        }
        private bool ShouldSerializeszPassword() { return szPasswordSpecified; }
        private void ResetszPassword() { szPasswordSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Apart from nRoleID, this message holds only two repeated fields. Repeated fields have no
    /// Specified flag and no ShouldSerialize member.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASSetRoomParamReq")]
    public class GASSetRoomParamReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        public GASSetRoomParamReq() { }

        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// Readonly and created with the object, so it is never null. An empty list writes nothing,
        /// so after a round trip an empty list and an absent field look the same.
        /// </summary>
        private readonly List<ParamType> _arrParamType = new List<ParamType>();
        /// <summary>
        /// Each ParamType element is written as its enum integer. Packed encoding is not requested,
        /// so each element goes out with its own tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"arrParamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<ParamType> arrParamType
        {
            // Getter only: callers add to or clear the existing list instead of replacing it.
            get { return _arrParamType; }
        }

        /// <summary>
        /// A second list, independent of the first. The class does not check that its length
        /// matches arrParamType, so any pairing of the two is up to the code that fills them.
        /// </summary>
        private readonly List<int> _arrParams = new List<int>();
        [global::ProtoBuf.ProtoMember(3, Name = @"arrParams", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> arrParams
        {
            get { return _arrParams; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same layout as GASSetRoomBaseInfoResp: a ZigZag error code at tag 1 and the role id at tag
    /// 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASSetRoomParamResp")]
    public class GASSetRoomParamResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        public GASSetRoomParamResp() { }

        private int? _nErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Repeats the request's two lists at tags 3 and 4 and adds nRoomIndex at tag 2, so the list
    /// tags are one higher than in GASSetRoomParamReq.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASSetRoomParamNoti")]
    public class GASSetRoomParamNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {
        public GASSetRoomParamNoti() { }

        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private int? _nRoomIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRoomIndex
        {
            get { return _nRoomIndex ?? default(int); }
            set { _nRoomIndex = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoomIndexSpecified
        {
            get { return _nRoomIndex != null; }
            set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? this.nRoomIndex : (int?)null; }
        }
        private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
        private void ResetnRoomIndex() { nRoomIndexSpecified = false; }

        /// <summary>
        /// Decoding appends to this list, so deserializing into an instance that already holds
        /// elements adds to them instead of replacing them.
        /// </summary>
        private readonly List<ParamType> _arrParamType = new List<ParamType>();
        [global::ProtoBuf.ProtoMember(3, Name = @"arrParamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<ParamType> arrParamType
        {
            get { return _arrParamType; }
        }

        private readonly List<int> _arrParams = new List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"arrParams", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> arrParams
        {
            get { return _arrParams; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries an enum choice and a second role id, each tracked for presence separately from
    /// nRoleID.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASUpdateGameMeansReq")]
    public class GASUpdateGameMeansReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        public GASUpdateGameMeansReq() { }

        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private GameMeans? _gameMeans;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"gameMeans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameMeans gameMeans
        {
            // Unset reads as enmGameMeans_Play, so sending nothing and sending Play look the same
            // to a receiver that reads only the property.
            get { return _gameMeans ?? GameMeans.enmGameMeans_Play; }
            set { _gameMeans = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gameMeansSpecified
        {
            get { return _gameMeans != null; }
            // Setting the flag to true on an unset field stores enmGameMeans_Play explicitly, and
            // it is then serialized.
            set { if (value == (_gameMeans == null)) _gameMeans = value ? this.gameMeans : (GameMeans?)null; }
        }
        private bool ShouldSerializegameMeans() { return gameMeansSpecified; }
        private void ResetgameMeans() { gameMeansSpecified = false; }

        /// <summary>
        /// A second 64-bit id at tag 3. An unset value reads as 0, so check nDestRoleSpecified
        /// before treating 0 as a real role.
        /// </summary>
        private long? _nDestRole;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nDestRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nDestRole
        {
            get { return _nDestRole ?? default(long); }
            set { _nDestRole = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDestRoleSpecified
        {
            get { return _nDestRole != null; }
            set { if (value == (_nDestRole == null)) _nDestRole = value ? this.nDestRole : (long?)null; }
        }
        private bool ShouldSerializenDestRole() { return nDestRoleSpecified; }
        private void ResetnDestRole() { nDestRoleSpecified = false; }

        /// <summary>
        /// Keeps data for unknown tags, so fields this type does not declare pass through it
        /// unchanged on re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
