/*
 * Defines protobuf-net message contracts for renaming a guild and for working with guild tasks:
 * requests that carry a role ID or task ID, responses that carry an error code and sometimes a
 * list of tasks or prize items, and notifications that carry names or a single task. Each optional
 * scalar is stored in a nullable or nullable-reference backing field, so "absent" and "set to zero
 * or empty" stay distinct. The serializer consults the paired ShouldSerialize and Reset methods to
 * decide what to write and how to clear it. Classes share no state; each instance keeps its own
 * store for fields it does not recognise.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace RALSAVO
{
    /// <summary>
    /// The contract name equals the class name, so renaming the class alone leaves the declared
    /// message name unchanged.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RLSSetGuildNameResp")]
    public class RLSSetGuildNameResp : IExtensible, IResp
    {
        /// <summary>
        /// Instances start with every field absent; a reader fills in only the fields that appear
        /// in the stream.
        /// </summary>
        public RLSSetGuildNameResp() {}
        
        /// <summary>
        /// A null value here means the error code was never set or was missing from the stream,
        /// which differs from an explicit 0.
        /// </summary>
        private int? _nErrorCode;
        /// <summary>
        /// ZigZag keeps small negative codes short: -1 encodes as 1 and 1 as 2, each one byte.
        /// Field number 1 is the wire identity, so changing it breaks compatibility with peers.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            // Reads 0 when absent, so callers that must tell absent from an explicit 0 need
            // nErrorCodeSpecified.
            get { return _nErrorCode ?? default(int); }
            // Any assignment marks the field present: after nErrorCode = 0, nErrorCodeSpecified is
            // true and field 1 is written with value 0.
            set { _nErrorCode = value; }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this presence flag out of XML output and property
        /// grids.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            // Acts only when the requested state differs from the current one. Setting true on an
            // absent field stores the getter's 0. Setting false clears it to null. Setting true
            // when the field is already present keeps the existing value.
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        /// <summary>
        /// Following the ShouldSerialize naming pattern, the serializer skips writing field 1 while
        /// it is absent.
        /// </summary>
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        /// <summary>
        /// Following the Reset naming pattern, this returns the field to absent instead of writing
        /// 0 into it.
        /// </summary>
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }
        
        /// <summary>
        /// Null means the name is absent, while an empty string is a present but empty name.
        /// </summary>
        private string _szGuildName;
        [ProtoMember(2, IsRequired = false, Name=@"szGuildName", DataFormat = DataFormat.Default)]
        public string szGuildName
        {
            // The getter never returns null; an absent name reads as an empty string.
            get { return _szGuildName ?? string.Empty; }
            // Assigning "" marks the field present and writes an empty string. Assigning null
            // makes it absent again.
            set { _szGuildName = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool szGuildNameSpecified
        {
            get { return _szGuildName != null; }
            // Setting true on an absent name stores the getter's empty string, so the field is
            // then written as an empty string.
            set { if (value == (_szGuildName == null)) _szGuildName = value ? this.szGuildName : (string)null; }
        }
        private bool ShouldSerializeszGuildName() { return szGuildNameSpecified; }
        private void ResetszGuildName() { szGuildNameSpecified = false; }
        /// <summary>
        /// Holds any fields in the stream that this class has no member for, so they survive a read
        /// followed by a write of the same instance.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through IExtensible. Passing
        /// createIfMissing false does not allocate a store.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries the new name and the previous name as two independent optional strings; either can
    /// be present without the other.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RLSSetGuildNameNoti")]
    public class RLSSetGuildNameNoti : IExtensible, INoti
    {
        public RLSSetGuildNameNoti() {}
        
        /// <summary>
        /// When absent, this reads as an empty string.
        /// </summary>
        private string _szNewGuildName;
        [ProtoMember(1, IsRequired = false, Name=@"szNewGuildName", DataFormat = DataFormat.Default)]
        public string szNewGuildName
        {
            get { return _szNewGuildName ?? string.Empty; }
            set { _szNewGuildName = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool szNewGuildNameSpecified
        {
            get { return _szNewGuildName != null; }
            set { if (value == (_szNewGuildName == null)) _szNewGuildName = value ? this.szNewGuildName : (string)null; }
        }
        private bool ShouldSerializeszNewGuildName() { return szNewGuildNameSpecified; }
        private void ResetszNewGuildName() { szNewGuildNameSpecified = false; }
        
        /// <summary>
        /// When absent, this also reads as an empty string, so checking szLastGuildNameSpecified is
        /// the only way to tell an unsent previous name from an empty one.
        /// </summary>
        private string _szLastGuildName;
        [ProtoMember(2, IsRequired = false, Name=@"szLastGuildName", DataFormat = DataFormat.Default)]
        public string szLastGuildName
        {
            get { return _szLastGuildName ?? string.Empty; }
            set { _szLastGuildName = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool szLastGuildNameSpecified
        {
            get { return _szLastGuildName != null; }
            set { if (value == (_szLastGuildName == null)) _szLastGuildName = value ? this.szLastGuildName : (string)null; }
        }
        private bool ShouldSerializeszLastGuildName() { return szLastGuildNameSpecified; }
        private void ResetszLastGuildName() { szLastGuildNameSpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The only field is a role ID; with it absent, the getter reports 0.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RLSGetGuildTaskReq")]
    public class RLSGetGuildTaskReq : IExtensible, IReq
    {
        public RLSGetGuildTaskReq() {}
        
        private long? _nRoleID;
        /// <summary>
        /// TwosComplement writes the raw varint: a role ID of 1 takes one byte, but any negative ID
        /// takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            // Setting this true on an absent ID stores 0, and field 1 is then written with value
            // 0.
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Pairs an error code with a list of guild member tasks under field 2.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RLSGetGuildTaskResp")]
    public class RLSGetGuildTaskResp : IExtensible, IResp
    {
        public RLSGetGuildTaskResp() {}
        
        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }
        
        /// <summary>
        /// The list is readonly, has no setter and is never null. The reader appends each decoded
        /// element to it, and a stream without field 2 leaves it empty. Repeated fields have no
        /// presence flag, so an empty list and an absent one look the same.
        /// </summary>
        private readonly List<GuildMemberTask> _arrTaskInfo = new List<GuildMemberTask>();
        [ProtoMember(2, Name=@"arrTaskInfo", DataFormat = DataFormat.Default)]
        public List<GuildMemberTask> arrTaskInfo
        {
            get { return _arrTaskInfo; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries only the task ID, typed int rather than long like the role IDs above.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RLSReceiveGuildTaskReq")]
    public class RLSReceiveGuildTaskReq : IExtensible, IReq
    {
        public RLSReceiveGuildTaskReq() {}
        
        private int? _nTaskID;
        /// <summary>
        /// A negative int task ID still takes ten bytes under TwosComplement, while an ID such as
        /// 300 takes two.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"nTaskID", DataFormat = DataFormat.TwosComplement)]
        public int nTaskID
        {
            get { return _nTaskID ?? default(int); }
            set { _nTaskID = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nTaskIDSpecified
        {
            get { return _nTaskID != null; }
            set { if (value == (_nTaskID == null)) _nTaskID = value ? this.nTaskID : (int?)null; }
        }
        private bool ShouldSerializenTaskID() { return nTaskIDSpecified; }
        private void ResetnTaskID() { nTaskIDSpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries only an error code, with no payload.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RLSReceiveGuildTaskResp")]
    public class RLSReceiveGuildTaskResp : IExtensible, IResp
    {
        public RLSReceiveGuildTaskResp() {}
        
        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Same shape and field number as RLSGetGuildTaskReq; only the contract name tells them apart
    /// on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RLSRefreshGuildTaskReq")]
    public class RLSRefreshGuildTaskReq : IExtensible, IReq
    {
        public RLSRefreshGuildTaskReq() {}
        
        private long? _nRoleID;
        [ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Same shape as RLSGetGuildTaskResp: an error code plus a task list under field 2.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RLSRefreshGuildTaskResp")]
    public class RLSRefreshGuildTaskResp : IExtensible, IResp
    {
        public RLSRefreshGuildTaskResp() {}
        
        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }
        
        /// <summary>
        /// Because there is no setter, replacing the contents means Clear followed by Add or
        /// AddRange on this same instance.
        /// </summary>
        private readonly List<GuildMemberTask> _arrTaskInfo = new List<GuildMemberTask>();
        [ProtoMember(2, Name=@"arrTaskInfo", DataFormat = DataFormat.Default)]
        public List<GuildMemberTask> arrTaskInfo
        {
            get { return _arrTaskInfo; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries only the task ID, encoded the same way as the other task requests.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RLSDropGuildTaskReq")]
    public class RLSDropGuildTaskReq : IExtensible, IReq
    {
        public RLSDropGuildTaskReq() {}
        
        private int? _nTaskID;
        [ProtoMember(1, IsRequired = false, Name=@"nTaskID", DataFormat = DataFormat.TwosComplement)]
        public int nTaskID
        {
            get { return _nTaskID ?? default(int); }
            set { _nTaskID = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nTaskIDSpecified
        {
            get { return _nTaskID != null; }
            set { if (value == (_nTaskID == null)) _nTaskID = value ? this.nTaskID : (int?)null; }
        }
        private bool ShouldSerializenTaskID() { return nTaskIDSpecified; }
        private void ResetnTaskID() { nTaskIDSpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries only an error code.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RLSDropGuildTaskResp")]
    public class RLSDropGuildTaskResp : IExtensible, IResp
    {
        public RLSDropGuildTaskResp() {}
        
        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries only the task ID; an unset ID is not written and reads as 0.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RLSForceCompleteGuildTaskReq")]
    public class RLSForceCompleteGuildTaskReq : IExtensible, IReq
    {
        public RLSForceCompleteGuildTaskReq() {}
        
        private int? _nTaskID;
        [ProtoMember(1, IsRequired = false, Name=@"nTaskID", DataFormat = DataFormat.TwosComplement)]
        public int nTaskID
        {
            get { return _nTaskID ?? default(int); }
            set { _nTaskID = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nTaskIDSpecified
        {
            get { return _nTaskID != null; }
            set { if (value == (_nTaskID == null)) _nTaskID = value ? this.nTaskID : (int?)null; }
        }
        private bool ShouldSerializenTaskID() { return nTaskIDSpecified; }
        private void ResetnTaskID() { nTaskIDSpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries only an error code.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RLSForceCompleteGuildTaskResp")]
    public class RLSForceCompleteGuildTaskResp : IExtensible, IResp
    {
        public RLSForceCompleteGuildTaskResp() {}
        
        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries only the task ID of the task whose prize is requested.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RLSGuildTaskGetPrizeReq")]
    public class RLSGuildTaskGetPrizeReq : IExtensible, IReq
    {
        public RLSGuildTaskGetPrizeReq() {}
        
        private int? _nTaskID;
        [ProtoMember(1, IsRequired = false, Name=@"nTaskID", DataFormat = DataFormat.TwosComplement)]
        public int nTaskID
        {
            get { return _nTaskID ?? default(int); }
            set { _nTaskID = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nTaskIDSpecified
        {
            get { return _nTaskID != null; }
            set { if (value == (_nTaskID == null)) _nTaskID = value ? this.nTaskID : (int?)null; }
        }
        private bool ShouldSerializenTaskID() { return nTaskIDSpecified; }
        private void ResetnTaskID() { nTaskIDSpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Pairs an error code with the list of prize items under field 2.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RLSGuildTaskGetPrizeResp")]
    public class RLSGuildTaskGetPrizeResp : IExtensible, IResp
    {
        public RLSGuildTaskGetPrizeResp() {}
        
        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }
        
        /// <summary>
        /// The list is readonly and never null. Decoding appends to it, so reading into a reused
        /// instance adds to any items already there.
        /// </summary>
        private readonly List<ItemBase> _arrPrizeList = new List<ItemBase>();
        [ProtoMember(2, Name=@"arrPrizeList", DataFormat = DataFormat.Default)]
        public List<ItemBase> arrPrizeList
        {
            get { return _arrPrizeList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries one optional task as a nested message; there is no Specified flag, so null alone
    /// marks it absent.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RLSCompleteTaskNoti")]
    public class RLSCompleteTaskNoti : IExtensible, INoti
    {
        public RLSCompleteTaskNoti() {}
        
        /// <summary>
        /// A null task is not written. The getter returns null rather than an empty task, so
        /// readers must check for null before use.
        /// </summary>
        private GuildMemberTask _stTaskInfo = null;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name=@"stTaskInfo", DataFormat = DataFormat.Default)]
        public GuildMemberTask stTaskInfo
        {
            get { return _stTaskInfo; }
            set { _stTaskInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Same shape as RLSCompleteTaskNoti; the two differ only by type and contract name.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RLSRefreshSingleGuildTaskNoti")]
    public class RLSRefreshSingleGuildTaskNoti : IExtensible, INoti
    {
        public RLSRefreshSingleGuildTaskNoti() {}
        
        /// <summary>
        /// Null means no task was sent, and the reader leaves it null when field 1 is missing.
        /// </summary>
        private GuildMemberTask _stTaskInfo = null;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name=@"stTaskInfo", DataFormat = DataFormat.Default)]
        public GuildMemberTask stTaskInfo
        {
            get { return _stTaskInfo; }
            set { _stTaskInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
