/*
 * Sends a new lover declaration, carrying only the text at tag 1, with the same field shape as the
 * matching notification.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RALSAVO
{
	/// <summary>
	/// 更新伴侣宣言请求
	/// </summary>
	[Serializable, ProtoContract(Name = @"RLSUpdateLoverDeclarationReq")]
	public class RLSUpdateLoverDeclarationReq : IExtensible, IReq
	{
		private string _szDeclaration;
        [ProtoMember(1, IsRequired = false, Name = @"szDeclaration", DataFormat = DataFormat.Default)]
		public string szDeclaration
		{
			get { return _szDeclaration ?? string.Empty; }
			// Setting null clears presence, so the request is written with no tag 1 at all rather
			// than with an empty string.
			set { _szDeclaration = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool szDeclarationSpecified
		{
			get { return _szDeclaration != null; }
			set { if (value == (_szDeclaration == null))_szDeclaration = value ? szDeclaration : (string)null; }
		}
		/// <summary>
		/// Called by name during serialization; returns false while the text is null.
		/// </summary>
		private bool ShouldSerializeszDeclaration() { return szDeclarationSpecified; }
		private void ResetszDeclaration() { szDeclarationSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
