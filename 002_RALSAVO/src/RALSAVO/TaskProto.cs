/*
 * Defines protobuf-net contracts for task traffic: a request carrying a role ID answered by a
 * TaskInfo list, request/response pairs keyed by a task ID, and a notification with task, prize
 * and score data. Every scalar is optional and kept in a nullable backing field with a matching
 * Specified flag and a ShouldSerialize/Reset pair that protobuf-net uses to skip unset fields.
 * Repeated fields are readonly lists filled in place during decoding. Responses put a ZigZag error
 * code at field 1, while the other integers use plain two's complement varints, and each message
 * keeps unrecognized fields in its extension slot.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
	/// <summary>
	/// Carries only field 1, a 64-bit role ID; while nRoleIDSpecified is false the message encodes
	/// empty apart from any kept extension data.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"TSKGetCompleteTaskReq")]
	[Serializable]
	public class TSKGetCompleteTaskReq : IExtensible, IReq
	{
		private long? _nRoleID;
		/// <summary>
		/// TwosComplement writes non-negative IDs as plain varints, so 300 takes two bytes, while a
		/// negative ID would take ten bytes.
		/// </summary>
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
			// Turning the flag on for an unset ID stores 0 and so sends 0; turning it off drops
			// whatever ID was set.
			set { if(value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
		}
		/// <summary>
		/// protobuf-net finds these by name: field 1 is written only while the flag is true, and
		/// Reset sets it back to absent.
		/// </summary>
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }

		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Response pairing an optional ZigZag error code with a repeated TaskInfo list.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"TSKGetCompleteTaskResp")]
	[Serializable]
	public class TSKGetCompleteTaskResp : IExtensible, IResp
	{
        /// <summary>
        /// Holder for unknown fields, created lazily through GetExtensionObject.
        /// </summary>
        private IExtension extensionObject;

		private int? _nErrorCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			// An unset code reads as 0, so check nErrorCodeSpecified before treating 0 as a
			// received value.
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			set { if(value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		/// <summary>
		/// Exposed without a setter, so callers add or clear items in place rather than swapping
		/// the list.
		/// </summary>
		private readonly List<TaskInfo> _arrTaskList = new List<TaskInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"arrTaskList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<TaskInfo> arrTaskList
		{
			get { return _arrTaskList; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Notification with three optional ints, two repeated lists and two more optional ints at
	/// fields 6 and 7. Any subset may be present, and each unset int reads as 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"TSKCompleteTaskNoti")]
	[Serializable]
	public class TSKCompleteTaskNoti : IExtensible, INoti
	{
        private IExtension extensionObject;

		private int? _nTaskID;
		/// <summary>
		/// All ints here use TwosComplement, so -1 costs ten bytes on the wire, while 0 to 127 cost
		/// one.
		/// </summary>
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
			// Uses the same flip-only setter; assigning nTaskID directly already marks it as
			// specified, even when the value is 0.
			set { if(value == (_nTaskID == null)) _nTaskID = value ? this.nTaskID : (int?)null; }
		}
		private bool ShouldSerializenTaskID() { return nTaskIDSpecified; }
		private void ResetnTaskID() { nTaskIDSpecified = false; }

		private int? _nTaskGate;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nTaskGate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nTaskGate
		{
			// An absent value and an explicit 0 both read as 0 here; only nTaskGateSpecified keeps
			// them apart.
			get { return _nTaskGate ?? default(int); }
			set { _nTaskGate = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nTaskGateSpecified
		{
			get { return _nTaskGate != null; }
			set { if(value == (_nTaskGate == null)) _nTaskGate = value ? this.nTaskGate : (int?)null; }
		}
		private bool ShouldSerializenTaskGate() { return nTaskGateSpecified; }
		private void ResetnTaskGate() { nTaskGateSpecified = false; }

		/// <summary>
		/// Field 3; like the other optional ints it is omitted when never assigned.
		/// </summary>
		private int? _nTaskStar;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nTaskStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nTaskStar
		{
			get { return _nTaskStar ?? default(int); }
			set { _nTaskStar = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nTaskStarSpecified
		{
			get { return _nTaskStar != null; }
			set { if(value == (_nTaskStar == null)) _nTaskStar = value ? this.nTaskStar : (int?)null; }
		}
		private bool ShouldSerializenTaskStar() { return nTaskStarSpecified; }
		private void ResetnTaskStar() { nTaskStarSpecified = false; }

		/// <summary>
		/// Field 4 is repeated: each TaskInfo becomes its own entry, and decoding appends to
		/// whatever the list already holds.
		/// </summary>
		private readonly List<TaskInfo> _arrTaskList = new List<TaskInfo>();
		[global::ProtoBuf.ProtoMember(4, Name=@"arrTaskList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<TaskInfo> arrTaskList
		{
			get { return _arrTaskList; }
		}

		/// <summary>
		/// Field 5 repeats ItemBase entries the same way, and an empty list writes no field 5 at
		/// all.
		/// </summary>
		private readonly List<ItemBase> _arrPrizeList = new List<ItemBase>();
		[global::ProtoBuf.ProtoMember(5, Name=@"arrPrizeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ItemBase> arrPrizeList
		{
			get { return _arrPrizeList; }
		}

		private int? _MissionResult;
		/// <summary>
		/// Name only labels the member; the binary wire format uses field number 6, so renaming the
		/// property does not change the encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"MissionResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MissionResult
		{
			get { return _MissionResult ?? default(int); }
			set { _MissionResult = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool MissionResultSpecified
		{
			get { return _MissionResult != null; }
			set { if(value == (_MissionResult == null)) _MissionResult = value ? this.MissionResult : (int?)null; }
		}
		private bool ShouldSerializeMissionResult() { return MissionResultSpecified; }
		private void ResetMissionResult() { MissionResultSpecified = false; }

		private int? _nActionScore;
		/// <summary>
		/// Field 7, the last in the message; a value such as 250 encodes as a two-byte varint after
		/// its tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nActionScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nActionScore
		{
			get { return _nActionScore ?? default(int); }
			set { _nActionScore = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nActionScoreSpecified
		{
			get { return _nActionScore != null; }
			set { if(value == (_nActionScore == null)) _nActionScore = value ? this.nActionScore : (int?)null; }
		}
		private bool ShouldSerializenActionScore() { return nActionScoreSpecified; }
		private void ResetnActionScore() { nActionScoreSpecified = false; }
        /// <summary>
        /// Returns the shared extension slot, creating it only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request naming a single task by its ID at field 1.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"TSKReceiveTaskReq")]
	[Serializable]
	public class TSKReceiveTaskReq : IExtensible, IReq
	{
        private IExtension extensionObject;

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
			set { if(value == (_nTaskID == null)) _nTaskID = value ? this.nTaskID : (int?)null; }
		}
		private bool ShouldSerializenTaskID() { return nTaskIDSpecified; }
		private void ResetnTaskID() { nTaskIDSpecified = false; }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Response with an error code at field 1 and an optional frontTaskID at field 2, each encoded
	/// only when set.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"TSKReceiveTaskResp")]
	[Serializable]
	public class TSKReceiveTaskResp : IExtensible, IResp
	{
        private IExtension extensionObject;

		private int? _nErrorCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			set { if(value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		/// <summary>
		/// Two's complement varint; when frontTaskIDSpecified is false the getter returns 0, which
		/// a reader cannot tell from a sent 0 without checking that flag.
		/// </summary>
		private int? _frontTaskID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"frontTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int frontTaskID
		{
			get { return _frontTaskID ?? default(int); }
			set { _frontTaskID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool frontTaskIDSpecified
		{
			get { return _frontTaskID != null; }
			set { if(value == (_frontTaskID == null)) _frontTaskID = value ? this.frontTaskID : (int?)null; }
		}
		private bool ShouldSerializefrontTaskID() { return frontTaskIDSpecified; }
		private void ResetfrontTaskID() { frontTaskIDSpecified = false; }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request carrying one task ID, shaped exactly like TSKReceiveTaskReq but under its own
	/// contract name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"TSKGetPrizeReq")]
	[Serializable]
	public class TSKGetPrizeReq : IExtensible, IReq
	{
        private IExtension extensionObject;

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
			set { if(value == (_nTaskID == null)) _nTaskID = value ? this.nTaskID : (int?)null; }
		}
		private bool ShouldSerializenTaskID() { return nTaskIDSpecified; }
		private void ResetnTaskID() { nTaskIDSpecified = false; }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Response holding an optional task ID beside the error code, followed by repeated ItemBase
	/// and TaskInfo lists at fields 3 and 4.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"TSKGetPrizeResp")]
	[Serializable]
	public class TSKGetPrizeResp : IExtensible, IResp
	{
        private IExtension extensionObject;

		private int? _nErrorCode;
		/// <summary>
		/// ZigZag here but TwosComplement for nTaskID; each field's format is fixed per number, and
		/// both sides must agree on it to decode negative values correctly.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			// For example, on a fresh instance, setting nErrorCodeSpecified to true sets the code
			// to 0, so field 1 is written as 0.
			set { if(value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		/// <summary>
		/// Unlike in the request, the ID sits at field 2 because field 1 holds the error code.
		/// </summary>
		private int? _nTaskID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set { if(value == (_nTaskID == null)) _nTaskID = value ? this.nTaskID : (int?)null; }
		}
		private bool ShouldSerializenTaskID() { return nTaskIDSpecified; }
		private void ResetnTaskID() { nTaskIDSpecified = false; }

		/// <summary>
		/// Items decoded here arrive in wire order, and the list starts empty on every new
		/// instance.
		/// </summary>
		private readonly List<ItemBase> _arrPrizeList = new List<ItemBase>();
		[global::ProtoBuf.ProtoMember(3, Name=@"arrPrizeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ItemBase> arrPrizeList
		{
			get { return _arrPrizeList; }
		}

		/// <summary>
		/// Field 4 reuses the TaskInfo contract also carried by TSKGetCompleteTaskResp and
		/// TSKCompleteTaskNoti.
		/// </summary>
		private readonly List<TaskInfo> _arrTaskList = new List<TaskInfo>();
		[global::ProtoBuf.ProtoMember(4, Name=@"arrTaskList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<TaskInfo> arrTaskList
		{
			get { return _arrTaskList; }
		}
        /// <summary>
        /// Lazy extension access: unknown fields read during decoding are kept here and written
        /// back on encode.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
