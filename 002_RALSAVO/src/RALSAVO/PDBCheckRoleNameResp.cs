/*
 * Defines the protobuf-net reply to a role name check: an error code, a CheckNameRet result, and
 * the role name and zone ID echoed at tags 3 and 4. Each field has a nullable backing store, a
 * getter with a fallback and a Specified flag for presence. protobuf-net finds the ShouldSerialize
 * and Reset methods by name, so only fields that were set are written.
 */
using System;
using ProtoBuf;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PDBCheckRoleNameResp")]
	public class PDBCheckRoleNameResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		private int? _nErrorCode;
		 
		/// <summary>
		/// ZigZag keeps negative codes short (-1 becomes 1, 1 becomes 2); the other side must
		/// decode this tag the same way.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
		{
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return this._nErrorCode != null; }
			set { if (value == (this._nErrorCode == null)) this._nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// Nullable enum, so a missing result can be told apart from any enum value.
        /// </summary>
        private CheckNameRet? _ret;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public CheckNameRet ret
        {
            // An unset result reads as enmCheckNameRet_Succ. A reader that trusts ret alone would
            // take a reply without this field as that value, so check retSpecified when the
            // difference matters.
            get { return _ret ?? CheckNameRet.enmCheckNameRet_Succ; }
            set { _ret = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool retSpecified
        {
            get { return this._ret != null; }
            // Setting true on an unset field stores enmCheckNameRet_Succ, the same fallback the
            // getter gives, and from then on the field is written.
            set { if (value == (this._ret == null)) this._ret = value ? this.ret : (CheckNameRet?)null; }
        }
        private bool ShouldSerializeret() { return retSpecified; }
        private void Resetret() { retSpecified = false; }

        private string _szRoleName;

        /// <summary>
        /// Tag 3 here but tag 1 in PDBCheckRoleNameReq. Tag numbers are what go on the wire, so
        /// changing one breaks reading messages from the other side.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "szRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
            set { if (value == (this._szRoleName == null)) this._szRoleName = value ? this.szRoleName : (string)null; }
        }
        private bool ShouldSerializeszRoleName() { return szRoleNameSpecified; }
        private void ResetszRoleName() { szRoleNameSpecified = false; }

        private int? _nZoneID;

        /// <summary>
        /// Zone ID at tag 4, plain varint; an unset value reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "nZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		/// Fields this class does not declare land here, allocated on demand.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
