/*
 * Replies to a help answer as a protobuf-net message. It carries an error code, the source
 * channel, the responding role, the inviting role and the answer. Every scalar has a nullable
 * backing field with a Specified flag and a ShouldSerialize and Reset pair, so only assigned
 * values are written and absent ones read back as fixed defaults. Unknown fields go into the
 * extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name = "COSHelpAnswerResp")]
	[Serializable]
	public class COSHelpAnswerResp : IExtensible, IResp
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// ZigZag keeps negative codes short on the wire. For example, -2 encodes as 3 in one byte;
		/// a TwosComplement encoding would take ten bytes. Both ends must agree on this format for
		/// field 1.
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

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "source", DataFormat = DataFormat.TwosComplement)]
		public SourceChannel source
		{
			get
			{
				SourceChannel? source = this._source;
				// An absent source reads as enmSourceChannel_None, matching the help notification
				// rather than the fixup messages.
				return (source == null) ? SourceChannel.enmSourceChannel_None : source.GetValueOrDefault();
			}
			set
			{
				this._source = new SourceChannel?(value);
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sourceSpecified
		{
			get
			{
				return this._source != null;
			}
			set
			{
				// A change happens only when the requested state differs from the current one:
				// true on an empty field stores the current default, and false on a filled field
				// clears it.
				bool flag = value == (this._source == null);
				if (flag)
				{
					this._source = (value ? new SourceChannel?(this.source) : null);
				}
			}
		}

		private bool ShouldSerializesource()
		{
			return this.sourceSpecified;
		}

		private void Resetsource()
		{
			this.sourceSpecified = false;
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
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
		/// nInvitor is a second role id, separate from nRoleID, and has its own presence flag. An
		/// unset value reads as 0, as nRoleID does.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "nInvitor", DataFormat = DataFormat.TwosComplement)]
		public long nInvitor
		{
			get
			{
				long? num = this._nInvitor;
				return (num == null) ? 0L : num.GetValueOrDefault();
			}
			set
			{
				this._nInvitor = new long?(value);
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nInvitorSpecified
		{
			get
			{
				return this._nInvitor != null;
			}
			set
			{
				bool flag = value == (this._nInvitor == null);
				// Works like the other flags: setting true on an empty nInvitor stores 0 and marks
				// it for writing. Setting false on a filled one nulls it.
				if (flag)
				{
					this._nInvitor = (value ? new long?(this.nInvitor) : null);
				}
			}
		}

		/// <summary>
		/// protobuf-net finds this method by name and calls it to decide whether field 4 is
		/// written.
		/// </summary>
		private bool ShouldSerializenInvitor()
		{
			return this.nInvitorSpecified;
		}

		private void ResetnInvitor()
		{
			this.nInvitorSpecified = false;
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "answer", DataFormat = DataFormat.TwosComplement)]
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

		private bool ShouldSerializeanswer()
		{
			return this.answerSpecified;
		}

		/// <summary>
		/// Reset clears the value back to null through the flag. Afterwards the getter reads
		/// enmAnswer_Unknow and field 5 is no longer written.
		/// </summary>
		private void Resetanswer()
		{
			this.answerSpecified = false;
		}

		private int? _nErrorCode;

		private SourceChannel? _source;

		private long? _nRoleID;

		private long? _nInvitor;

		private Answer? _answer;

		/// <summary>
		/// This slot holds unknown fields read from the wire and is created only on demand.
		/// </summary>
		private IExtension extensionObject;
	}
}
