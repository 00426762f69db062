// Stand-in for Unity's Standard Assets image effects (PostEffectsBase, FastBloom, SunShafts,
// Tonemapping, GlowEffect): the components hold their settings (defaults as in the game's
// EffectSetting data) and draw nothing. PostEffectsBase keeps its support check: an effect is
// supported while the platform supports image effects and its shader is set and supported.
using UnityEngine;

public class PostEffectsBase : MonoBehaviour
{
    protected bool isSupported = true;

    public virtual bool CheckResources()
    {
        return isSupported;
    }

    public virtual void Start()
    {
        CheckResources();
    }

    public virtual void OnEnable()
    {
    }

    protected bool CheckSupport(bool needDepth)
    {
        isSupported = SystemInfo.supportsImageEffects;
        return isSupported;
    }

    /// <summary>
    /// Gives the material to draw with: the one passed in when there is one, else a new one on the
    /// shader. A missing or unsupported shader makes the effect unsupported and gives null.
    /// </summary>
    protected Material CheckShaderAndCreateMaterial(Shader shader, Material material)
    {
        if (shader == null || !shader.isSupported)
        {
            isSupported = false;
            return null;
        }
        if (material != null)
        {
            return material;
        }
        material = new Material(shader);
        material.hideFlags = HideFlags.DontSave;
        return material;
    }

    protected void ReportAutoDisable()
    {
        Debug.LogWarning("The image effect " + name + " is not supported here and stays off.");
    }
}

public class FastBloom : PostEffectsBase
{
    public enum Resolution
    {
        High,
    }

    public enum BlurType
    {
        Standard,
    }

    public float threshhold = 0.39f;
    public float intensity = 0.75f;
    public float blurSize = 1.65f;
    public Resolution resolution = Resolution.High;
    public int blurIterations = 1;
    public BlurType blurType = BlurType.Standard;
    public Shader fastBloomShader;

    private Material fastBloomMaterial;

    public override bool CheckResources()
    {
        CheckSupport(false);
        fastBloomMaterial = CheckShaderAndCreateMaterial(fastBloomShader, fastBloomMaterial);
        if (!isSupported)
        {
            ReportAutoDisable();
        }
        return isSupported;
    }
}

public enum SunShaftsResolution
{
}

public enum ShaftsScreenBlendMode
{
    Screen,
}

public class SunShafts : PostEffectsBase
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
}

public class Tonemapping : PostEffectsBase
{
    public enum TonemapperType
    {
        Photographic,
    }

    public enum AdaptiveTexSize
    {
        Square256,
    }

    public TonemapperType type = TonemapperType.Photographic;
    public AdaptiveTexSize adaptiveTextureSize = AdaptiveTexSize.Square256;
    public AnimationCurve remapCurve;
    public float exposureAdjustment = 1.5f;
    public float middleGrey = 0.4f;
    public float white = 2f;
    public float adaptionSpeed = 1.5f;
    public bool validRenderTextureFormat = true;
}

public class GlowEffect : MonoBehaviour
{
    public float glowIntensity = 1.5f;
    public int blurIterations = 3;
    public float blurSpread = 0.7f;
    public Color glowTint = new Color(1, 1, 1, 0);
}
