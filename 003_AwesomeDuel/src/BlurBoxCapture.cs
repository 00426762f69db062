/*
 * Image effect that shrinks the frame, blurs it with two four-tap passes and, when Once is set,
 * copies the blurred result into a texture, raises OnCapturedEvent and turns itself off. The
 * material is built lazily from BlurBoxShader and destroyed in OnDisable, so the property builds a
 * new one on the next render.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Effects/BlurBoxCapture")]
public class BlurBoxCapture : PostEffectsBase
{
	public delegate void CapturedHandler();

	public Shader BlurBoxShader;

	private Material BlurBoxMaterial;

	public Texture2D image;

	[Range(0f, 1f)]
	public float BlurSize = 0.5f;

	public Color BlurColor = Color.white;

	public bool Once;

	public event CapturedHandler OnCapturedEvent;

	private Material material
	{
		get
		{
			if (BlurBoxMaterial == null)
			{
				BlurBoxMaterial = new Material(BlurBoxShader);
				BlurBoxMaterial.hideFlags = HideFlags.HideAndDontSave;
			}
			return BlurBoxMaterial;
		}
	}

	public override void Start()
	{
		BlurBoxShader = Shader.Find("Hidden/BlurBoxShader");
		if (!SystemInfo.supportsImageEffects)
		{
			base.enabled = false;
		}
		else if (!BlurBoxShader || !BlurBoxShader.isSupported)
		{
			base.enabled = false;
		}
	}

	public void FourTapCone(RenderTexture source, RenderTexture dest, int iteration)
	{
		// The tap offset grows with the pass index: with BlurSize 0.5, pass 0 samples at ±0.5 and
		// pass 1 at ±1.0 on both axes.
		float num = BlurSize * (float)iteration + 0.5f;
		Graphics.BlitMultiTap(source, dest, material, new Vector2(0f - num, 0f - num), new Vector2(0f - num, num), new Vector2(num, num), new Vector2(num, 0f - num));
	}

	private void DownSample4x(RenderTexture source, RenderTexture dest)
	{
		float num = 1f;
		Graphics.BlitMultiTap(source, dest, material, new Vector2(0f - num, 0f - num), new Vector2(0f - num, num), new Vector2(num, num), new Vector2(num, 0f - num));
	}

	private void OnRenderImage(RenderTexture source, RenderTexture dest)
	{
		if (BlurSize == 0f || BlurBoxShader == null)
		{
			Graphics.Blit(source, dest);
			return;
		}
		material.SetColor("_Color", BlurColor);
		int num = source.width;
		int num2 = source.height;
		// The source size is overwritten with UIManager's high-resolution size, so the work
		// textures are one eighth of that whatever the source is, for example 1920x1080 gives
		// 240x135.
		num = UIManager.HighResolutionWidth;
		num2 = UIManager.HighResolutionHeight;
		int width = num / 8;
		int height = num2 / 8;
		RenderTexture renderTexture = RenderTexture.GetTemporary(width, height, 0);
		DownSample4x(source, renderTexture);
		for (int i = 0; i < 2; i++)
		{
			RenderTexture temporary = RenderTexture.GetTemporary(width, height, 0);
			FourTapCone(renderTexture, temporary, i);
			RenderTexture.ReleaseTemporary(renderTexture);
			renderTexture = temporary;
		}
		Graphics.Blit(renderTexture, dest);
		if (Once)
		{
			// An existing image is reused, so its size stays what it was at the first capture.
			if (image == null)
			{
				image = new Texture2D(width, height, TextureFormat.ARGB32, false);
			}
			RenderTexture.active = renderTexture;
			image.ReadPixels(new Rect(0f, 0f, width, height), 0, 0);
			image.Apply();
			RenderTexture.active = null;
			if (this.OnCapturedEvent != null)
			{
				this.OnCapturedEvent();
			}
		}
		RenderTexture.ReleaseTemporary(renderTexture);
		// The component turns itself off only after the temporary texture has been released, so no
		// temporary is left held.
		if (Once)
		{
			base.enabled = false;
		}
	}

	private void Update()
	{
	}

	public void OnDisable()
	{
		if ((bool)BlurBoxMaterial)
		{
			UnityEngine.Object.DestroyImmediate(BlurBoxMaterial);
			BlurBoxMaterial = null;
		}
	}
}
