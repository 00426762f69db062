/*
 * Defines a protobuf-net request carrying a role ID and a button value. Each is an optional field
 * kept in a nullable backing field, so a field that was never set can be told apart from an
 * explicit 0. PDBButtunClickResp below repeats both values, but at tags 2 and 3 rather than 1 and
 * 2.
 */
using System;
using ProtoBuf;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PDBButtunClickReq")]
	public class PDBButtunClickReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
        /// <summary>
        /// Null means never set, and the field is left off the wire; any assigned value, even 0,
        /// marks it present.
        /// </summary>
        private long? _nRoleID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            // Acts only when the flag differs from current presence. True on an unset field stores
            // 0 so it will be written, and false on a set field clears it; any other call changes
            // nothing.
            set { if (value == (this._nRoleID == null)) this._nRoleID = value ? this.nRoleID : (long?)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset by name, so renaming the property means
        /// renaming these too.
        /// </summary>
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private int? _nButtun;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "nButtun", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		/// Holds wire fields that match no ProtoMember here; it is created only when
		/// GetExtensionObject is called with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
