/*
 * Holds three optional integer settings as a protobuf-net contract. Each setting is kept in a
 * nullable backing field, so an unset value can be told apart from one set to zero. Each value
 * property falls back to 0 when unset. The matching Specified property reports or changes whether
 * the field is set, and the ShouldSerialize and Reset methods route through it so the serializer
 * writes only set fields. Fields the contract does not name are kept in an extension object, so
 * they survive a read and rewrite.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
    [Serializable]
    [ProtoContract(Name = "GameSetting")]
    public class GameSetting : IExtensible
    {
        /// <summary>
        /// protobuf-net calls this to store and fetch unknown fields; the object is created on
        /// demand only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Tag 1; TwosComplement writes a plain varint, so a negative level is sign-extended to ten
        /// bytes as with the protobuf int32 type.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "nVideoLevel", DataFormat = DataFormat.TwosComplement)]
        public int nVideoLevel
        {
            // Reads 0 when unset, so this cannot tell unset from an explicit 0;
            // nVideoLevelSpecified can.
            get
            {
                int? nvideoLevel = this._nVideoLevel;
                return (nvideoLevel == null) ? 0 : nvideoLevel.GetValueOrDefault();
            }
            set
            {
                // Any assignment, including 0, marks the field as set so it will be written.
                this._nVideoLevel = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nVideoLevelSpecified
        {
            get
            {
                int? nvideoLevel = this._nVideoLevel;
                return nvideoLevel != null;
            }
            set
            {
                bool flag = value;
                int? nvideoLevel = this._nVideoLevel;
                // Acts only when the requested state differs from the current one. For example, if
                // the field is unset, setting true stores 0 explicitly. If 5 is stored, setting
                // true keeps 5 and setting false clears it to null.
                if (flag == (nvideoLevel == null))
                {
                    this._nVideoLevel = (value ? new int?(this.nVideoLevel) : null);
                }
            }
        }

        /// <summary>
        /// protobuf-net finds ShouldSerialize plus the member name by convention and omits the
        /// field when this returns false.
        /// </summary>
        private bool ShouldSerializenVideoLevel()
        {
            return this.nVideoLevelSpecified;
        }

        /// <summary>
        /// Clears the field through the Specified setter, so it reads as 0 and is no longer
        /// written.
        /// </summary>
        private void ResetnVideoLevel()
        {
            this.nVideoLevelSpecified = false;
        }

        [ProtoMember(2, IsRequired = false, Name = "nSongVolume", DataFormat = DataFormat.TwosComplement)]
        public int nSongVolume
        {
            get
            {
                int? nsongVolume = this._nSongVolume;
                return (nsongVolume == null) ? 0 : nsongVolume.GetValueOrDefault();
            }
            set
            {
                this._nSongVolume = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool nSongVolumeSpecified
        {
            get
            {
                int? nsongVolume = this._nSongVolume;
                return nsongVolume != null;
            }
            set
            {
                bool flag = value;
                int? nsongVolume = this._nSongVolume;
                if (flag == (nsongVolume == null))
                {
                    this._nSongVolume = (value ? new int?(this.nSongVolume) : null);
                }
            }
        }

        private bool ShouldSerializenSongVolume()
        {
            return this.nSongVolumeSpecified;
        }

        private void ResetnSongVolume()
        {
            this.nSongVolumeSpecified = false;
        }

        [ProtoMember(3, IsRequired = false, Name = "nSEVolume", DataFormat = DataFormat.TwosComplement)]
        public int nSEVolume
        {
            get
            {
                int? nseVolume = this._nSEVolume;
                return (nseVolume == null) ? 0 : nseVolume.GetValueOrDefault();
            }
            set
            {
                this._nSEVolume = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool nSEVolumeSpecified
        {
            get
            {
                int? nseVolume = this._nSEVolume;
                return nseVolume != null;
            }
            set
            {
                bool flag = value;
                int? nseVolume = this._nSEVolume;
                if (flag == (nseVolume == null))
                {
                    this._nSEVolume = (value ? new int?(this.nSEVolume) : null);
                }
            }
        }

        private bool ShouldSerializenSEVolume()
        {
            return this.nSEVolumeSpecified;
        }

        private void ResetnSEVolume()
        {
            this.nSEVolumeSpecified = false;
        }

        private int? _nVideoLevel;

        private int? _nSongVolume;

        private int? _nSEVolume;

        private IExtension extensionObject;
    }
}
