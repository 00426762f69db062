// Stand-in for NGUI 3.x: UIPlayTween, plays every tween of one group on a target object (and its
// children when includeChildren), forward or in reverse; when all of them are done it runs onFinished.
using System.Collections.Generic;
using UnityEngine;

public class UIPlayTween : MonoBehaviour
{
	/// <summary>The object whose tweens play; this object when not set.</summary>
	public GameObject tweenTarget;
	public int tweenGroup = 0;
	public bool includeChildren = false;
	/// <summary>Each play starts the tweens from the beginning instead of from where they are.</summary>
	public bool resetOnPlay = false;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	int mActive = 0;

	public void Play(bool forward)
	{
		GameObject go = tweenTarget != null ? tweenTarget : gameObject;
		UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>() : go.GetComponents<UITweener>();
		mActive = 0;
		foreach (UITweener tw in tweens)
		{
			if (tw.tweenGroup != tweenGroup) continue;
			++mActive;
			tw.Play(forward);
			if (resetOnPlay) tw.ResetToBeginning();
			EventDelegate.Add(tw.onFinished, OnTweenFinished, true);
		}
	}

	void OnTweenFinished()
	{
		if (--mActive == 0) EventDelegate.Execute(onFinished);
	}
}
