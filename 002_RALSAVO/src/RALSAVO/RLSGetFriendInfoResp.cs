/*
 * Response holding an optional error code and a repeated list of FriendInfo entries. The error
 * code reads 0 when absent and is written only once set. The list is created with the object and
 * has no setter, so it is filled in place, and each entry goes out as its own field-2 submessage.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[ProtoContract(Name = "RLSGetFriendInfoResp")]
	[global::System.Serializable]
	public class RLSGetFriendInfoResp : IExtensible, IResp
	{
		private int? _nErrorCode;

		private IExtension extensionObject;

		private readonly List<FriendInfo> _friendInfo = new List<FriendInfo>();

		/// <summary>
		/// ZigZag encoding keeps negative codes to few bytes: -2 becomes 3 on the wire.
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
					_nErrorCode = ((!value) ? null : new int?(nErrorCode));
				}
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.Default, Name = "friendInfo")]
		public List<FriendInfo> friendInfo
		{
			get
			{
				return _friendInfo;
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
	}
}
