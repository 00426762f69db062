/*
 * Describes the reply to a room-join request: an error code at tag 1, a role id at tag 2,
 * role-in-room details at tag 3 and room details at tag 4. The error code and role id use nullable
 * backing fields with Specified, ShouldSerialize and Reset members, so an unset value reads as 0
 * but is left off the wire. The two nested objects are plain references, null when absent, and are
 * stored as given rather than copied.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [ProtoContract(Name="GASJoinRoomResp"), Serializable]
    public class GASJoinRoomResp : IExtensible, IResp
    {
        private int? _nErrorCode;
        private long? _nRoleID;
        private RoleRoomDetailInfo _stRoleRoomDetailInfo;
        private RoomDetailInfo _stRoomDetailInfo;
        /// <summary>
        /// Holds fields from the wire that this contract does not declare, created on demand so
        /// they survive a read and write round trip.
        /// </summary>
        private IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// ZigZag interleaves signs before varint encoding; for example, -2 becomes 3 and 2 becomes
        /// 4, keeping small negative codes to one byte.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="nErrorCode", DataFormat=DataFormat.ZigZag)]
        public int nErrorCode
        {
            // An unset code reads as 0, so an empty reply and an explicit 0 look alike unless
            // nErrorCodeSpecified is checked.
            get => 
                (this._nErrorCode ?? 0);
            set
            {
                this._nErrorCode = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nErrorCodeSpecified
        {
            get => 
                this._nErrorCode.HasValue;
            set
            {
                // Only a change of presence does anything: true on an unset code stores 0, and
                // false on a set code clears it.
                if (value == (this._nErrorCode == null))
                {
                    this._nErrorCode = value ? new int?(this.nErrorCode) : null;
                }
            }
        }

        private bool ShouldSerializenErrorCode() => 
            this.nErrorCodeSpecified;

        private void ResetnErrorCode()
        {
            this.nErrorCodeSpecified = false;
        }

        [ProtoMember(2, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
        public long nRoleID
        {
            get => 
                (this._nRoleID ?? 0L);
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool nRoleIDSpecified
        {
            get => 
                this._nRoleID.HasValue;
            set
            {
                if (value == (this._nRoleID == null))
                {
                    this._nRoleID = value ? new long?(this.nRoleID) : null;
                }
            }
        }

        private bool ShouldSerializenRoleID() => 
            this.nRoleIDSpecified;

        private void ResetnRoleID()
        {
            this.nRoleIDSpecified = false;
        }

        /// <summary>
        /// Stays null when the reply lacks tag 3; the DefaultValue(null) marks null as the unsent
        /// state.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(3, IsRequired=false, Name="stRoleRoomDetailInfo", DataFormat=DataFormat.Default)]
        public RoleRoomDetailInfo stRoleRoomDetailInfo
        {
            get => 
                this._stRoleRoomDetailInfo;
            set
            {
                this._stRoleRoomDetailInfo = value;
            }
        }

        /// <summary>
        /// Null when tag 4 is absent; readers must check for null before using it.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(4, IsRequired=false, Name="stRoomDetailInfo", DataFormat=DataFormat.Default)]
        public RoomDetailInfo stRoomDetailInfo
        {
            get => 
                this._stRoomDetailInfo;
            set
            {
                this._stRoomDetailInfo = value;
            }
        }
    }
}
