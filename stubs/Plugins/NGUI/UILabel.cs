// Stand-in for NGUI 3.x: UILabel, a widget of text. The text is fitted to the widget the way its
// overflow method says (NGUIText measures it): shrink the font, clamp the text, or resize the widget.
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Shadow,
		Outline,
		Outline8,
	}

	public enum Overflow
	{
		ShrinkContent,
		ClampContent,
		ResizeFreely,
		ResizeHeight,
	}

	[SerializeField] string mText = "";
	// A Font in Unity; typed Object while the engine stand-in has no Font type.
	[SerializeField] Object mTrueTypeFont;
	[SerializeField] int mFontSize = 16;
	[SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
	[SerializeField] int mSpacingX = 0;
	[SerializeField] int mSpacingY = 0;
	[SerializeField] int mMaxLineCount = 0;
	[SerializeField] bool mEncoding = true;
	[SerializeField] Effect mEffectStyle = Effect.None;
	[SerializeField] Color mEffectColor = Color.black;
	[SerializeField] Color mGradientTop = Color.white;
	[SerializeField] Color mGradientBottom = new Color(0.7f, 0.7f, 0.7f);

	string mProcessedText;
	Vector2 mPrintedSize;
	bool mProcessing;

	public string text
	{
		get { return mText; }
		set
		{
			if (value == null) value = "";
			if (mText == value) return;
			mText = value;
			MarkAsChanged();
		}
	}

	public Object trueTypeFont
	{
		get { return mTrueTypeFont; }
		set
		{
			mTrueTypeFont = value;
			MarkAsChanged();
		}
	}

	public int fontSize
	{
		get { return mFontSize; }
		set
		{
			value = Mathf.Clamp(value, 0, 256);
			if (mFontSize == value) return;
			mFontSize = value;
			MarkAsChanged();
		}
	}

	public Overflow overflowMethod
	{
		get { return mOverflow; }
		set
		{
			if (mOverflow == value) return;
			mOverflow = value;
			MarkAsChanged();
		}
	}

	public int spacingX
	{
		get { return mSpacingX; }
		set
		{
			if (mSpacingX == value) return;
			mSpacingX = value;
			MarkAsChanged();
		}
	}

	public int spacingY
	{
		get { return mSpacingY; }
		set
		{
			if (mSpacingY == value) return;
			mSpacingY = value;
			MarkAsChanged();
		}
	}

	/// <summary>Most lines the label shows; 0 for no limit.</summary>
	public int maxLineCount
	{
		get { return mMaxLineCount; }
		set
		{
			if (mMaxLineCount == value) return;
			mMaxLineCount = Mathf.Max(value, 0);
			MarkAsChanged();
		}
	}

	public Effect effectStyle
	{
		get { return mEffectStyle; }
		set { mEffectStyle = value; }
	}

	public Color effectColor
	{
		get { return mEffectColor; }
		set { mEffectColor = value; }
	}

	public Color gradientTop
	{
		get { return mGradientTop; }
		set { mGradientTop = value; }
	}

	public Color gradientBottom
	{
		get { return mGradientBottom; }
		set { mGradientBottom = value; }
	}

	/// <summary>The text as shown: wrapped into lines, and cut where it does not fit.</summary>
	public string processedText
	{
		get
		{
			if (mChanged) ProcessText();
			return mProcessedText;
		}
	}

	/// <summary>Size of the shown text in pixels.</summary>
	public Vector2 printedSize
	{
		get
		{
			if (mChanged) ProcessText();
			return mPrintedSize;
		}
	}

	/// <summary>Loads the label's settings into NGUIText, with the widget's size as the region.</summary>
	public void UpdateNGUIText()
	{
		NGUIText.dynamicFont = mTrueTypeFont;
		NGUIText.fontSize = mFontSize;
		NGUIText.spacingX = mSpacingX;
		NGUIText.spacingY = mSpacingY;
		NGUIText.maxLines = mMaxLineCount;
		NGUIText.encoding = mEncoding;
		NGUIText.regionWidth = mWidth;
		NGUIText.regionHeight = mHeight;
		NGUIText.Update(false);
	}

	public override void MarkAsChanged()
	{
		base.MarkAsChanged();
		if (!mProcessing) ProcessText();
	}

	void ProcessText()
	{
		mProcessing = true;
		const int unlimited = 1000000;
		UpdateNGUIText();
		if (mOverflow == Overflow.ResizeFreely) NGUIText.regionWidth = unlimited;
		if (mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight) NGUIText.regionHeight = unlimited;

		string wrapped;
		bool fits = NGUIText.WrapText(mText, out wrapped, true);
		if (mOverflow == Overflow.ShrinkContent)
		{
			for (int size = mFontSize - 1; !fits && size > 0; --size)
			{
				NGUIText.fontSize = size;
				NGUIText.Update(false);
				fits = NGUIText.WrapText(mText, out wrapped, true);
			}
		}
		mProcessedText = wrapped;
		mPrintedSize = NGUIText.CalculatePrintedSize(wrapped);

		if (mOverflow == Overflow.ResizeFreely)
			SetSize(Mathf.CeilToInt(mPrintedSize.x), Mathf.CeilToInt(mPrintedSize.y));
		else if (mOverflow == Overflow.ResizeHeight)
			SetSize(mWidth, Mathf.CeilToInt(mPrintedSize.y));
		mChanged = false;
		mProcessing = false;
	}
}
