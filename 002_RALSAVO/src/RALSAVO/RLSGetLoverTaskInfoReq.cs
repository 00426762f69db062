/*
 * Request holding one optional role id, with the same presence handling as the other role-id
 * requests.
 */
namespace RALSAVO {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetLoverTaskInfoReq")]
	public class RLSGetLoverTaskInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		
		/// <summary>
		/// Null marks the id as unset; the getter then reports 0, and ShouldSerializenRoleID skips
		/// tag 1.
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
			// Setting the flag to false removes the id; setting it to true on a missing id stores
			// 0.
			set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
