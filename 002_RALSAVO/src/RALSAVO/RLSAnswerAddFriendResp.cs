/*
 * Carries a response with an error code (field 1) and a 64-bit ID (field 2), each optional and
 * held in a nullable backing field whose null state means absent. Getters return 0 when a field is
 * absent, and the Specified, ShouldSerialize and Reset members let the serializer write only
 * fields that were set.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[ProtoContract(Name = "RLSAnswerAddFriendResp")]
	[global::System.Serializable]
	public class RLSAnswerAddFriendResp : IExtensible, IResp
	{
		private int? _nErrorCode;

		private long? _adderID;

		private IExtension extensionObject;

		/// <summary>
		/// ZigZag keeps negative codes short on the wire: -1 encodes as 1 and takes one byte, where
		/// two's complement would take ten.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "nErrorCode", DataFormat = DataFormat.ZigZag)]
		public int nErrorCode
		{
			get
			{
				int? nErrorCode = _nErrorCode;
				if (!nErrorCode.HasValue)
				{
					return 0;
				}
				return nErrorCode.GetValueOrDefault();
			}
			set
			{
				_nErrorCode = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nErrorCodeSpecified
		{
			get
			{
				return _nErrorCode.HasValue;
			}
			set
			{
				if (value == !_nErrorCode.HasValue)
				{
					// Turning presence on for an absent code stores 0, so an explicit 0 is then
					// written.
					_nErrorCode = ((!value) ? null : new int?(nErrorCode));
				}
			}
		}

		[ProtoMember(2, IsRequired = false, Name = "adderID", DataFormat = DataFormat.TwosComplement)]
		public long adderID
		{
			get
			{
				long? adderID = _adderID;
				if (!adderID.HasValue)
				{
					return 0L;
				}
				return adderID.GetValueOrDefault();
			}
			set
			{
				_adderID = value;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool adderIDSpecified
		{
			get
			{
				return _adderID.HasValue;
			}
			set
			{
				if (value == !_adderID.HasValue)
				{
					// Turning presence off nulls the ID whatever it held, and the getter then
					// reads 0.
					_adderID = ((!value) ? null : new long?(adderID));
				}
			}
		}

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private bool ShouldSerializenErrorCode()
		{
			return nErrorCodeSpecified;
		}

		private void ResetnErrorCode()
		{
			nErrorCodeSpecified = false;
		}

		private bool ShouldSerializeadderID()
		{
			return adderIDSpecified;
		}

		private void ResetadderID()
		{
			adderIDSpecified = false;
		}
	}
}
