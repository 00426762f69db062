/*
 * Fades a sprite's alpha with a TweenAlpha. FadeIn runs from opaque to transparent and FadeOut the
 * reverse, each restarting the tween from its beginning with the given duration and delay.
 */
using UnityEngine;

public class FadeView : BaseDialogPanel
{
	public GameObject spriteGO;
	public TweenAlpha alpha;

	/// <summary>
	/// Finds the tween on spriteGO, or adds one, and caches it in alpha. It returns null and clears
	/// the cache when spriteGO is missing, which makes the fades do nothing.
	/// </summary>
	private TweenAlpha GetTween()
	{
		if (spriteGO == null)
		{
			alpha = null;
			return null;
		}

		if (alpha == null)
		{
			alpha = spriteGO.GetComponent<TweenAlpha>();
		}

		if (alpha == null)
		{
			alpha = spriteGO.AddComponent<TweenAlpha>();
		}		
		
		return alpha;
	}

	public void FadeIn(float fDuration = 1, float fDelay = 0)
	{		
		GetTween();
		if (alpha != null)
		{
			alpha.from = 1f;
			alpha.to = 0f;
			alpha.delay = fDelay;
			alpha.duration = fDuration;
			alpha.ResetToBeginning();
			alpha.PlayForward();
		}
	}

	public void FadeOut(float fDuration = 1, float fDelay = 0)
	{
		GetTween();
		if (alpha != null)
		{
			alpha.from = 0f;
			alpha.to = 1f;
			alpha.delay = fDelay;
			alpha.duration = fDuration;
			alpha.ResetToBeginning();
			alpha.PlayForward();
		}
	}
}
