/*
 * Describes the outcome of a confession as a protobuf-net message: two role IDs, two names, a
 * result value and a list of items at tags 1 to 6. Scalar and string fields sit in nullable
 * backing fields, so a getter returns 0, an empty string or enmAnswerResultType_None when the
 * field is absent, and the matching Specified property and ShouldSerialize method keep the tag off
 * the wire. The item list has no absent state and is filled in place when decoding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace RALSAVO
{
	/// <summary>
	/// 表白结果通知
	/// </summary>
	[Serializable, ProtoContract(Name = @"RLSConfessResultNoti")]
	public class RLSConfessResultNoti : IExtensible, INoti
	{
        /// <summary>
        /// Encoded as a plain varint, so a negative ID would take ten bytes on the wire.
        /// </summary>
        private long? _confesserID;
        [ProtoMember(1, IsRequired = false, Name = @"confesserID", DataFormat = DataFormat.TwosComplement)]
        public long confesserID
        {
            get { return _confesserID ?? default(long); }
            set { _confesserID = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool confesserIDSpecified
        {
            get { return _confesserID != null; }
            // Only a change of presence acts: true on an absent field stores 0, false on a present
            // one sets it back to null.
            set { if (value == (_confesserID == null)) _confesserID = value ? confesserID : (long?)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by name: the first skips the tag
        /// while the field is absent, the second clears it.
        /// </summary>
        private bool ShouldSerializeconfesserID() { return confesserIDSpecified; }
        private void ResetconfesserID() { confesserIDSpecified = false; }

        private long? _confesseeID;
        [ProtoMember(2, IsRequired = false, Name = @"confesseeID", DataFormat = DataFormat.TwosComplement)]
        public long confesseeID
        {
            get { return _confesseeID ?? default(long); }
            set { _confesseeID = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool confesseeIDSpecified
        {
            get { return _confesseeID != null; }
            set { if (value == (_confesseeID == null)) _confesseeID = value ? confesseeID : (long?)null; }
        }
        private bool ShouldSerializeconfesseeID() { return confesseeIDSpecified; }
        private void ResetconfesseeID() { confesseeIDSpecified = false; }

        private string _confesserName;
        [ProtoMember(3, IsRequired = false, Name = @"confesserName", DataFormat = DataFormat.Default)]
        public string confesserName
        {
            // Absent and empty both read as an empty string here; confesserNameSpecified tells
            // them apart.
            get { return _confesserName ?? string.Empty; }
            // Assigning null makes the field absent again, so tag 3 is left out when serializing.
            set { _confesserName = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool confesserNameSpecified
        {
            get { return _confesserName != null; }
            set
            {
                if (value == (_confesserName == null))
                    _confesserName = value ? confesserName : (string)null;
            }
        }
        private bool ShouldSerializeconfesserName() { return confesserNameSpecified; }
        private void ResetconfesserName() { confesserNameSpecified = false; }

        private string _confesseeName;
        [ProtoMember(4, IsRequired = false, Name = @"confesseeName", DataFormat = DataFormat.Default)]
        public string confesseeName
        {
            get { return _confesseeName ?? string.Empty; }
            set { _confesseeName = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool confesseeNameSpecified
        {
            get { return _confesseeName != null; }
            set
            {
                if (value == (_confesseeName == null))
                    _confesseeName = value ? confesseeName : (string)null;
            }
        }
        private bool ShouldSerializeconfesseeName() { return confesseeNameSpecified; }
        private void ResetconfesseeName() { confesseeNameSpecified = false; }

        private AnswerResultType? _confessResult;
        [ProtoMember(5, IsRequired = false, Name = @"confessResult", DataFormat = DataFormat.TwosComplement)]
        public AnswerResultType confessResult
        {
            // When tag 5 was never set, callers see enmAnswerResultType_None rather than null.
            get { return _confessResult ?? AnswerResultType.enmAnswerResultType_None; }
            set { _confessResult = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool confessResultSpecified
        {
            get { return _confessResult != null; }
            set
            {
                if (value == (_confessResult == null))
                    _confessResult = value ? confessResult : (AnswerResultType?)null;
            }
        }
        private bool ShouldSerializeconfessResult() { return confessResultSpecified; }
        private void ResetconfessResult() { confessResultSpecified = false; }

        /// <summary>
        /// Readonly with no setter, so the deserializer appends decoded items to this list. An
        /// empty list writes no tag 6 entries, and merging into an instance that already holds
        /// items adds to them rather than replacing them.
        /// </summary>
        private readonly List<ItemBase> _itemReturn = new List<ItemBase>();
        [ProtoMember(6, Name = @"itemReturn", DataFormat = DataFormat.Default)]
        public List<ItemBase> itemReturn
        {
            get { return _itemReturn; }
        }

		private IExtension extensionObject;
		/// <summary>
		/// Returns the store for tags this contract doesn't declare, creating it only when
		/// createIfMissing is true, so such fields survive being serialized again.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
