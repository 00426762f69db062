/*
 * Holds a protobuf-net message with five optional fields, numbered 1 to 5 on the wire: an
 * AnswerResultType value, two 64-bit IDs and two strings. Each value sits in a nullable or string
 * backing field, and null there means "not present". The public property hides that by returning a
 * default, while the matching Specified property reports presence and can switch it. The
 * ShouldSerialize and Reset methods forward to the Specified properties, so the serializer writes
 * a field once it has been assigned, even if it was assigned its default. Unknown fields read from
 * the wire are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[ProtoContract(Name = "RLSAddFriendFinishNoti")]
	[global::System.Serializable]
	public class RLSAddFriendFinishNoti : IExtensible, INoti
	{
		/// <summary>
		/// Null means field 1 was neither read nor assigned, and the getter then reports
		/// enmAnswerResultType_None.
		/// </summary>
		private AnswerResultType? _answerAddFriend;

		private long? _adderID;

		private long? _addeeID;

		private string _adderName;

		private string _addeeName;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name = "answerAddFriend", DataFormat = DataFormat.TwosComplement)]
		public AnswerResultType answerAddFriend
		{
			get
			{
				AnswerResultType? answerAddFriend = _answerAddFriend;
				if (!answerAddFriend.HasValue)
				{
					return AnswerResultType.enmAnswerResultType_None;
				}
				return answerAddFriend.GetValueOrDefault();
			}
			set
			{
				_answerAddFriend = value;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool answerAddFriendSpecified
		{
			get
			{
				return _answerAddFriend.HasValue;
			}
			set
			{
				// Acts only when presence actually changes: value == !HasValue holds for true on
				// an absent field or false on a present one. Turning presence on copies the
				// getter's current result, so on an empty field it stores
				// enmAnswerResultType_None, and that value is then written.
				if (value == !_answerAddFriend.HasValue)
				{
					_answerAddFriend = ((!value) ? null : new AnswerResultType?(answerAddFriend));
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
					// An absent ID reads as 0, so a caller cannot tell 0 from missing without
					// checking adderIDSpecified.
					return 0L;
				}
				return adderID.GetValueOrDefault();
			}
			set
			{
				_adderID = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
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
					_adderID = ((!value) ? null : new long?(adderID));
				}
			}
		}

		[ProtoMember(3, IsRequired = false, Name = "addeeID", DataFormat = DataFormat.TwosComplement)]
		public long addeeID
		{
			get
			{
				long? addeeID = _addeeID;
				if (!addeeID.HasValue)
				{
					return 0L;
				}
				return addeeID.GetValueOrDefault();
			}
			set
			{
				_addeeID = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool addeeIDSpecified
		{
			get
			{
				return _addeeID.HasValue;
			}
			set
			{
				if (value == !_addeeID.HasValue)
				{
					_addeeID = ((!value) ? null : new long?(addeeID));
				}
			}
		}

		[ProtoMember(4, IsRequired = false, Name = "adderName", DataFormat = DataFormat.Default)]
		public string adderName
		{
			get
			{
				// A missing name reads as an empty string, never null.
				return _adderName ?? string.Empty;
			}
			set
			{
				_adderName = value;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool adderNameSpecified
		{
			get
			{
				return _adderName != null;
			}
			set
			{
				// Uses the same presence-change test as the value fields, with null standing for
				// absent. Switching presence on for an absent name stores "" through the getter.
				if (value == (_adderName == null))
				{
					_adderName = ((!value) ? null : adderName);
				}
			}
		}

		[ProtoMember(5, IsRequired = false, Name = "addeeName", DataFormat = DataFormat.Default)]
		public string addeeName
		{
			get
			{
				return _addeeName ?? string.Empty;
			}
			set
			{
				_addeeName = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool addeeNameSpecified
		{
			get
			{
				return _addeeName != null;
			}
			set
			{
				if (value == (_addeeName == null))
				{
					_addeeName = ((!value) ? null : addeeName);
				}
			}
		}

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// protobuf-net keeps unrecognised fields here and creates the store only when
			// createIfMissing is true, so re-serializing the message can carry those fields
			// through.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// protobuf-net looks for this ShouldSerialize-plus-name pattern and skips field 1 while it
		/// is unset.
		/// </summary>
		private bool ShouldSerializeanswerAddFriend()
		{
			return answerAddFriendSpecified;
		}

		private void ResetanswerAddFriend()
		{
			answerAddFriendSpecified = false;
		}

		private bool ShouldSerializeadderID()
		{
			return adderIDSpecified;
		}

		private void ResetadderID()
		{
			adderIDSpecified = false;
		}

		private bool ShouldSerializeaddeeID()
		{
			return addeeIDSpecified;
		}

		private void ResetaddeeID()
		{
			addeeIDSpecified = false;
		}

		private bool ShouldSerializeadderName()
		{
			return adderNameSpecified;
		}

		private void ResetadderName()
		{
			adderNameSpecified = false;
		}

		private bool ShouldSerializeaddeeName()
		{
			return addeeNameSpecified;
		}

		private void ResetaddeeName()
		{
			addeeNameSpecified = false;
		}
	}
}
