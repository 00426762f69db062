/*
 * Image effect that blurs the frame at reduced resolution with a two-pass blur shader and, when
 * Once is set, saves the result into a new texture, raises OnCapturedEvent and disables itself.
 * CheckResources gates each render; if the shader is unsupported, the frame is copied unchanged
 * and the component turns off. OnEnable discards any image kept from an earlier capture.
 */
using System;
using UnityEngine;

public class BlurCapture : PostEffectsBase
{
	public enum BlurType
	{
		StandardGauss,
		SgxGauss
	}

	public delegate void CapturedHandler();

	[Range(0f, 2f)]
	public int downsample = 1;

	public BlurType blurType;

	[Range(0f, 10f)]
	public float blurSize = 3f;

	[Range(1f, 4f)]
	public int blurIterations = 2;

	public Shader blurShader;

	private Material blurMaterial;

	public Texture2D image;

	public bool Once;

	public event CapturedHandler OnCapturedEvent;

	public override bool CheckResources()
	{
		CheckSupport(false);
		blurMaterial = CheckShaderAndCreateMaterial(blurShader, blurMaterial);
		if (!isSupported)
		{
			ReportAutoDisable();
		}
		return isSupported;
	}

	public override void OnEnable()
	{
		if (image != null)
		{
			UnityEngine.Object.DestroyImmediate(image);
			image = null;
		}
	}

	private void OnDisable()
	{
		if ((bool)blurMaterial)
		{
			UnityEngine.Object.DestroyImmediate(blurMaterial);
		}
	}

	private void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		if (!CheckResources())
		{
			alvatro.DebugerLog.LogError("BlurCapture.OnRenderImage: nonsurport");
			Graphics.Blit(source, destination);
			base.enabled = false;
			return;
		}
		// Downsample acts as a power-of-two shift: with 1, num is 0.5 and a 1280x720 source
		// becomes 640x360, so blurSize 3 gives a _Parameter of (1.5, -1.5).
		float num = 1f / (1f * (float)(1 << downsample));
		blurMaterial.SetVector("_Parameter", new Vector4(blurSize * num, (0f - blurSize) * num, 0f, 0f));
		source.filterMode = FilterMode.Bilinear;
		int width = source.width >> downsample;
		int height = source.height >> downsample;
		RenderTexture renderTexture = RenderTexture.GetTemporary(width, height, 0, source.format);
		renderTexture.filterMode = FilterMode.Bilinear;
		Graphics.Blit(source, renderTexture, blurMaterial, 0);
		// Shader passes 1 and 2 serve StandardGauss and passes 3 and 4 serve SgxGauss; pass 0
		// above fills the smaller texture.
		var num2 = (blurType == BlurType.StandardGauss) ? 0 : 2;
		for (int i = 0; i < blurIterations; i++)
		{
			float num3 = (float)i * 1f;
			// Each iteration widens the spread by its index, so iteration 1 with the numbers above
			// uses (2.5, -2.5). Each temporary is released as soon as the next one is filled, so
			// only one is held between passes.
			blurMaterial.SetVector("_Parameter", new Vector4(blurSize * num + num3, (0f - blurSize) * num - num3, 0f, 0f));
			RenderTexture temporary = RenderTexture.GetTemporary(width, height, 0, source.format);
			temporary.filterMode = FilterMode.Bilinear;
			Graphics.Blit(renderTexture, temporary, blurMaterial, 1 + num2);
			RenderTexture.ReleaseTemporary(renderTexture);
			renderTexture = temporary;
			temporary = RenderTexture.GetTemporary(width, height, 0, source.format);
			temporary.filterMode = FilterMode.Bilinear;
			Graphics.Blit(renderTexture, temporary, blurMaterial, 2 + num2);
			RenderTexture.ReleaseTemporary(renderTexture);
			renderTexture = temporary;
		}
		Graphics.Blit(renderTexture, destination);
		if (Once)
		{
			image = new Texture2D(width, height, TextureFormat.ARGB32, false);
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
		if (Once)
		{
			base.enabled = false;
		}
	}
}
