// Stand-in for NGUI 3.x: TypewriterEffect, shows its label's text a few characters at a time
// (markup tags at once), then runs onFinished.
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class TypewriterEffect : MonoBehaviour
{
	public static TypewriterEffect current;

	public int charsPerSecond = 20;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	UILabel mLabel;
	string mFullText;
	int mOffset;
	float mNextChar;

	void OnEnable()
	{
		mLabel = GetComponent<UILabel>();
		mFullText = mLabel.text;
		mOffset = 0;
		mNextChar = 0f;
	}

	void Update()
	{
		if (mFullText == null) return;
		mNextChar -= RealTime.deltaTime;
		while (mOffset < mFullText.Length && mNextChar <= 0f)
		{
			if (NGUIText.ParseSymbol(mFullText, ref mOffset)) continue;
			++mOffset;
			mNextChar += 1f / Mathf.Max(charsPerSecond, 1);
		}
		mLabel.text = mFullText.Substring(0, mOffset);
		if (mOffset < mFullText.Length) return;
		mFullText = null;
		current = this;
		EventDelegate.Execute(onFinished);
		current = null;
	}
}
