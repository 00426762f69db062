// Stand-in for NGUI 3.x: PropertyBinding, the inspector's binding of one property to another: the
// source's value is copied to the target when it starts and each frame after (NGUI's default,
// OnUpdate, source to target).
using UnityEngine;

public class PropertyBinding : MonoBehaviour
{
	public PropertyReference source;
	public PropertyReference target;

	void Start()
	{
		UpdateTarget();
	}

	void Update()
	{
		UpdateTarget();
	}

	public void UpdateTarget()
	{
		if (source != null && target != null) target.Set(source.Get());
	}
}
