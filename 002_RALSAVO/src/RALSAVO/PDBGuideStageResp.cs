/*
 * Defines the protobuf-net reply carrying an error code, a role ID and a GuideStage value. Every
 * field is optional: a nullable backing field holds it, and the getter substitutes a fallback when
 * it is unset. protobuf-net calls the ShouldSerialize methods, so unset fields are left out of the
 * output.
 */
using System;
using ProtoBuf;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PDBGuideStageResp")]
	public class PDBGuideStageResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		private int? _nErrorCode;
		 
		/// <summary>
		/// ZigZag encoding: small negative codes stay short, and both sides must agree on it for
		/// tag 1.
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

        private long? _nRoleID;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            // An unset role ID reads as 0.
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
        /// Nullable, so a reply without a stage can be told apart from one that explicitly sends
        /// enmGuideStage_None.
        /// </summary>
        private GuideStage? _guideStage;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "guideStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GuideStage guideStage
        {
            // Unset reads as enmGuideStage_None; guideStageSpecified is the only way to tell that
            // from an explicit value.
            get { return _guideStage ?? GuideStage.enmGuideStage_None; }
            set { _guideStage = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool guideStageSpecified
        {
            get { return this._guideStage != null; }
            // Worked case: on a new object, guideStageSpecified = true finds _guideStage null,
            // stores enmGuideStage_None and makes the field be written. A second true call does
            // nothing, and false then clears it.
            set { if (value == (this._guideStage == null)) this._guideStage = value ? this.guideStage : (GuideStage?)null; }
        }
        private bool ShouldSerializeguideStage() { return guideStageSpecified; }
        private void ResetguideStage() { guideStageSpecified = false; }
		
		/// <summary>
		/// Holds fields not declared here, allocated on demand.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
