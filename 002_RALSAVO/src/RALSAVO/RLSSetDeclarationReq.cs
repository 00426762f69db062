/*
 * Request carrying one optional text field, declaration, at tag 1 of a protobuf-net contract, with
 * presence tracked by whether the backing string is null.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable]
	[ProtoContract(Name="RLSSetDeclarationReq")]
	public class RLSSetDeclarationReq : IExtensible, IReq
	{
		private string _declaration;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="declaration", DataFormat=DataFormat.Default)]
		public string declaration
		{
			get
			{
				// Reads as string.Empty when absent, so readers cannot tell an absent field from
				// empty text without declarationSpecified.
				return this._declaration ?? string.Empty;
			}
			set
			{
				this._declaration = value;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool declarationSpecified
		{
			get
			{
				return this._declaration != null;
			}
			set
			{
				// True on a null string stores string.Empty so that an empty declaration is sent,
				// and false drops the text.
				if (value == (this._declaration == null))
				{
					this._declaration = (value ? this.declaration : null);
				}
			}
		}

		private bool ShouldSerializedeclaration()
		{
			return this.declarationSpecified;
		}

		private void Resetdeclaration()
		{
			this.declarationSpecified = false;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
