/*
 * Pushes an updated lover declaration as a one-field protobuf-net message, with the text at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RALSAVO
{
	/// <summary>
	/// 更新伴侣宣言通知
	/// </summary>
	[Serializable, ProtoContract(Name = @"RLSUpdateLoverDeclarationNoti")]
	public class RLSUpdateLoverDeclarationNoti : IExtensible, INoti
	{
		private string _szDeclaration;
        [ProtoMember(1, IsRequired = false, Name = @"szDeclaration", DataFormat = DataFormat.Default)]
		public string szDeclaration
		{
			// An absent declaration reads as an empty string, so callers cannot tell absent from
			// empty without szDeclarationSpecified.
			get { return _szDeclaration ?? string.Empty; }
			set { _szDeclaration = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool szDeclarationSpecified
		{
			get { return _szDeclaration != null; }
			// True on an absent field stores an empty string; false sets the text back to null so
			// tag 1 is skipped.
			set { if (value == (_szDeclaration == null))_szDeclaration = value ? szDeclaration : (string)null; }
		}
		private bool ShouldSerializeszDeclaration() { return szDeclarationSpecified; }
		private void ResetszDeclaration() { szDeclarationSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
