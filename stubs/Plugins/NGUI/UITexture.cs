// Stand-in for NGUI 3.x: UITexture, a widget showing one whole texture.
using UnityEngine;

public class UITexture : UIBasicSprite
{
	[SerializeField] Texture mTexture;

	public Texture mainTexture
	{
		get { return mTexture; }
		set
		{
			if (mTexture != value)
			{
				mTexture = value;
				MarkAsChanged();
			}
		}
	}

	/// <summary>Takes the texture's size (Simple and Filled textures).</summary>
	public override void MakePixelPerfect()
	{
		if (mTexture != null) MakePixelPerfect(mTexture.width, mTexture.height);
		else base.MakePixelPerfect();
	}
}
