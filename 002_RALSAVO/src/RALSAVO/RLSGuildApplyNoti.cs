/*
 * Notification message with an optional answer result and an optional guild info sub-message. The
 * enum field reads as enmAnswerResultType_None when absent, and its presence flag tells a sent
 * None apart from an unsent one.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name="RLSGuildApplyNoti")]
	[global::System.Serializable]
	public class RLSGuildApplyNoti : global::ProtoBuf.IExtensible, INoti
	{
		public RLSGuildApplyNoti()
		{
		}
		
		private AnswerResultType? _answer;
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="answer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public AnswerResultType answer
		{
			// An absent value maps to enmAnswerResultType_None. Assigning that same value still
			// marks the field as specified, so it is written.
			get { return _answer ?? AnswerResultType.enmAnswerResultType_None; }
			set { _answer = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool answerSpecified
		{
			get { return _answer != null; }
			set
			{
				if (value == (_answer == null))
				{
					_answer = value ? this.answer : (AnswerResultType?)null;
				}
			}
		}
		private bool ShouldSerializeanswer() { return answerSpecified; }
		private void Resetanswer() { answerSpecified = false; }
		
		private GuildInfo _guildInfo;
		/// <summary>
		/// This reference field has no separate flag: null means absent and nothing is written, and
		/// DefaultValue(null) tells component-model tools the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="guildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GuildInfo guildInfo
		{
			get { return _guildInfo; }
			set { _guildInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
