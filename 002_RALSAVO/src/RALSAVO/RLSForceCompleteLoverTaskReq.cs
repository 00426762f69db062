/*
 * Request with a single optional task id, following the nullable-field pattern used by the other
 * messages.
 */
namespace RALSAVO {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSForceCompleteLoverTaskReq")]
	public class RLSForceCompleteLoverTaskReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		
		/// <summary>
		/// Assigning any value, 0 included, makes nTaskIDSpecified true and causes the id to be
		/// serialized.
		/// </summary>
		private int? _nTaskID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nTaskID
		{
			get { return _nTaskID ?? default(int); }
			set { _nTaskID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nTaskIDSpecified
		{
			get { return _nTaskID != null; }
			// Setting the flag to true on an absent id stores 0; setting it to false clears the
			// id.
			set { if (value == (_nTaskID == null)) _nTaskID = value ? this.nTaskID : (int?)null; }
		}
		private bool ShouldSerializenTaskID() { return nTaskIDSpecified; }
		private void ResetnTaskID() { nTaskIDSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
