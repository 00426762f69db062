/*
 * Replies to a help confirmation as a protobuf-net message: an error code, the role id and the
 * answer. Each value is nullable with a Specified flag, which ShouldSerialize uses to skip unset
 * members when writing. Absent values read as 0 or enmAnswer_Unknow.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name = "COSHelpConfirmResp")]
	[Serializable]
	public class COSHelpConfirmResp : IExtensible, IResp
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// ZigZag makes a small negative code take one byte on the wire; for example, -1 becomes 1.
		/// Field 1 must use the same format on both ends.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "nErrorCode", DataFormat = DataFormat.ZigZag)]
		public int nErrorCode
		{
			get
			{
				int? num = this._nErrorCode;
				return (num == null) ? 0 : num.GetValueOrDefault();
			}
			set
			{
				this._nErrorCode = new int?(value);
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get
			{
				return this._nErrorCode != null;
			}
			set
			{
				// A change happens only when the requested state differs from the current one. For
				// example, true on an unset error code stores 0 and marks it for writing; false
				// clears it.
				bool flag = value == (this._nErrorCode == null);
				if (flag)
				{
					this._nErrorCode = (value ? new int?(this.nErrorCode) : null);
				}
			}
		}

		private bool ShouldSerializenErrorCode()
		{
			return this.nErrorCodeSpecified;
		}

		private void ResetnErrorCode()
		{
			this.nErrorCodeSpecified = false;
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
		public long nRoleID
		{
			get
			{
				long? num = this._nRoleID;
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

		/// <summary>
		/// In this reply the answer uses field number 3, while the help answer reply puts it at 5.
		/// Each message keeps its own numbering.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "answer", DataFormat = DataFormat.TwosComplement)]
		public Answer answer
		{
			get
			{
				Answer? answer = this._answer;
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

		/// <summary>
		/// protobuf-net calls this by name, so the answer is written only after it has been
		/// assigned or its flag has been set.
		/// </summary>
		private bool ShouldSerializeanswer()
		{
			return this.answerSpecified;
		}

		private void Resetanswer()
		{
			this.answerSpecified = false;
		}

		private int? _nErrorCode;

		private long? _nRoleID;

		private Answer? _answer;

		/// <summary>
		/// Starts as null and is created only when protobuf-net requests it with createIfMissing
		/// set.
		/// </summary>
		private IExtension extensionObject;
	}
}
