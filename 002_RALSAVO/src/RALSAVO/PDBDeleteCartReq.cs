/*
 * Defines a protobuf-net request and response that both carry a role ID and an item ID, with the
 * response also carrying an error code. Each scalar lives in a nullable backing field so that
 * whether it is present is tracked apart from its value. The public property reads 0 when the
 * field is absent, and the Specified flag reports or toggles presence. The ShouldSerialize and
 * Reset methods follow protobuf-net's naming pattern, so only present fields reach the wire.
 * Fields whose tags this class does not map are kept in extensionObject.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RALSAVO {
	#region Base Message

		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBDeleteCartReq")]
		public partial class PDBDeleteCartReq : global::ProtoBuf.IExtensible ,global::ProtoBuf.IReq
		{
			/// <summary>
			/// Null means the field was never assigned or read. Any assignment through nRoleID,
			/// even of 0, makes it present, so it is then written as tag 1.
			/// </summary>
			private long? _nRoleID;
			private int? _nItemID;
			/// <summary>
			/// Created only when needed, it holds wire fields with tags this class does not map, so
			/// they survive a read followed by a write.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			
			public PDBDeleteCartReq() {}
			/// <summary>
			/// Gives protobuf-net the extension store. With createIfMissing false, it can return
			/// null when no unknown fields were seen.
			/// </summary>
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
				// The state changes only when the flag disagrees with current presence. Setting
				// true on an absent field stores the getter's 0, and setting false clears the
				// field to null. Setting the state it already has does nothing, so a present value
				// is never overwritten by a repeated true.
				set { if (value == (_nRoleID == null)) _nRoleID = value ? new long? (nRoleID) : null; }
			}
			private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
			private void ResetnRoleID() { nRoleIDSpecified = false; }

			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int nItemID 
			{
				get { return (int)(_nItemID == null ? default(int) : _nItemID); }
				set { _nItemID = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool nItemIDSpecified 
			{
				get { return _nItemID != null ;}
				set { if (value == (_nItemID == null)) _nItemID = value ? new int? (nItemID) : null; }
			}
			private bool ShouldSerializenItemID() { return nItemIDSpecified; }
			private void ResetnItemID() { nItemIDSpecified = false; }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBDeleteCartResp")]
		public partial class PDBDeleteCartResp : global::ProtoBuf.IExtensible,global::ProtoBuf.IResp 
		{
			private int? _nErrorCode;
			private long? _nRoleID;
			private int? _nItemID;
			private global::ProtoBuf.IExtension extensionObject;
			
			public PDBDeleteCartResp() {}
			global::ProtoBuf.IExtension	global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing){ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			/// <summary>
			/// ZigZag keeps negative codes short on the wire. For example, -1 encodes as the varint
			/// 1 (one byte), where two's complement would take ten bytes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			public int nErrorCode 
			{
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

			/// <summary>
			/// The tags here are shifted by one from the request (role ID is 2, item ID is 3).
			/// Decoding one type's bytes as the other would therefore put values into the wrong
			/// properties.
			/// </summary>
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

			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int nItemID 
			{
				get { return (int)(_nItemID == null ? default(int) : _nItemID); }
				set { _nItemID = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool nItemIDSpecified 
			{
				get { return _nItemID != null ;}
				set { if (value == (_nItemID == null)) _nItemID = value ? new int? (nItemID) : null; }
			}
			private bool ShouldSerializenItemID() { return nItemIDSpecified; }
			private void ResetnItemID() { nItemIDSpecified = false; }
		}
	#endregion

} //end namespace RALSAVO
