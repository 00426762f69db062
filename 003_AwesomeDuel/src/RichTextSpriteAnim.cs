using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Attach this script to a UISprite to cycle it through a list of sprite names.
/// </summary>

[ExecuteInEditMode]
public class RichTextSpriteAnim : MonoBehaviour
{
	[SerializeField] int mFPS = 30;
	public List<string> mSpriteNames = new List<string>();

	UISprite mSprite;
	float mDelta = 0f;
	int mIndex = 0;

	/// <summary>
	/// Animation framerate in frames per second.
	/// </summary>

	public int framesPerSecond { get { return mFPS; } set { mFPS = value; } }

	/// <summary>
	/// Cache the sprite reference.
	/// </summary>

	void Start ()
	{
		if (mSprite == null) mSprite = GetComponent<UISprite>();
	}

	/// <summary>
	/// Update the sprite animation, if it's active.
	/// </summary>

	void Update ()
	{
		if (mSpriteNames.Count > 1 && Application.isPlaying)
		{
			mDelta += Time.deltaTime;
			// A framerate of zero or below gives a rate of 0, so every Update advances one frame.
			float rate = (mFPS > 0f) ? 1f / mFPS : 0f;

			if (rate < mDelta)
			{
				// Keeping the overshoot matters here: at 30 fps, 0.05 s accumulated advances one
				// frame and leaves about 0.017 s.
				mDelta = (rate > 0f) ? mDelta - rate : 0f;
				if (++mIndex >= mSpriteNames.Count) mIndex = 0;
				mSprite.spriteName = mSpriteNames[mIndex];
			}
		}
	}
}
