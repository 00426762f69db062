/*
 * Defines the protobuf-net request that sends a role name and a zone ID for checking. Both fields
 * are optional: a null backing field means unset and is skipped when serializing. The getters turn
 * an unset field into an empty string or 0.
 */
using System;
using ProtoBuf;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PDBCheckRoleNameReq")]
	public class PDBCheckRoleNameReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		/// <summary>
		/// Assigning null through szRoleName makes the field unset again, while assigning "" marks
		/// it present and writes an empty string.
		/// </summary>
		private string _szRoleName;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "szRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szRoleName
        {
            get { return _szRoleName ?? ""; }
            set { _szRoleName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szRoleNameSpecified
        {
            get { return this._szRoleName != null; }
            // Turning the flag on for an unset name stores "", so an empty string is then sent;
            // turning it off drops the name.
            set { if (value == (this._szRoleName == null)) this._szRoleName = value ? this.szRoleName : (string)null; }
        }
        private bool ShouldSerializeszRoleName() { return szRoleNameSpecified; }
        private void ResetszRoleName() { szRoleNameSpecified = false; }

        private int? _nZoneID;

        /// <summary>
        /// TwosComplement writes a plain varint, which is compact for non-negative zone IDs, but a
        /// negative value costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "nZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nZoneID
        {
            get { return _nZoneID ?? default(int); }
            set { _nZoneID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nZoneIDSpecified
        {
            get { return this._nZoneID != null; }
            set { if (value == (this._nZoneID == null)) this._nZoneID = value ? this.nZoneID : (int?)null; }
        }
        private bool ShouldSerializenZoneID() { return nZoneIDSpecified; }
        private void ResetnZoneID() { nZoneIDSpecified = false; }
		
		/// <summary>
		/// Keeps fields this class does not declare, created lazily.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
