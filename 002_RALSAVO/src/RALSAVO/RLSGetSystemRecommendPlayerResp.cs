/*
 * Response with an optional error code and a list of RecommendInfo entries. The code follows the
 * nullable-presence pattern: it reads 0 when absent and is serialized only once set. The list is
 * allocated with the object, exposed without a setter and appended to during deserialization; an
 * empty list writes nothing.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[ProtoContract(Name = "RLSGetSystemRecommendPlayerResp")]
	[global::System.Serializable]
	public class RLSGetSystemRecommendPlayerResp : IExtensible, IResp
	{
		private int? _nErrorCode;

		private IExtension extensionObject;

		private readonly List<RecommendInfo> _recommendFriendList = new List<RecommendInfo>();

		/// <summary>
		/// ZigZag keeps negative error codes compact: -1 becomes a one-byte 1.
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

		[XmlIgnore]
		[Browsable(false)]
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

		[ProtoMember(2, DataFormat = DataFormat.Default, Name = "recommendFriendList")]
		public List<RecommendInfo> recommendFriendList
		{
			get
			{
				return _recommendFriendList;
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
