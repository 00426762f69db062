/*
 * Request carrying an optional 64-bit friend ID and an optional new nickname string. Absent values
 * read as 0 and "" respectively. Presence is tracked by null in the backing fields, so the
 * serializer writes only fields that were assigned.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[ProtoContract(Name = "RLSUpdateFriendNickNameReq")]
	[global::System.Serializable]
	public class RLSUpdateFriendNickNameReq : IExtensible, IReq
	{
		private long? _friendID;

		/// <summary>
		/// Null means absent; an assigned empty string still counts as present and is written as a
		/// zero-length field 2.
		/// </summary>
		private string _newNickName;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name = "friendID", DataFormat = DataFormat.TwosComplement)]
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

		[Browsable(false)]
		[XmlIgnore]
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

		[ProtoMember(2, IsRequired = false, Name = "newNickName", DataFormat = DataFormat.Default)]
		public string newNickName
		{
			get
			{
				return _newNickName ?? string.Empty;
			}
			set
			{
				_newNickName = value;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool newNickNameSpecified
		{
			get
			{
				return _newNickName != null;
			}
			set
			{
				// Switching presence on for a null name stores the getter's "", so an empty
				// nickname is sent. Switching it off restores null.
				if (value == (_newNickName == null))
				{
					_newNickName = ((!value) ? null : newNickName);
				}
			}
		}

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private bool ShouldSerializefriendID()
		{
			return friendIDSpecified;
		}

		private void ResetfriendID()
		{
			friendIDSpecified = false;
		}

		private bool ShouldSerializenewNickName()
		{
			return newNickNameSpecified;
		}

		private void ResetnewNickName()
		{
			newNickNameSpecified = false;
		}
	}
}
