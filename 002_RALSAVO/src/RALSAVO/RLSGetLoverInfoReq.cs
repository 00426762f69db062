/*
 * Requests a role's lover information; the single optional field, the role ID at tag 1, is written
 * only when set.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RALSAVO
{
	/// <summary>
	/// 获取伴侣信息请求
	/// </summary>
	[Serializable, ProtoContract(Name = @"RLSGetLoverInfoReq")]
	public class RLSGetLoverInfoReq : IExtensible, IReq
	{
		/// <summary>
		/// Null means no role ID was set; reading roleID then gives 0, so check roleIDSpecified to
		/// tell the two cases apart.
		/// </summary>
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

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
