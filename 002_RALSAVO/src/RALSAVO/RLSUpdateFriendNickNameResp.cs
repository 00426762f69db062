/*
 * Response with three optional fields: an error code, a 64-bit friend ID and a nickname string.
 * Each backing field is nullable, so the getters return 0 or "" for absent data while the
 * Specified properties report whether a value was actually present. The ShouldSerialize and Reset
 * pairs let protobuf-net skip or clear each field on its own, and unknown fields are kept in the
 * extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[ProtoContract(Name = "RLSUpdateFriendNickNameResp")]
	[global::System.Serializable]
	public class RLSUpdateFriendNickNameResp : IExtensible, IResp
	{
		private int? _nErrorCode;

		private long? _friendID;

		private string _currentNickName;

		private IExtension extensionObject;

		/// <summary>
		/// With ZigZag, an error code of -3 goes on the wire as 5, a single byte.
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

		[ProtoMember(2, IsRequired = false, Name = "friendID", DataFormat = DataFormat.TwosComplement)]
		public long friendID
		{
			get
			{
				long? friendID = _friendID;
				if (!friendID.HasValue)
				{
					return 0L;
				}
				return friendID.GetValueOrDefault();
			}
			set
			{
				_friendID = value;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool friendIDSpecified
		{
			get
			{
				return _friendID.HasValue;
			}
			set
			{
				if (value == !_friendID.HasValue)
				{
					_friendID = ((!value) ? null : new long?(friendID));
				}
			}
		}

		[ProtoMember(3, IsRequired = false, Name = "currentNickName", DataFormat = DataFormat.Default)]
		public string currentNickName
		{
			get
			{
				// A missing name reads as "", so check currentNickNameSpecified to tell absent
				// from empty.
				return _currentNickName ?? string.Empty;
			}
			set
			{
				_currentNickName = value;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool currentNickNameSpecified
		{
			get
			{
				return _currentNickName != null;
			}
			set
			{
				// Flips presence only on a real change: enabling it on null stores "", and
				// disabling it nulls the field whatever it held.
				if (value == (_currentNickName == null))
				{
					_currentNickName = ((!value) ? null : currentNickName);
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

		private bool ShouldSerializefriendID()
		{
			return friendIDSpecified;
		}

		private void ResetfriendID()
		{
			friendIDSpecified = false;
		}

		private bool ShouldSerializecurrentNickName()
		{
			return currentNickNameSpecified;
		}

		/// <summary>
		/// Sets currentNickNameSpecified to false, which nulls the name so it is left out on the
		/// next serialize.
		/// </summary>
		private void ResetcurrentNickName()
		{
			currentNickNameSpecified = false;
		}
	}
}
