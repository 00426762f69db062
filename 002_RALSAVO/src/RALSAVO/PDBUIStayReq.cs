/*
 * Defines the protobuf-net request that sends a role ID, a UIType value and an integer nTime. Each
 * field is optional and kept in a nullable backing field. An assigned 0 or enmUIType_None is still
 * written, while a value never assigned is left out.
 */
using System;
using ProtoBuf;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PDBUIStayReq")]
	public class PDBUIStayReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
        private long? _nRoleID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            // Reads 0 when unset; nRoleIDSpecified tells the two cases apart.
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

        /// <summary>
        /// Nullable enum, so "not sent" stays distinct from enmUIType_None.
        /// </summary>
        private UIType? _ui;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "ui", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UIType ui
        {
            get { return _ui ?? UIType.enmUIType_None; }
            set { _ui = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool uiSpecified
        {
            get { return this._ui != null; }
            // Setting true on an unset field stores enmUIType_None so the value is written, and
            // false clears it. Calls that match the current state do nothing.
            set { if (value == (this._ui == null)) this._ui = value ? this.ui : (UIType?)null; }
        }
        private bool ShouldSerializeui() { return uiSpecified; }
        private void Resetui() { uiSpecified = false; }

        private int? _nTime;

        /// <summary>
        /// TwosComplement varint, so a negative nTime would take ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "nTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTime
        {
            get { return _nTime ?? default(int); }
            set { _nTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTimeSpecified
        {
            get { return this._nTime != null; }
            set { if (value == (this._nTime == null)) this._nTime = value ? this.nTime : (int?)null; }
        }
        /// <summary>
        /// Returning false here keeps protobuf-net from writing nTime, so a request built without
        /// setting it omits tag 3 altogether.
        /// </summary>
        private bool ShouldSerializenTime() { return nTimeSpecified; }
        private void ResetnTime() { nTimeSpecified = false; }
		
		/// <summary>
		/// Fields not declared by this class are kept here, created only when asked for.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
