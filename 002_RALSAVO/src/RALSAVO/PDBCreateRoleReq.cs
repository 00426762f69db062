/*
 * Carries a role-creation request as a protocol-buffer message for protobuf-net, and keeps track
 * of whether each scalar field is present separately from its value. Each field pairs a nullable
 * backing field with a public property whose getter falls back to a default. A Specified flag
 * reports and toggles presence, and ShouldSerialize/Reset methods defer to that flag so
 * protobuf-net writes only fields that hold a stored value. Fields not known to this contract are
 * kept in the extension object while decoding, so decoding and then re-encoding does not drop
 * them.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
    /// <summary>
    /// The contract name and the ProtoMember numbers 1 to 7 are the wire layout, so renumbering a
    /// member makes data that is already encoded decode into the wrong field or be skipped.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PDBCreateRoleReq")]
    public class PDBCreateRoleReq : IExtensible, IReq
    {

        /// <summary>
        /// A null backing field means the field is absent. The getters hide this by returning a
        /// default, so only the Specified properties tell an unset field apart from one set to that
        /// default.
        /// </summary>
        private string _szAccountID;
        private int? _nZoneID;
        private string _szRoleName;
        private Gender? _gender;
        private RoleType? _roleType;
        private int? _nSelect;
        private int? _nSource;

        private IExtension extensionObject;

        public PDBCreateRoleReq(){}

        /// <summary>
        /// Assigning null through the setter clears presence. Assigning an empty string marks the
        /// field present, and it is then written as a zero-length string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szAccountID
        {
            get { return _szAccountID ?? ""; }
            set { _szAccountID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szAccountIDSpecified
        {
            get { return _szAccountID != null; }
            // Changes state only when the requested presence differs from the current one. Setting
            // true on an absent field stores the getter's fallback, here an empty string. Setting
            // false on a present field nulls it. Every other combination does nothing, so a
            // present value is never overwritten.
            set
            { if (value == (_szAccountID == null)) _szAccountID = value ? szAccountID : null; }
        }
        /// <summary>
        /// protobuf-net matches ShouldSerialize and Reset methods to the property by name. Here
        /// they defer to the Specified flag, so an absent field is left out of the output and a
        /// reset makes it absent again.
        /// </summary>
        private bool ShouldSerializeszAccountID() { return szAccountIDSpecified; }
        private void ResetszAccountID() { szAccountIDSpecified = false; }

        /// <summary>
        /// TwosComplement writes the int as a plain varint: non-negative values stay short, but a
        /// negative zone id such as -1 takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nZoneID
        {
            get { return _nZoneID ?? default(int); }
            set { _nZoneID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nZoneIDSpecified
        {
            get { return _nZoneID != null; }
            // Turning presence on while the field is absent stores 0, the getter's fallback, so
            // setting nZoneIDSpecified to true on a fresh instance makes the message carry an
            // explicit zero.
            set
            { if (value == (_nZoneID == null)) _nZoneID = value ? nZoneID : (int?)null; }
        }
        private bool ShouldSerializenZoneID() { return nZoneIDSpecified; }
        private void ResetnZoneID() { nZoneIDSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szRoleName
        {
            get { return _szRoleName ?? ""; }
            set { _szRoleName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szRoleNameSpecified
        {
            get { return _szRoleName != null; }
            set
            { if (value == (_szRoleName == null)) _szRoleName = value ? szRoleName : null; }
        }
        private bool ShouldSerializeszRoleName() { return szRoleNameSpecified; }
        private void ResetszRoleName() { szRoleNameSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Gender gender
        {
            // An absent gender reads as enmGender_Unknown, and an explicitly stored
            // enmGender_Unknown reads the same. The two differ only in genderSpecified and in
            // whether the field is written.
            get { return _gender ?? Gender.enmGender_Unknown; }
            set { _gender = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool genderSpecified
        {
            get { return _gender != null; }
            set
            { if (value == (_gender == null)) _gender = value ? gender : (Gender?)null; }
        }
        private bool ShouldSerializegender() { return genderSpecified; }
        private void Resetgender() { genderSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RoleType roleType
        {
            // Same as gender: an absent role type reads as enmRoleType_Normal, so check
            // roleTypeSpecified to tell whether the value was actually set or received.
            get { return _roleType ?? RoleType.enmRoleType_Normal; }
            set { _roleType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleTypeSpecified
        {
            get { return _roleType != null; }
            set
            { if (value == (_roleType == null)) _roleType = value ? roleType : (RoleType?)null; }
        }
        private bool ShouldSerializeroleType() { return roleTypeSpecified; }
        private void ResetroleType() { roleTypeSpecified = false; }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nSelect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSelect
        {
            // An unset nSelect reads as 0 and is not written; an explicit 0 is written.
            get { return _nSelect ?? default(int); }
            set { _nSelect = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSelectSpecified
        {
            get { return _nSelect != null; }
            set
            { if (value == (_nSelect == null)) _nSelect = value ? nSelect : (int?)null; }
        }
        private bool ShouldSerializenSelect() { return nSelectSpecified; }
        private void ResetnSelect() { nSelectSpecified = false; }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nSource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSource
        {
            get { return _nSource ?? default(int); }
            set { _nSource = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSourceSpecified
        {
            get { return _nSource != null; }
            set
            { if (value == (_nSource == null)) _nSource = value ? nSource : (int?)null; }
        }
        private bool ShouldSerializenSource() { return nSourceSpecified; }
        private void ResetnSource() { nSourceSpecified = false; }

        /// <summary>
        /// protobuf-net uses this explicit implementation to hold fields it does not recognise. It
        /// returns the existing store, creating one only when createIfMissing is true, so a message
        /// with no unknown fields carries no extension storage.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
