/*
 * Defines a protobuf-net request carrying a role ID and a response. The response returns an error
 * code, that role ID and a list of ItemExtra entries. Absent scalars read as 0 and are left off
 * the wire by way of the Specified and ShouldSerialize members. The list always exists and is
 * filled in place, both by callers and by decoding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace RALSAVO {
	#region Base Message

		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGetCartReq")]
		public partial class PDBGetCartReq : global::ProtoBuf.IExtensible ,global::ProtoBuf.IReq
		{
			private long? _nRoleID;
			private global::ProtoBuf.IExtension extensionObject;
			
			public PDBGetCartReq() {}
			global::ProtoBuf.IExtension	global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing){ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long nRoleID 
			{
				get { return (long)(_nRoleID == null ? default(long) : _nRoleID); }
				set { _nRoleID = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool nRoleIDSpecified 
			{
				get { return _nRoleID != null ;}
				set { if (value == (_nRoleID == null)) _nRoleID = value ? new long? (nRoleID) : null; }
			}
			/// <summary>
			/// protobuf-net calls this to decide whether to write tag 1. A request built without
			/// assigning nRoleID is sent with no role field at all.
			/// </summary>
			private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
			private void ResetnRoleID() { nRoleIDSpecified = false; }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGetCartResp")]
		public partial class PDBGetCartResp : global::ProtoBuf.IExtensible,global::ProtoBuf.IResp 
		{
			private int? _nErrorCode;
			private long? _nRoleID;
			/// <summary>
			/// This readonly list is never null. Each ItemExtra it holds is a separate embedded
			/// message, even one with none of its own fields set.
			/// </summary>
			private readonly global::System.Collections.Generic.List<ItemExtra> _arrItemExtra = new global::System.Collections.Generic.List<ItemExtra>();
			private global::ProtoBuf.IExtension extensionObject;
			
			public PDBGetCartResp() {}
			global::ProtoBuf.IExtension	global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing){ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			public int nErrorCode 
			{
				// This reads 0 when no error code arrived, so an omitted code and an explicit 0
				// look the same through this property.
				get { return (int)(_nErrorCode == null ? default(int) : _nErrorCode); }
				set { _nErrorCode = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool nErrorCodeSpecified 
			{
				get { return _nErrorCode != null ;}
				set { if (value == (_nErrorCode == null)) _nErrorCode = value ? new int? (nErrorCode) : null; }
			}
			private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
			private void ResetnErrorCode() { nErrorCodeSpecified = false; }

			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long nRoleID 
			{
				get { return (long)(_nRoleID == null ? default(long) : _nRoleID); }
				set { _nRoleID = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool nRoleIDSpecified 
			{
				get { return _nRoleID != null ;}
				set { if (value == (_nRoleID == null)) _nRoleID = value ? new long? (nRoleID) : null; }
			}
			private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
			private void ResetnRoleID() { nRoleIDSpecified = false; }

			/// <summary>
			/// DataFormat.Default on a message type writes each entry as a length-prefixed embedded
			/// message under tag 3, one per element, in list order.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, Name=@"arrItemExtra", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<ItemExtra> arrItemExtra
			{
			get { return _arrItemExtra; }
			}
			}
				#endregion

} //end namespace RALSAVO
