/*
 * Sends a confirmation of a help answer as a protobuf-net message: a role id and an answer enum.
 * Both values are nullable, so only assigned values are written. When missing, they read back as 0
 * and enmAnswer_Unknow. The extension object keeps any extra fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name = "COSHelpConfirmReq")]
	[Serializable]
	public class COSHelpConfirmReq : IExtensible, IReq
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
		public long nRoleID
		{
			get
			{
				long? num = this._nRoleID;
				// A role id that was never set reads as 0, but nRoleIDSpecified stays false, so
				// nothing is written.
				return (num == null) ? 0L : num.GetValueOrDefault();
			}
			set
			{
				this._nRoleID = new long?(value);
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get
			{
				return this._nRoleID != null;
			}
			set
			{
				// A change happens only when the requested state differs from the current one. For
				// example, true on an empty field stores 0, and false on a set field nulls it.
				bool flag = value == (this._nRoleID == null);
				if (flag)
				{
					this._nRoleID = (value ? new long?(this.nRoleID) : null);
				}
			}
		}

		private bool ShouldSerializenRoleID()
		{
			return this.nRoleIDSpecified;
		}

		private void ResetnRoleID()
		{
			this.nRoleIDSpecified = false;
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "answer", DataFormat = DataFormat.TwosComplement)]
		public Answer answer
		{
			get
			{
				Answer? answer = this._answer;
				// An unset answer reads as enmAnswer_Unknow, which can differ from what was
				// actually sent only through answerSpecified.
				return (answer == null) ? Answer.enmAnswer_Unknow : answer.GetValueOrDefault();
			}
			set
			{
				this._answer = new Answer?(value);
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool answerSpecified
		{
			get
			{
				return this._answer != null;
			}
			set
			{
				bool flag = value == (this._answer == null);
				if (flag)
				{
					this._answer = (value ? new Answer?(this.answer) : null);
				}
			}
		}

		private bool ShouldSerializeanswer()
		{
			return this.answerSpecified;
		}

		/// <summary>
		/// Resetting nulls the field, so field 2 drops out of the next write.
		/// </summary>
		private void Resetanswer()
		{
			this.answerSpecified = false;
		}

		private long? _nRoleID;

		private Answer? _answer;

		private IExtension extensionObject;
	}
}
