// Stand-in for NGUI 3.x: PropertyReference, a field or property of a component named in the
// inspector (as PropertyBinding's ends): read and written by reflection; a value written to a
// string is its text.
using System.Reflection;
using UnityEngine;

[System.Serializable]
public class PropertyReference
{
	[SerializeField] Component mTarget;
	[SerializeField] string mName;

	public PropertyReference() { }

	public PropertyReference(Component target, string fieldName)
	{
		mTarget = target;
		mName = fieldName;
	}

	public object Get()
	{
		if (mTarget == null) return null;
		FieldInfo f = mTarget.GetType().GetField(mName);
		if (f != null) return f.GetValue(mTarget);
		PropertyInfo p = mTarget.GetType().GetProperty(mName);
		return p != null && p.CanRead ? p.GetValue(mTarget, null) : null;
	}

	public bool Set(object value)
	{
		if (mTarget == null) return false;
		FieldInfo f = mTarget.GetType().GetField(mName);
		PropertyInfo p = f == null ? mTarget.GetType().GetProperty(mName) : null;
		System.Type type = f != null ? f.FieldType : p != null && p.CanWrite ? p.PropertyType : null;
		if (type == null) return false;
		if (type == typeof(string) && value != null && !(value is string)) value = value.ToString();
		if (f != null) f.SetValue(mTarget, value);
		else p.SetValue(mTarget, value, null);
		return true;
	}
}
