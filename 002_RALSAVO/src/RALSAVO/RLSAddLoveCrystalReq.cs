/*
 * Holds a role id and a crystal count as a protobuf-net message that implements IReq. Each field
 * has a nullable backing store, so an unset field can be told apart from one set to zero. The
 * getter, the Specified flag and the ShouldSerialize and Reset pair all read or change that same
 * store.
 */
namespace RALSAVO {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSAddLoveCrystalReq")]
	public class RLSAddLoveCrystalReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		
		/// <summary>
		/// Null means the field was never assigned or was cleared. The getter then returns 0, so
		/// nRoleID alone cannot tell an absent id from an explicit 0.
		/// </summary>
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
			// Acts only when presence changes. Setting true on an absent field stores the getter's
			// 0, so 0 is then written; setting false on a present field drops the value. Assigning
			// the current state does nothing.
			set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		
		/// <summary>
		/// Any assignment through nLoveCrystalCnt marks the field present, even 0 or a negative
		/// count.
		/// </summary>
		private int? _nLoveCrystalCnt;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nLoveCrystalCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLoveCrystalCnt
		{
			get { return _nLoveCrystalCnt ?? default(int); }
			set { _nLoveCrystalCnt = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nLoveCrystalCntSpecified
		{
			get { return _nLoveCrystalCnt != null; }
			set { if (value == (_nLoveCrystalCnt == null)) _nLoveCrystalCnt = value ? this.nLoveCrystalCnt : (int?)null; }
		}
		private bool ShouldSerializenLoveCrystalCnt() { return nLoveCrystalCntSpecified; }
		private void ResetnLoveCrystalCnt() { nLoveCrystalCntSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
