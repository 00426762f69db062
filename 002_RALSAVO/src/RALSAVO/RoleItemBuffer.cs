/*
 * Wraps a repeated list of ItemBuffer messages under tag 1 and keeps unknown fields in an
 * extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
	[ProtoContract(Name = "RoleItemBuffer")]
	[Serializable]
	public class RoleItemBuffer : IExtensible
	{
		private IExtension extensionObject;
		/// <summary>
		/// Readonly and exposed only by a getter, so deserialization adds into this one list
		/// instead of replacing it.
		/// </summary>
		private readonly List<ItemBuffer> _arrItemBuffer = new List<ItemBuffer>();

		[ProtoMember(1, Name = "arrItemBuffer", DataFormat = DataFormat.Default)]
		public List<ItemBuffer> arrItemBuffer
		{
			get { return _arrItemBuffer; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
