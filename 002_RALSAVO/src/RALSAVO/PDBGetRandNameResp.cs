/*
 * Defines the protobuf-net reply that carries an error code and a random name string. Both fields
 * are optional and are written only when set. They follow the same Specified, ShouldSerialize and
 * Reset pattern as the other messages here.
 */
using System;
using ProtoBuf;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PDBGetRandNameResp")]
	public class PDBGetRandNameResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		private int? _nErrorCode;
		 
		/// <summary>
		/// ZigZag keeps negative codes to a byte or two instead of the ten that two's complement
		/// needs.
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

        private string _szRandomName;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "szRandomName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szRandomName
        {
            // Reads as "" when unset, so an empty name and a missing one look the same unless
            // szRandomNameSpecified is checked.
            get { return _szRandomName ?? ""; }
            set { _szRandomName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szRandomNameSpecified
        {
            get { return this._szRandomName != null; }
            // On a fresh object, setting this true stores "" so an empty name is written; setting
            // it false on a set name clears it.
            set { if (value == (this._szRandomName == null)) this._szRandomName = value ? this.szRandomName : (string)null; }
        }
        private bool ShouldSerializeszRandomName() { return szRandomNameSpecified; }
        private void ResetszRandomName() { szRandomNameSpecified = false; }
		
		/// <summary>
		/// Unknown wire fields are kept here, created only when requested.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
