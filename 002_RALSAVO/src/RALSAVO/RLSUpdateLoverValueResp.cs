/*
 * Reports the result of a lover-value update with an error code, the role ID, the lover's ID and a
 * lover value at tags 1 to 4. Each field follows the same nullable pattern, so a getter gives 0
 * when the field is absent, and its Specified flag and ShouldSerialize method keep the tag off the
 * wire. Only nErrorCode uses ZigZag; the other three use plain TwosComplement varints.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RALSAVO
{
    /// <summary>
    /// 更新爱心值协议
    /// </summary>
    [Serializable, ProtoContract(Name = @"RLSUpdateLoverValueResp")]
    public class RLSUpdateLoverValueResp : IExtensible, IResp
    {
        /// <summary>
        /// ZigZag maps -2 to 3 and 2 to 4, so negative codes cost no more bytes than positive codes
        /// of the same size.
        /// </summary>
        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null))_nErrorCode = value ? nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _roleID;
        [ProtoMember(2, IsRequired = false, Name = @"roleID", DataFormat = DataFormat.TwosComplement)]
        public long roleID
        {
            get { return _roleID ?? default(long); }
            set { _roleID = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool roleIDSpecified
        {
            get { return _roleID != null; }
            set { if (value == (_roleID == null))_roleID = value ? roleID : (long?)null; }
        }
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }

        /// <summary>
        /// Reads as 0 when absent, so a 0 loverID looks the same as no ID unless loverIDSpecified
        /// is consulted.
        /// </summary>
        private long? _loverID;
        [ProtoMember(3, IsRequired = false, Name = @"loverID", DataFormat = DataFormat.TwosComplement)]
        public long loverID
        {
            get { return _loverID ?? default(long); }
            set { _loverID = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool loverIDSpecified
        {
            get { return _loverID != null; }
            set { if (value == (_loverID == null))_loverID = value ? loverID : (long?)null; }
        }
        private bool ShouldSerializeloverID() { return loverIDSpecified; }
        private void ResetloverID() { loverIDSpecified = false; }

        /// <summary>
        /// Under TwosComplement a negative value here is sign-extended to a ten-byte varint; 0 and
        /// small positive values take one byte.
        /// </summary>
        private int? _currentLoverValue;
        [ProtoMember(4, IsRequired = false, Name = @"currentLoverValue", DataFormat = DataFormat.TwosComplement)]
        public int currentLoverValue
        {
            get { return _currentLoverValue ?? default(int); }
            set { _currentLoverValue = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool currentLoverValueSpecified
        {
            get { return _currentLoverValue != null; }
            // Setting true on an absent value stores 0, which is then written explicitly as tag 4;
            // setting false removes it.
            set { if (value == (_currentLoverValue == null))_currentLoverValue = value ? currentLoverValue : (int?)null; }
        }
        private bool ShouldSerializecurrentLoverValue() { return currentLoverValueSpecified; }
        private void ResetcurrentLoverValue() { currentLoverValueSpecified = false; }

        private IExtension extensionObject;
        /// <summary>
        /// Unknown tags read from the wire are held here and written back when the message is
        /// serialized again; nothing is allocated until createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
