/*
 * Property attribute that records a type and a display label for a serialized field; the
 * constructor sets both, and they are read-only afterwards.
 */
using System;

namespace MMT
{
	/// <summary>
	/// 用来标记StreamingAssetsLink
	/// 添加window->Disk Resource Manager->Edit StreamingAssetsLink Async...菜单
	/// </summary>
	public class StreamingAssetsLinkAttribute : UnityEngine.PropertyAttribute
	{
		public StreamingAssetsLinkAttribute(Type a_type, string a_label)
		{
			LinkType = a_type;

			Label = a_label;
		}

		public Type LinkType { get; private set; }

		public string Label { get; private set; }
	}
}
