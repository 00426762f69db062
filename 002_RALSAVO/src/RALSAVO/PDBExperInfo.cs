/*
 * Holds three protobuf-net messages: a request naming a role, a response, and a notification. The
 * response returns an error code, the role, two counters and a list of item IDs; the notification
 * carries the role, a reset count and item IDs. Scalars sit in nullable backing fields, so absent
 * values read as 0 and are not written, and the Specified properties expose and toggle that
 * presence. Each item list is created with its object and exposed only through a getter, so
 * callers fill it in place and decoding appends to that same list. The notification numbers its
 * fields differently from the response.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace RALSAVO {
	#region Base Message

		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBExperInfoReq")]
		public partial class PDBExperInfoReq : global::ProtoBuf.IExtensible ,global::ProtoBuf.IReq
		{
			private long? _nRoleID;
			private global::ProtoBuf.IExtension extensionObject;
			
			public PDBExperInfoReq() {}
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
				// For example, with the field absent, setting nRoleIDSpecified to true stores 0,
				// and the field is then written as tag 1 with value 0. Setting it to false
				// afterwards returns it to null.
				set { if (value == (_nRoleID == null)) _nRoleID = value ? new long? (nRoleID) : null; }
			}
			private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
			private void ResetnRoleID() { nRoleIDSpecified = false; }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBExperInfoResp")]
		public partial class PDBExperInfoResp : global::ProtoBuf.IExtensible,global::ProtoBuf.IResp 
		{
			private int? _nErrorCode;
			private long? _nRoleID;
			private int? _nTotalTimes;
			private int? _nResetTimes;
			/// <summary>
			/// The list is readonly and created here, so arrItemID is never null. An empty list
			/// writes nothing, and after decoding it reads as empty rather than missing.
			/// </summary>
			private readonly global::System.Collections.Generic.List<int> _arrItemID = new global::System.Collections.Generic.List<int>();
			private global::ProtoBuf.IExtension extensionObject;
			
			public PDBExperInfoResp() {}
			global::ProtoBuf.IExtension	global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing){ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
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

			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nTotalTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int nTotalTimes 
			{
				get { return (int)(_nTotalTimes == null ? default(int) : _nTotalTimes); }
				set { _nTotalTimes = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool nTotalTimesSpecified 
			{
				get { return _nTotalTimes != null ;}
				set { if (value == (_nTotalTimes == null)) _nTotalTimes = value ? new int? (nTotalTimes) : null; }
			}
			private bool ShouldSerializenTotalTimes() { return nTotalTimesSpecified; }
			private void ResetnTotalTimes() { nTotalTimesSpecified = false; }

			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nResetTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int nResetTimes 
			{
				// This reads 0 both when the reset count really is zero and when it was not sent.
				// Check nResetTimesSpecified to tell the two apart.
				get { return (int)(_nResetTimes == null ? default(int) : _nResetTimes); }
				set { _nResetTimes = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool nResetTimesSpecified 
			{
				get { return _nResetTimes != null ;}
				set { if (value == (_nResetTimes == null)) _nResetTimes = value ? new int? (nResetTimes) : null; }
			}
			private bool ShouldSerializenResetTimes() { return nResetTimesSpecified; }
			private void ResetnResetTimes() { nResetTimesSpecified = false; }

			/// <summary>
			/// IsPacked is not set, so each ID is written as its own tag-5 varint. A negative ID in
			/// two's complement costs ten bytes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(5, Name=@"arrItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public global::System.Collections.Generic.List<int> arrItemID
			{
			// The property is get-only, so decoding into an instance that already holds IDs adds
			// to them instead of replacing them. Clear the list before reusing an object.
			get { return _arrItemID; }
			}
			}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBExperInfoNoti")]
		public partial class PDBExperInfoNoti : global::ProtoBuf.IExtensible ,global::ProtoBuf.INoti
		{
			private long? _nRoleID;
			private int? _nResetTimes;
			/// <summary>
			/// This list is separate from the response's. Because the property cannot be assigned,
			/// building a notification from a response means copying the IDs into it.
			/// </summary>
			private readonly global::System.Collections.Generic.List<int> _arrItemID = new global::System.Collections.Generic.List<int>();
			private global::ProtoBuf.IExtension extensionObject;
			
			public PDBExperInfoNoti() {}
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
			private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
			private void ResetnRoleID() { nRoleIDSpecified = false; }

			/// <summary>
			/// This field is tag 2 here, whereas the response uses tag 4 for the same name. Bytes
			/// of one type therefore do not decode field-for-field as the other.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nResetTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int nResetTimes 
			{
				get { return (int)(_nResetTimes == null ? default(int) : _nResetTimes); }
				set { _nResetTimes = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool nResetTimesSpecified 
			{
				get { return _nResetTimes != null ;}
				set { if (value == (_nResetTimes == null)) _nResetTimes = value ? new int? (nResetTimes) : null; }
			}
			private bool ShouldSerializenResetTimes() { return nResetTimesSpecified; }
			private void ResetnResetTimes() { nResetTimesSpecified = false; }

			/// <summary>
			/// Like the response's list, it is written unpacked under tag 3, one entry per ID, and
			/// nothing is written when it is empty.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, Name=@"arrItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public global::System.Collections.Generic.List<int> arrItemID
			{
			get { return _arrItemID; }
			}
			}
	#endregion

} //end namespace RALSAVO
