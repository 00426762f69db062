/*
 * Asks for a lover value to be changed, carrying a role ID, a signed change amount and a type code
 * at tags 1 to 3, each optional and written only when present. The getters hide absence behind 0,
 * so a request with no change set and one with a change of 0 look the same unless the Specified
 * flags are checked.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RALSAVO
{
    /// <summary>
    /// 更新爱心值协议
    /// </summary>
    [Serializable, ProtoContract(Name = @"RLSUpdateLoverValueReq")]
    public class RLSUpdateLoverValueReq : IExtensible, IReq
    {
        private long? _roleID;
        [ProtoMember(1, IsRequired = false, Name = @"roleID", DataFormat = DataFormat.TwosComplement)]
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

        private int? _loverValueChange;
        /// <summary>
        /// TwosComplement writes the int as a plain varint: a change of 5 takes one byte, while -5
        /// is sign-extended to ten bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"loverValueChange", DataFormat = DataFormat.TwosComplement)]
        public int loverValueChange
        {
            get { return _loverValueChange ?? default(int); }
            set { _loverValueChange = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool loverValueChangeSpecified
        {
            get { return _loverValueChange != null; }
            set
            {
                // Only a flip of presence acts: true on an absent change stores 0, false on a
                // present one discards the amount.
                if (value == (_loverValueChange == null))
                    _loverValueChange = value ? loverValueChange : (int?)null;
            }
        }
        private bool ShouldSerializeloverValueChange() { return loverValueChangeSpecified; }
        private void ResetloverValueChange() { loverValueChangeSpecified = false; }

        /// <summary>
        /// No nType values are checked in this class; an absent type reads as 0.
        /// </summary>
        private int? _nType;
        [ProtoMember(3, IsRequired = false, Name = @"nType", DataFormat = DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType ?? default(int); }
            set { _nType = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nTypeSpecified
        {
            get { return _nType != null; }
            set { if (value == (_nType == null))_nType = value ? nType : (int?)null; }
        }
        private bool ShouldSerializenType() { return nTypeSpecified; }
        private void ResetnType() { nTypeSpecified = false; }

        private IExtension extensionObject;
        /// <summary>
        /// Keeps any tags beyond 1 to 3 that arrive on the wire; the store is created only when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
