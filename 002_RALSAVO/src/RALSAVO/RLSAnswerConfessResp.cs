/*
 * Carries the reply to an answer-confess request as a protobuf-net message with an optional error
 * code at tag 1 and an optional confesser ID at tag 2. Each value sits in a nullable backing
 * field, so the class can tell an absent field from one set to 0, and only present fields are
 * written. Tags this class doesn't declare are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RALSAVO
{
	/// <summary>
	/// 答复表白应答
	/// </summary>
	[Serializable, ProtoContract(Name = @"RLSAnswerConfessResp")]
	public class RLSAnswerConfessResp : IExtensible, IResp
	{
		/// <summary>
		/// Null means tag 1 was never received or set; the getter then reads as 0.
		/// </summary>
		private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = DataFormat.ZigZag)]
		public int nErrorCode
		{
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			// Setting true on an absent field stores the current default, 0; setting false clears
			// it; any other call leaves the value as it is.
			set { if (value == (_nErrorCode == null))_nErrorCode = value ? nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

		private long? _confesserID;
        [ProtoMember(2, IsRequired = false, Name = @"confesserID", DataFormat = DataFormat.TwosComplement)]
		public long confesserID
		{
			get { return _confesserID ?? default(long); }
			set { _confesserID = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool confesserIDSpecified
		{
			get { return _confesserID != null; }
			set { if (value == (_confesserID == null))_confesserID = value ? confesserID : (long?)null; }
		}
		private bool ShouldSerializeconfesserID() { return confesserIDSpecified; }
		private void ResetconfesserID() { confesserIDSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
