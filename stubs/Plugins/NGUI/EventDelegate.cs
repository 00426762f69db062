// Stand-in for NGUI 3.x: EventDelegate, the callback lists that widgets fire (onClick, onChange,
// onFinished...). A delegate holds a C# callback or a target behaviour and the name of one of its
// methods (one with parameters gets each bound parameter's value, as the inspector binds it: a field or property of an
// object, else the parameter's default); one-shot delegates leave the list after they ran. The target, method and
// parameters are serialized, so a copied prefab's delegate calls the copy's component; a C# callback is not.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[System.Serializable]
public class EventDelegate
{
	public delegate void Callback();

	public bool oneShot = false;

	[SerializeField] MonoBehaviour mTarget;
	[SerializeField] string mMethodName;
	[SerializeField] Parameter[] mParameters;
	Callback mCachedCallback;

	/// <summary>A method parameter's value: the named field or property of obj (obj itself when none is named).</summary>
	[System.Serializable]
	public class Parameter
	{
		public Object obj;
		public string field;

		public Parameter() { }

		public Parameter(Object obj, string field)
		{
			this.obj = obj;
			this.field = field;
		}

		public object value
		{
			get
			{
				if (obj == null || string.IsNullOrEmpty(this.field)) return obj;
				FieldInfo f = obj.GetType().GetField(this.field);
				if (f != null) return f.GetValue(obj);
				PropertyInfo p = obj.GetType().GetProperty(this.field);
				return p != null ? p.GetValue(obj, null) : null;
			}
		}
	}

	/// <summary>The target method's parameters, one a parameter of the method (unbound until set).</summary>
	public Parameter[] parameters
	{
		get
		{
			if (mParameters == null)
			{
				MethodInfo mi = mTarget != null ? FindMethod() : null;
				mParameters = new Parameter[mi != null ? mi.GetParameters().Length : 0];
			}
			return mParameters;
		}
	}

	MethodInfo FindMethod()
	{
		foreach (MethodInfo m in mTarget.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			if (m.Name == mMethodName) return m;
		return null;
	}

	public EventDelegate() { }

	public EventDelegate(Callback call) { mCachedCallback = call; }

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		mTarget = target;
		mMethodName = methodName;
	}

	/// <summary>Runs the callback, or the named method of the target (public or not). False when there is nothing to run.</summary>
	public bool Execute()
	{
		if (mCachedCallback != null)
		{
			mCachedCallback();
			return true;
		}
		if (mTarget == null || string.IsNullOrEmpty(mMethodName)) return false;
		MethodInfo mi = mTarget.GetType().GetMethod(mMethodName,
			BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
		if (mi == null)
		{
			// A method with parameters gets each bound parameter's value, else the parameter's default.
			mi = FindMethod();
			if (mi == null) return false;
			ParameterInfo[] ps = mi.GetParameters();
			object[] args = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
				args[i] = mParameters != null && i < mParameters.Length && mParameters[i] != null ? mParameters[i].value
					: ps[i].ParameterType.IsValueType ? System.Activator.CreateInstance(ps[i].ParameterType) : null;
			mi.Invoke(mTarget, args);
			return true;
		}
		mi.Invoke(mTarget, null);
		return true;
	}

	bool Same(EventDelegate other)
	{
		if (other == null) return false;
		if (mCachedCallback != null) return mCachedCallback.Equals(other.mCachedCallback);
		return other.mCachedCallback == null && mTarget == other.mTarget && mMethodName == other.mMethodName;
	}

	/// <summary>Runs every delegate of the list in order; one-shot ones are removed after they ran.</summary>
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		// A callback may change the list (Set, Add); those changes apply from the next run.
		foreach (EventDelegate del in list.ToArray())
		{
			if (del == null) continue;
			del.Execute();
			if (del.oneShot) list.Remove(del);
		}
	}

	public static EventDelegate Set(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return null;
		EventDelegate del = new EventDelegate(callback);
		list.Clear();
		list.Add(del);
		return del;
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }

	/// <summary>Adds the callback unless the list already holds it; then the one already there is returned.</summary>
	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		if (list == null) return null;
		EventDelegate del = new EventDelegate(callback);
		del.oneShot = oneShot;
		foreach (EventDelegate d in list)
			if (d != null && d.Same(del)) return d;
		list.Add(del);
		return del;
	}
}
