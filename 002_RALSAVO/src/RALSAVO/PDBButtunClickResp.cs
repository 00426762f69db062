/*
 * Defines the protobuf-net reply to a button click: an error code plus the role ID and button
 * value. Every field follows one pattern: a nullable backing field, a getter that reads an unset
 * field as 0, and a Specified flag for presence. ShouldSerialize and Reset hooks make protobuf-net
 * write only the fields that are present.
 */
using System;
using ProtoBuf;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PDBButtunClickResp")]
	public class PDBButtunClickResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		/// <summary>
		/// ZigZag, unlike the TwosComplement used for the other fields, keeps negative codes short:
		/// -1 is written as varint 1 and 1 as 2, while a negative int in two's complement takes ten
		/// bytes. Reader and writer must use the same format for this tag.
		/// </summary>
		private int? _nErrorCode;
		 
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
		{
			// An unset code reads as 0, so check nErrorCodeSpecified to tell a missing code from
			// an explicit 0.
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

        private long? _nRoleID;

        /// <summary>
        /// Tag 2 here, while PDBButtunClickReq carries nRoleID at tag 1, so values must be copied
        /// between the two messages by property, not by tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return this._nRoleID != null; }
            set { if (value == (this._nRoleID == null)) this._nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private int? _nButtun;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "nButtun", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nButtun
        {
            get { return _nButtun ?? default(int); }
            set { _nButtun = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nButtunSpecified
        {
            get { return this._nButtun != null; }
            set { if (value == (this._nButtun == null)) this._nButtun = value ? this.nButtun : (int?)null; }
        }
        private bool ShouldSerializenButtun() { return nButtunSpecified; }
        private void ResetnButtun() { nButtunSpecified = false; }
		
		/// <summary>
		/// Unknown wire fields are kept here and allocated only on demand.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
