#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace RALSAVO
{

    /// <summary>
    /// Request message whose field numbers 1 to 4 are its wire identity, so existing numbers must
    /// not change or be reused for other data. The C# property names can change freely because the
    /// Name values fix the contract names.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASDoActionReq")]
    public class GASDoActionReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        public GASDoActionReq() {}
        /// <summary>
        /// Null means the field was never set or was not on the wire. The getter then returns 0, so
        /// a role id of 0 and a missing one look the same unless nRoleIDSpecified is checked.
        /// </summary>
        private long? _nRoleID;
        /// <summary>
        /// TwosComplement writes the long as a plain varint, so small positive ids take few bytes
        /// but any negative id takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            // The setter acts only when the requested state differs from the current one. On a new
            // object, setting true stores this.nRoleID, which is the fallback 0, so a 0 is then
            // written. Setting false on a set field puts it back to null, and setting true when
            // already set keeps the stored value.
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerializenRoleID by its name pattern and writes field 1 only
        /// when it returns true; ResetnRoleID clears the field through the Specified setter.
        /// </summary>
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private ActionID? _actionID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"actionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActionID actionID
        {
            // An unset actionID reads as enmActionID_None, so code that must tell an absent action
            // from an explicit None has to check actionIDSpecified.
            get { return _actionID ?? ActionID.enmActionID_None; }
            set { _actionID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actionIDSpecified
        {
            get { return _actionID != null; }
            set { if (value == (_actionID == null)) _actionID = value ? this.actionID : (ActionID?)null; }
        }
        private bool ShouldSerializeactionID() { return actionIDSpecified; }
        private void ResetactionID() { actionIDSpecified = false; }

        /// <summary>
        /// Readonly and exposed without a setter, so callers fill the list in place and
        /// deserialization adds items into this same instance; the property is never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _arr32Params = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Repeated field with no presence flag: an empty list writes nothing, and elements go out
        /// in list order. arr64Params below works the same way with longs at field 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"arr32Params", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> arr32Params
        {
            get { return _arr32Params; }
        }

        private readonly global::System.Collections.Generic.List<long> _arr64Params = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(4, Name=@"arr64Params", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> arr64Params
        {
            get { return _arr64Params; }
        }

        /// <summary>
        /// Holds wire fields this contract does not declare, so a message that is read and written
        /// again keeps them. GetExtensionObject creates the holder only when createIfMissing is
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Response to the request above; nErrorCode takes field 1 here, which moves nRoleID to field
    /// 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASDoActionResp")]
    public class GASDoActionResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        public GASDoActionResp() {}
        private int? _nErrorCode;
        /// <summary>
        /// ZigZag maps signed values to small unsigned ones: -1 becomes 1 and 1 becomes 2. A
        /// negative error code therefore takes one byte instead of the ten TwosComplement would
        /// need.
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
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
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
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Notification carrying the request's action data plus nRoomIndex at field 2, which shifts
    /// actionID and the two lists to fields 3 to 5. Readers must use these numbers, not the
    /// request's.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASDoActionNoti")]
    public class GASDoActionNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {
        public GASDoActionNoti() {}
        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

        private ActionID? _actionID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"actionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActionID actionID
        {
            get { return _actionID ?? ActionID.enmActionID_None; }
            set { _actionID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actionIDSpecified
        {
            get { return _actionID != null; }
            set { if (value == (_actionID == null)) _actionID = value ? this.actionID : (ActionID?)null; }
        }
        private bool ShouldSerializeactionID() { return actionIDSpecified; }
        private void ResetactionID() { actionIDSpecified = false; }

        private readonly global::System.Collections.Generic.List<int> _arr32Params = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"arr32Params", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> arr32Params
        {
            get { return _arr32Params; }
        }

        private readonly global::System.Collections.Generic.List<long> _arr64Params = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(5, Name=@"arr64Params", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> arr64Params
        {
            get { return _arr64Params; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
