/*
 * A protobuf-net message carrying a wedding ID plus the public info of the groom and bride roles.
 * The ID is held as a nullable int so "never set" can be told apart from 0.
 */
using System;
using ProtoBuf;

namespace RALSAVO
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WeddingRoomInfo")]
	public class WeddingRoomInfo : global::ProtoBuf.IExtensible
	{
        private int? _nWeddingID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nWeddingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nWeddingID
        {
            // An unset ID reads as 0, so check nWeddingIDSpecified to tell it from an explicit 0.
            get { return _nWeddingID ?? default(int); }
            set { _nWeddingID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nWeddingIDSpecified
        {
            get { return _nWeddingID != null; }
            // Acts only when the requested state differs from the current one: true on an unset ID
            // stores 0, false clears it.
            set { if (value == (_nWeddingID == null)) _nWeddingID = value ? nWeddingID : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds these two by naming convention and writes field 1 only while it is
        /// specified.
        /// </summary>
        private bool ShouldSerializenWeddingID() { return nWeddingIDSpecified; }
        private void ResetnWeddingID() { nWeddingIDSpecified = false; }

        private RolePublicInfo _stGroomInfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stGroomInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RolePublicInfo stGroomInfo
        {
            get { return _stGroomInfo; }
            set { _stGroomInfo = value; }
        }
        private RolePublicInfo _stBrideInfo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stBrideInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RolePublicInfo stBrideInfo
        {
            get { return _stBrideInfo; }
            set { _stBrideInfo = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Extension storage is only created when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
}
