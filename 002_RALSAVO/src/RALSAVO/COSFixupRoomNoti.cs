/*
 * Carries a fixup-room notification as a protobuf-net message: an optional result enum and an
 * optional room detail object. The result sits in a nullable backing field, so the message can
 * tell "never set" apart from a value that was set. The extension slot keeps fields that this
 * contract does not know about.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name = "COSFixupRoomNoti")]
	[Serializable]
	public class COSFixupRoomNoti : IExtensible, INoti
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "fixupResult", DataFormat = DataFormat.TwosComplement)]
		public FixupResult fixupResult
		{
			get
			{
				FixupResult? fixupResult = this._fixupResult;
				// When the field is unset or absent on the wire, the getter reads
				// enmFixupResult_Success, but fixupResultSpecified stays false and nothing is
				// written.
				return (fixupResult == null) ? FixupResult.enmFixupResult_Success : fixupResult.GetValueOrDefault();
			}
			set
			{
				this._fixupResult = new FixupResult?(value);
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool fixupResultSpecified
		{
			get
			{
				return this._fixupResult != null;
			}
			set
			{
				// The flag is true only when the requested state differs from the current one.
				// Example: on a new message, fixupResultSpecified = true stores Success, so the
				// field gets written. Setting it to false afterwards nulls the field again.
				bool flag = value == (this._fixupResult == null);
				if (flag)
				{
					this._fixupResult = (value ? new FixupResult?(this.fixupResult) : null);
				}
			}
		}

		private bool ShouldSerializefixupResult()
		{
			return this.fixupResultSpecified;
		}

		private void ResetfixupResult()
		{
			this.fixupResultSpecified = false;
		}

		/// <summary>
		/// DefaultValue(null) marks null as "absent". A null room detail is therefore not written,
		/// and after a read it stays null if field 2 was missing.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(null)]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "stRoomDetailInfo", DataFormat = DataFormat.Default)]
		public RoomDetailInfo stRoomDetailInfo
		{
			get
			{
				return this._stRoomDetailInfo;
			}
			set
			{
				this._stRoomDetailInfo = value;
			}
		}

		private FixupResult? _fixupResult;

		private RoomDetailInfo _stRoomDetailInfo;

		private IExtension extensionObject;
	}
}
