// Stand-in for NGUI 3.x: UIBasicSprite, the base of UISprite and UITexture (draw type and fill amount).
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
	public enum Type
	{
		Simple,
		Sliced,
		Tiled,
		Filled,
		Advanced,
	}

	[SerializeField] protected Type mType = Type.Simple;
	[SerializeField] protected float mFillAmount = 1f;

	public virtual Type type
	{
		get { return mType; }
		set
		{
			if (mType != value)
			{
				mType = value;
				MarkAsChanged();
			}
		}
	}

	/// <summary>Part of a Filled sprite that shows, 0 to 1.</summary>
	public float fillAmount
	{
		get { return mFillAmount; }
		set
		{
			float val = Mathf.Clamp01(value);
			if (mFillAmount != val)
			{
				mFillAmount = val;
				MarkAsChanged();
			}
		}
	}

	/// <summary>Takes the image's own size when the draw type keeps its proportions (Simple, Filled).</summary>
	protected void MakePixelPerfect(int imageWidth, int imageHeight)
	{
		base.MakePixelPerfect();
		if ((mType == Type.Simple || mType == Type.Filled) && imageWidth > 0 && imageHeight > 0)
		{
			width = imageWidth;
			height = imageHeight;
		}
	}
}
