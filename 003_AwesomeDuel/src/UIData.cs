/*
 * Wraps a single value of type T in a public, assignable field.
 */
using UnityEngine;

public class UIData<T>
{
	public T data;

    public UIData(T _t)
	{
		data = _t;
	}
}
