/*
 * Notification message with an optional unsigned grade and an optional signed changeGrade, each in
 * a nullable field so a sent 0 stays distinct from an absent value. protobuf-net reads presence
 * through the ShouldSerialize methods, which defer to the Specified properties.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
namespace RALSAVO
{
    [global::ProtoBuf.ProtoContract(Name="SGSStageNoti")]
    [global::System.Serializable]
    public class SGSStageNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {
        private global::System.Nullable<uint> _grade;
        /// <summary>
        /// Unsigned varint: a grade of 5 takes one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint grade
        {
            get { return _grade ?? default(uint); }
            set { _grade = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gradeSpecified
        {
            get { return _grade != null; }
            set { if (value == (_grade == null)) _grade = value ? this.grade : (uint?)null; }
        }
        private bool ShouldSerializegrade() { return gradeSpecified; }
        private void Resetgrade() { gradeSpecified = false; }
    
        private global::System.Nullable<int> _changeGrade;
        /// <summary>
        /// Signed but encoded TwosComplement rather than ZigZag, so a change of -1 costs ten bytes
        /// while +1 costs one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="changeGrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int changeGrade
        {
            get { return _changeGrade ?? default(int); }
            set { _changeGrade = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool changeGradeSpecified
        {
            get { return _changeGrade != null; }
            // Setting changeGradeSpecified true on an absent field stores 0. Setting it false
            // removes the value, and changeGrade then reads 0.
            set { if (value == (_changeGrade == null)) _changeGrade = value ? this.changeGrade : (int?)null; }
        }
        private bool ShouldSerializechangeGrade() { return changeGradeSpecified; }
        private void ResetchangeGrade() { changeGradeSpecified = false; }
        /// <summary>
        /// Holds fields not declared here so they are written back when the message is serialized
        /// again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
