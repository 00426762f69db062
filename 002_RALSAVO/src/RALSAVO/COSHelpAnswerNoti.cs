/*
 * Notifies a help answer as a protobuf-net message: source channel, role id and an answer enum.
 * Each value is kept in a nullable field with a Specified flag, and ShouldSerialize uses that flag
 * to decide whether the value is written. The extension object keeps any fields this contract
 * lacks.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name = "COSHelpAnswerNoti")]
	[Serializable]
	public class COSHelpAnswerNoti : IExtensible, INoti
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "source", DataFormat = DataFormat.TwosComplement)]
		public SourceChannel source
		{
			get
			{
				SourceChannel? source = this._source;
				// An unset source reads as enmSourceChannel_None here. The fixup messages default
				// to enmSourceChannel_CreateRoom, so code shared between the two should check
				// sourceSpecified rather than rely on the default.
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
				// A change happens only when the requested state differs from the current one. For
				// example, sourceSpecified = true on a fresh message stores None, so the field is
				// then written; sourceSpecified = false clears it again.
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

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "answer", DataFormat = DataFormat.TwosComplement)]
		public Answer answer
		{
			get
			{
				Answer? answer = this._answer;
				// When no answer was set or received, the getter returns enmAnswer_Unknow, and
				// answerSpecified stays false.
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

		private void Resetanswer()
		{
			this.answerSpecified = false;
		}

		private SourceChannel? _source;

		private long? _nRoleID;

		private Answer? _answer;

		/// <summary>
		/// This slot starts as null and is filled only when protobuf-net asks for it with
		/// createIfMissing set.
		/// </summary>
		private IExtension extensionObject;
	}
}
