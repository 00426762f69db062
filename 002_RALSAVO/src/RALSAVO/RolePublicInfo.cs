/*
 * Carries one role's public profile as a protobuf-net contract of fourteen optional members, tags
 * 1 to 14. Every scalar, string and enum member keeps its value in a nullable backing field. Its
 * public property returns a fallback when unset: 0, an empty string, or the enum's Unknown or Null
 * member. The paired Specified property reports and toggles whether the field is set, and the
 * ShouldSerialize and Reset methods route through it so only set fields are written. stHeadPic has
 * no such pair and is left out only when null. Unrecognised fields read from the wire are held in
 * an extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
    [Serializable]
    [ProtoContract(Name = "RolePublicInfo")]
    public class RolePublicInfo : IExtensible
    {
        /// <summary>
        /// protobuf-net calls this both when reading unknown tags and when writing them back. With
        /// createIfMissing false nothing is allocated, so messages without extra fields carry no
        /// extension object.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Tag 1, a 64-bit field; TwosComplement gives the plain varint form, so small positive IDs
        /// stay short while negative ones sign-extend to ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                // Reads 0L when unset; check nRoleIDSpecified to tell an unset ID from an explicit
                // 0.
                long? nroleID = this._nRoleID;
                return (nroleID == null) ? 0L : nroleID.GetValueOrDefault();
            }
            set
            {
                // The implicit conversion to long? means any write, even 0, marks the field set.
                this._nRoleID = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nRoleIDSpecified
        {
            get
            {
                long? nroleID = this._nRoleID;
                return nroleID != null;
            }
            set
            {
                bool flag = value;
                long? nroleID = this._nRoleID;
                // The branch runs only when the requested state differs from the current one. If
                // the field is unset, setting true stores 0L from the getter. If it holds 42,
                // setting true changes nothing and setting false makes it null.
                if (flag == (nroleID == null))
                {
                    this._nRoleID = (value ? new long?(this.nRoleID) : null);
                }
            }
        }

        /// <summary>
        /// Found by protobuf-net through the ShouldSerialize-plus-name convention; returning false
        /// omits tag 1 from the output.
        /// </summary>
        private bool ShouldSerializenRoleID()
        {
            return this.nRoleIDSpecified;
        }

        /// <summary>
        /// Reset-plus-name is the matching convention for restoring the default; here it nulls the
        /// backing field through the Specified setter.
        /// </summary>
        private void ResetnRoleID()
        {
            this.nRoleIDSpecified = false;
        }

        /// <summary>
        /// Tag 2, written as a length-prefixed string.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "szAccountID", DataFormat = DataFormat.Default)]
        public string szAccountID
        {
            get
            {
                // Null is reported as an empty string, so callers never get null here; an empty
                // string that was assigned explicitly still counts as specified.
                return this._szAccountID ?? string.Empty;
            }
            set
            {
                // Assigning null clears the field, the same as setting szAccountIDSpecified to
                // false. Any other string, including an empty one, marks it set.
                this._szAccountID = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool szAccountIDSpecified
        {
            get
            {
                return this._szAccountID != null;
            }
            set
            {
                // Same state-change rule as the numeric fields, compared on the raw backing
                // reference rather than the getter.
                if (value == (this._szAccountID == null))
                {
                    // When turning on an unset field this reads the getter, which yields
                    // string.Empty. The field then becomes set to an empty string and is written
                    // as a zero-length value.
                    this._szAccountID = (value ? this.szAccountID : null);
                }
            }
        }

        /// <summary>
        /// Tag 2 is written whenever the backing string is non-null, even if it is empty.
        /// </summary>
        private bool ShouldSerializeszAccountID()
        {
            return this.szAccountIDSpecified;
        }

        private void ResetszAccountID()
        {
            this.szAccountIDSpecified = false;
        }

        /// <summary>
        /// Tag 3; same nullable int pattern as nRoleID, with 0 as the fallback.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "nZoneID", DataFormat = DataFormat.TwosComplement)]
        public int nZoneID
        {
            get
            {
                int? nzoneID = this._nZoneID;
                return (nzoneID == null) ? 0 : nzoneID.GetValueOrDefault();
            }
            set
            {
                this._nZoneID = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool nZoneIDSpecified
        {
            get
            {
                int? nzoneID = this._nZoneID;
                return nzoneID != null;
            }
            set
            {
                bool flag = value;
                int? nzoneID = this._nZoneID;
                if (flag == (nzoneID == null))
                {
                    this._nZoneID = (value ? new int?(this.nZoneID) : null);
                }
            }
        }

        private bool ShouldSerializenZoneID()
        {
            return this.nZoneIDSpecified;
        }

        private void ResetnZoneID()
        {
            this.nZoneIDSpecified = false;
        }

        /// <summary>
        /// Tag 4; behaves like szAccountID. Null reads as empty, and setting szRoleNameSpecified to
        /// true on an unset name stores an empty string.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = "szRoleName", DataFormat = DataFormat.Default)]
        public string szRoleName
        {
            get
            {
                return this._szRoleName ?? string.Empty;
            }
            set
            {
                this._szRoleName = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool szRoleNameSpecified
        {
            get
            {
                return this._szRoleName != null;
            }
            set
            {
                if (value == (this._szRoleName == null))
                {
                    this._szRoleName = (value ? this.szRoleName : null);
                }
            }
        }

        private bool ShouldSerializeszRoleName()
        {
            return this.szRoleNameSpecified;
        }

        private void ResetszRoleName()
        {
            this.szRoleNameSpecified = false;
        }

        /// <summary>
        /// Tag 5, an enum sent as its underlying integer in varint form.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = "gender", DataFormat = DataFormat.TwosComplement)]
        public Gender gender
        {
            get
            {
                Gender? gender = this._gender;
                // Unset reads as enmGender_Unknown, so an explicit Unknown and a missing value
                // look the same here; genderSpecified tells them apart.
                return (gender == null) ? Gender.enmGender_Unknown : gender.GetValueOrDefault();
            }
            set
            {
                this._gender = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool genderSpecified
        {
            get
            {
                Gender? gender = this._gender;
                return gender != null;
            }
            set
            {
                bool flag = value;
                Gender? gender = this._gender;
                if (flag == (gender == null))
                {
                    // Turning the flag on for an unset field stores enmGender_Unknown, the
                    // getter's fallback, so that member is then written explicitly.
                    this._gender = (value ? new Gender?(this.gender) : null);
                }
            }
        }

        private bool ShouldSerializegender()
        {
            return this.genderSpecified;
        }

        private void Resetgender()
        {
            this.genderSpecified = false;
        }

        /// <summary>
        /// Tag 6, another enum field with the same nullable pattern as gender.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = "vipLevel", DataFormat = DataFormat.TwosComplement)]
        public VIPLevel vipLevel
        {
            get
            {
                VIPLevel? vipLevel = this._vipLevel;
                // enmVIPLevel_Null is the fallback when no level has been set.
                return (vipLevel == null) ? VIPLevel.enmVIPLevel_Null : vipLevel.GetValueOrDefault();
            }
            set
            {
                this._vipLevel = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool vipLevelSpecified
        {
            get
            {
                VIPLevel? vipLevel = this._vipLevel;
                return vipLevel != null;
            }
            set
            {
                bool flag = value;
                VIPLevel? vipLevel = this._vipLevel;
                if (flag == (vipLevel == null))
                {
                    // Turning the flag on for an unset field stores enmVIPLevel_Null explicitly.
                    this._vipLevel = (value ? new VIPLevel?(this.vipLevel) : null);
                }
            }
        }

        private bool ShouldSerializevipLevel()
        {
            return this.vipLevelSpecified;
        }

        private void ResetvipLevel()
        {
            this.vipLevelSpecified = false;
        }

        /// <summary>
        /// Tags 7 to 10 are four int fields with identical handling: varint on the wire, 0 when
        /// unset, written only while specified.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = "nLevel", DataFormat = DataFormat.TwosComplement)]
        public int nLevel
        {
            get
            {
                int? nlevel = this._nLevel;
                return (nlevel == null) ? 0 : nlevel.GetValueOrDefault();
            }
            set
            {
                this._nLevel = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool nLevelSpecified
        {
            get
            {
                int? nlevel = this._nLevel;
                return nlevel != null;
            }
            set
            {
                bool flag = value;
                int? nlevel = this._nLevel;
                if (flag == (nlevel == null))
                {
                    this._nLevel = (value ? new int?(this.nLevel) : null);
                }
            }
        }

        private bool ShouldSerializenLevel()
        {
            return this.nLevelSpecified;
        }

        private void ResetnLevel()
        {
            this.nLevelSpecified = false;
        }

        /// <summary>
        /// Tag 8; same rules as nLevel, including that enabling nSettingSpecified from unset stores
        /// 0.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = "nSetting", DataFormat = DataFormat.TwosComplement)]
        public int nSetting
        {
            get
            {
                int? nsetting = this._nSetting;
                return (nsetting == null) ? 0 : nsetting.GetValueOrDefault();
            }
            set
            {
                this._nSetting = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool nSettingSpecified
        {
            get
            {
                int? nsetting = this._nSetting;
                return nsetting != null;
            }
            set
            {
                bool flag = value;
                int? nsetting = this._nSetting;
                if (flag == (nsetting == null))
                {
                    this._nSetting = (value ? new int?(this.nSetting) : null);
                }
            }
        }

        private bool ShouldSerializenSetting()
        {
            return this.nSettingSpecified;
        }

        private void ResetnSetting()
        {
            this.nSettingSpecified = false;
        }

        /// <summary>
        /// Tag 9; same int handling as the fields above it.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = "nDance", DataFormat = DataFormat.TwosComplement)]
        public int nDance
        {
            get
            {
                int? ndance = this._nDance;
                return (ndance == null) ? 0 : ndance.GetValueOrDefault();
            }
            set
            {
                this._nDance = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nDanceSpecified
        {
            get
            {
                int? ndance = this._nDance;
                return ndance != null;
            }
            set
            {
                bool flag = value;
                int? ndance = this._nDance;
                if (flag == (ndance == null))
                {
                    this._nDance = (value ? new int?(this.nDance) : null);
                }
            }
        }

        private bool ShouldSerializenDance()
        {
            return this.nDanceSpecified;
        }

        private void ResetnDance()
        {
            this.nDanceSpecified = false;
        }

        /// <summary>
        /// Tag 10; the last of the four plain int fields.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = "nPower", DataFormat = DataFormat.TwosComplement)]
        public int nPower
        {
            get
            {
                int? npower = this._nPower;
                return (npower == null) ? 0 : npower.GetValueOrDefault();
            }
            set
            {
                this._nPower = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool nPowerSpecified
        {
            get
            {
                int? npower = this._nPower;
                return npower != null;
            }
            set
            {
                bool flag = value;
                int? npower = this._nPower;
                if (flag == (npower == null))
                {
                    this._nPower = (value ? new int?(this.nPower) : null);
                }
            }
        }

        private bool ShouldSerializenPower()
        {
            return this.nPowerSpecified;
        }

        private void ResetnPower()
        {
            this.nPowerSpecified = false;
        }

        /// <summary>
        /// Tag 11 holds a nested PicInfo message. Unlike the other members it has no nullable
        /// wrapper or Specified pair, so whether it is written depends only on whether the
        /// reference is null. DefaultValue(null) marks null as its default.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name = "stHeadPic", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PicInfo stHeadPic
        {
            get
            {
                // Returns the stored reference with no fallback object, so null comes back when no
                // picture was assigned.
                return this._stHeadPic;
            }
            set
            {
                this._stHeadPic = value;
            }
        }

        /// <summary>
        /// Tags 12 and 13 are unsigned; TwosComplement on a uint writes the plain varint of the
        /// value, so the full 32-bit range fits in at most five bytes.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name = "nRoleCreateTime", DataFormat = DataFormat.TwosComplement)]
        public uint nRoleCreateTime
        {
            get
            {
                uint? nrolecreatetime = this._nRoleCreateTime;
                // Falls back to 0u when unset.
                return (nrolecreatetime == null) ? 0u : nrolecreatetime.GetValueOrDefault();
            }
            set
            {
                this._nRoleCreateTime = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nRoleCreateTimeSpecified
        {
            get
            {
                uint? nrolecreatetime = this._nRoleCreateTime;
                return nrolecreatetime != null;
            }
            set
            {
                bool flag = value;
                uint? nrolecreatetime = this._nRoleCreateTime;
                if (flag == (nrolecreatetime == null))
                {
                    // Enabling from unset stores 0u via the getter; disabling drops any stored
                    // value.
                    this._nRoleCreateTime = (value ? new uint?(this.nRoleCreateTime) : null);
                }
            }
        }

        private bool ShouldSerializenRoleCreateTime()
        {
            return this.nRoleCreateTimeSpecified;
        }

        private void ResetnRoleCreateTime()
        {
            this.nRoleCreateTimeSpecified = false;
        }

        /// <summary>
        /// Tag 13, same unsigned pattern as nRoleCreateTime.
        /// </summary>
        [ProtoMember(13, IsRequired = false, Name = "nTotalOnlineTime", DataFormat = DataFormat.TwosComplement)]
        public uint nTotalOnlineTime
        {
            get
            {
                uint? ntotalOnlineTime = this._nTotalOnlineTime;
                return (ntotalOnlineTime == null) ? 0u : ntotalOnlineTime.GetValueOrDefault();
            }
            set
            {
                this._nTotalOnlineTime = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool nTotalOnlineTimeSpecified
        {
            get
            {
                uint? ntotalOnlineTime = this._nTotalOnlineTime;
                return ntotalOnlineTime != null;
            }
            set
            {
                bool flag = value;
                uint? ntotalOnlineTime = this._nTotalOnlineTime;
                if (flag == (ntotalOnlineTime == null))
                {
                    this._nTotalOnlineTime = (value ? new uint?(this.nTotalOnlineTime) : null);
                }
            }
        }

        private bool ShouldSerializenTotalOnlineTime()
        {
            return this.nTotalOnlineTimeSpecified;
        }

        private void ResetnTotalOnlineTime()
        {
            this.nTotalOnlineTimeSpecified = false;
        }

        /// <summary>
        /// Tag 14, the last member; follows the same int rules as nZoneID.
        /// </summary>
        [ProtoMember(14, IsRequired = false, Name = "nSource", DataFormat = DataFormat.TwosComplement)]
        public int nSource
        {
            get
            {
                int? nsource = this._nSource;
                return (nsource == null) ? 0 : nsource.GetValueOrDefault();
            }
            set
            {
                this._nSource = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nSourceSpecified
        {
            get
            {
                int? nsource = this._nSource;
                return nsource != null;
            }
            set
            {
                bool flag = value;
                int? nsource = this._nSource;
                if (flag == (nsource == null))
                {
                    this._nSource = (value ? new int?(this.nSource) : null);
                }
            }
        }

        private bool ShouldSerializenSource()
        {
            return this.nSourceSpecified;
        }

        private void ResetnSource()
        {
            this.nSourceSpecified = false;
        }

        /// <summary>
        /// All backing fields start null, so a new instance writes only the members that are later
        /// assigned or marked specified.
        /// </summary>
        private long? _nRoleID;

        private string _szAccountID;

        private int? _nZoneID;

        private string _szRoleName;

        private Gender? _gender;

        private VIPLevel? _vipLevel;

        private int? _nLevel;

        private int? _nSetting;

        private int? _nDance;

        private int? _nPower;

        /// <summary>
        /// The only backing field with no Specified companion; its null state alone decides whether
        /// tag 11 is written.
        /// </summary>
        private PicInfo _stHeadPic;

        private uint? _nRoleCreateTime;

        private uint? _nTotalOnlineTime;

        private int? _nSource;

        /// <summary>
        /// Filled lazily by GetExtensionObject; stays null for instances whose input carried no
        /// unknown tags.
        /// </summary>
        private IExtension extensionObject;
    }
}
