/*
 * Serializable data holders for lightmap setup and for camera post-effect settings. Each effect
 * data class mirrors the public fields of one effect component and copies them over in SetDataTo,
 * so a stored configuration can be pushed onto a live component in one call. Values flow one way
 * only: nothing here reads settings back from a component. CameraEffectData has no fields and only
 * gives the effect data classes a common base type.
 */
using UnityEngine;

[System.Serializable]
public class LightMapTexture
{
    public Texture2D Far;
    public Texture2D Near;
}

[System.Serializable]
public class LightMapConfig
{
    public LightmapsMode mode;
    public LightMapTexture[] textures;
    public LightProbes probes;
}

[System.Serializable]
public class MeshInfo
{
    public bool isStatic = true;
    /// <summary>
    /// A MeshInfo that is never edited is static with index 0, because these field initializers
    /// supply the defaults.
    /// </summary>
    public int lightMapIndex = 0;
    public Vector4 LightMapTilingOffset;
}


#region 特效配置
[System.Serializable]
public class CameraEffectData
{

}

[System.Serializable]
public class BloomData : CameraEffectData
{
	/// <summary>
	/// Range attributes only limit the Inspector sliders. SetDataTo copies whatever value is
	/// stored, so a value set from code outside these ranges reaches the bloom component unchanged.
	/// </summary>
	[Range(0.0f, 1.5f)]
	public float threshhold = 0.39f;
	[Range(0.0f, 2.5f)]
	public float intensity = 0.75f;
	[Range(0.25f, 5.5f)]
	public float blurSize = 1.65f;
	public FastBloom.Resolution resolution = FastBloom.Resolution.High;
	[Range(1, 4)]
	public int blurIterations = 1;
	public FastBloom.BlurType blurType = FastBloom.BlurType.Standard;

	/// <summary>
	/// Overwrites all six bloom settings on the given component. A null argument throws on the
	/// first assignment.
	/// </summary>
	public void SetDataTo(FastBloom bloom)
	{
		bloom.threshhold = threshhold;
		bloom.intensity = intensity;
		bloom.blurSize = blurSize;
		bloom.resolution = resolution;
		bloom.blurIterations = blurIterations;
		bloom.blurType = blurType;
	}
}

[System.Serializable]
public class SunShaftsData : CameraEffectData
{
	public SunShaftsResolution resolution;
	public ShaftsScreenBlendMode screenBlendMode = ShaftsScreenBlendMode.Screen;
	public Transform sunTransform;
	public int radialBlurIterations = 3;
	public Color sunColor = Color.white;
	public float sunShaftBlurRadius = 1f;
	public float sunShaftIntensity = 8f;
	public float useSkyBoxAlpha = 0.75f;
	public float maxRadius = 0.7f;
	public bool useDepthTexture = true;

	/// <summary>
	/// sunTransform is copied as a reference, so the component ends up pointing at the same
	/// Transform object as this data.
	/// </summary>
	public void SetDataTo(SunShafts shafts)
	{
		shafts.resolution = resolution;
		shafts.screenBlendMode = screenBlendMode;
		shafts.sunTransform = sunTransform;
		shafts.radialBlurIterations = radialBlurIterations;
		shafts.sunColor = sunColor;
		shafts.sunShaftBlurRadius = sunShaftBlurRadius;
		shafts.sunShaftIntensity = sunShaftIntensity;
		shafts.useSkyBoxAlpha = useSkyBoxAlpha;
		shafts.maxRadius = maxRadius;
		shafts.useDepthTexture = useDepthTexture;
	}
}

[System.Serializable]
public class GlowData : CameraEffectData
{
	public float glowIntensity = 1.5f;
	public int blurIterations = 3;
	public float blurSpread = 0.7f;
	public Color glowTint = new Color(1, 1, 1, 0);

	public void SetDataTo(GlowEffect glow)
	{
		glow.glowIntensity = glowIntensity;
		glow.blurIterations = blurIterations;
		glow.blurSpread = blurSpread;
		glow.glowTint = glowTint;
	}
}

[System.Serializable]
public class TonemappingData : CameraEffectData
{
	public Tonemapping.TonemapperType type = Tonemapping.TonemapperType.Photographic;
	public Tonemapping.AdaptiveTexSize adaptiveTextureSize = Tonemapping.AdaptiveTexSize.Square256;
	public AnimationCurve remapCurve;

	public float exposureAdjustment = 1.5f;
	public float middleGrey = 0.4f;
	public float white = 2;
	public float adaptionSpeed = 1.5f;

	public bool validRenderTextureFormat = true;

	/// <summary>
	/// remapCurve is copied as a reference, so later edits to this curve also change the curve the
	/// component holds.
	/// </summary>
	public void SetDataTo(Tonemapping tone)
	{
		tone.type = type;
		tone.adaptiveTextureSize = adaptiveTextureSize;		
		tone.remapCurve = remapCurve;
		tone.exposureAdjustment = exposureAdjustment;
		
		tone.middleGrey = middleGrey;
		tone.white = white;
		tone.adaptionSpeed = adaptionSpeed;
		tone.validRenderTextureFormat = validRenderTextureFormat;
	}

}
#endregion
