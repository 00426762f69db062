/*
 * Per-scene component that restores baked lightmap data and drives camera post effects for the
 * scene object it sits on. When enabled it writes its lightmap textures, probes and per-renderer
 * lightmap indices into the global LightmapSettings, configures bloom, sun shafts, glow and
 * tonemapping on its camera, and clones a designated light under that camera; disabling or
 * destroying removes the clone. The Config properties carry user graphics settings, refreshed on
 * each graphics level change, and reapply their effect whenever set. Renderer lightmap data is
 * captured through a context menu and restored by matching renderers by index.
 */
using UnityEngine;

/// <summary>
/// ±³¾°³¡¾°ÌØÐ§£ºäÖÈ¾ÌØÐ§¡¢Ñô¹âÕÚ±Î¡¢¹âÐÎ
/// </summary>
public class SceneController : MonoBehaviour
{
    /// <summary>
    /// One entry per MeshRenderer in GetComponentsInChildren order, as captured by GetLightmapInfo;
    /// SetLightmapInfo pairs entries with renderers by that same index, so the hierarchy must match
    /// the one captured.
    /// </summary>
    public MeshInfo[] sceneMeshInfo;
    //ÊÇ·ñ¿ªÆôÌØÐ§
    public bool enableSunShafts = false;
    public bool enableGlow = false;

    public bool enableHdr = false;
    /// <summary>
    /// Optional camera; GetCamera prefers it over CameraManager's main camera and Camera.main.
    /// </summary>
    public Camera theCamera;

    //¹âÕÕÌØÐ§
    public LightMapConfig lightMapConfig = new LightMapConfig();

    //»·¾³¹âÉ«
    public Color ambientLightColor = Color.white;
    /// <summary>
    /// SetAmbientLight uses ambientLightColor while bloom is enabled and ambientLightNormalColor
    /// otherwise.
    /// </summary>
    public Color ambientLightNormalColor = Color.white;

    //°«¹â×ÖÌå
    public Color bloomColor = Color.white;
    /// <summary>
    /// SetColor writes bloomColor with bloom on and normalColor otherwise into material _Color, for
    /// renderers without their own BloomColor.
    /// </summary>
    public Color normalColor = Color.white;

    public bool enableBloom = true;
    public BloomData bloomData = new BloomData();
    public SunShaftsData sunShaftsData = new SunShaftsData();
    public GlowData glowData = new GlowData();
    public TonemappingData tonemappingData = new TonemappingData();

    /// <summary>
    /// Setting a Config property stores the value and immediately reapplies that effect on the
    /// current camera.
    /// </summary>
    private bool configBloom = true;

    /// <summary>
    /// ÅäÖÃ°«¹â±³¾°
    /// </summary>
    public bool ConfigBloom
    {
        get { return configBloom; }
        set
        {
            configBloom = value;
            SetBloom();
        }
    }

    private bool configSunShafts = true;

    public bool ConfigSunShafts
    {
        get { return configSunShafts; }
        set
        {
            configSunShafts = value;
            SetSunShafts();
        }
    }
    private bool configGlow = true;
    public bool ConfigGlow
    {
        get { return configGlow; }
        set
        {
            configGlow = value;
            SetGlow();
        }
    }

    /// <summary>
    /// Static, so shared by every SceneController: once one CheckResources call returns false,
    /// later SetBloom calls skip the check and keep bloom off in every scene.
    /// </summary>
    public static bool supportBloom= true;

    void Awake()
    {
        // Subscribes for later level changes and applies the current level immediately.
        WeakAction.Add<int>(GameSetting.OnGraphicsLevelChanged, OnGraphicsLevelChanged);
        OnGraphicsLevelChanged(GameSetting.GetGraphicsLevel());
    }
    void OnGraphicsLevelChanged(int nLevel)
    {
        ConfigGlow = GameSetting.IsOn(GameSetting.SettingType.Setting_Glow);
        // Sun shafts stay off whatever the graphics level.
        ConfigSunShafts = false;
        ConfigBloom = GameSetting.IsOn(GameSetting.SettingType.Setting_Bloom);
    }

    /// <summary>
    /// Runs each time the object becomes active; OnDisable removes the cloned light, so re-enabling
    /// does not stack copies.
    /// </summary>
    void OnEnable()
    {
        SetLightMap();
        OpenCameraEffect();

        SetFollowLight();
    }

    void OnDisable()
    {
        RemoveFollowLight();
    }

    void OnDestroy()
    {
        RemoveFollowLight();
    }

    #region  ÒÔÏÂÊÇ¹âÕÕÌùÍ¼µÄÉèÖÃ

    /// <summary>
    /// A null config clears lightmaps and probes and sets NonDirectional mode. Otherwise the array
    /// length equals the texture count, and a null texture entry leaves a null slot so positions
    /// stay aligned with the lightmapIndex values SetLightmapInfo restores.
    /// </summary>
    public void SetLightMap()
    {
        if (lightMapConfig == null)
        {
            LightmapSettings.lightmapsMode = LightmapsMode.NonDirectional;
            LightmapSettings.lightmaps = null;
            LightmapSettings.lightProbes = null;
        }
        else
        {

            LightmapSettings.lightmapsMode = lightMapConfig.mode;

            LightMapTexture textureInfo = null;
            if (lightMapConfig.textures != null)
            {


                int nTextureCount = lightMapConfig.textures.Length;
                LightmapData[] tmpLightmaps = new LightmapData[nTextureCount];

                for (int i = 0; i < nTextureCount; i++)
                {
                    textureInfo = lightMapConfig.textures[i];

                    if (textureInfo != null)
                    {
                        tmpLightmaps[i] = new LightmapData();
                        tmpLightmaps[i].lightmapFar = textureInfo.Far;
                        tmpLightmaps[i].lightmapNear = textureInfo.Near;
                    }
                }

                LightmapSettings.lightmaps = tmpLightmaps;

            }
            else
            {
                LightmapSettings.lightmaps = null;
            }


            // Per-renderer indices are applied only after the global lightmaps are in place.
            LightmapSettings.lightProbes = lightMapConfig.probes;

            SetLightmapInfo();
        }
    }

    /// <summary>
    /// ÉèÖÃ»·¾³¹â
    /// </summary>
    /// <param name="bloomEnable"></param>
    public void SetAmbientLight(bool bloomEnable)
    {
        if (bloomEnable)
        {
            RenderSettings.ambientLight= ambientLightColor;
        }
        else
        {
            RenderSettings.ambientLight = ambientLightNormalColor;
        }
    }


    [ContextMenu("Generate Light Map Info")]
    public void GenerateLightMapInfo()
    {
        GetLightmapInfo();
    }

    /// <summary>
    /// Ìí¼ÓÑÚÃ¤ÌùÍ¼ÐÅÏ¢µ½MeshRenderer
    /// </summary>
    public void SetLightmapInfo()
    {
        // The loop stops at the shorter of the two arrays, e.g. 10 renderers and 8 entries leave
        // the last 2 renderers untouched; only static entries get an index and tiling offset.
        if (sceneMeshInfo == null) { return; }
        MeshRenderer[] allMeshRender = gameObject.GetComponentsInChildren<MeshRenderer>(true);
        if (allMeshRender != null && sceneMeshInfo != null)
        {
            for (int i = 0; i < allMeshRender.Length&&i<sceneMeshInfo.Length; i++)
            {
                allMeshRender[i].gameObject.isStatic = sceneMeshInfo[i].isStatic;

                if (sceneMeshInfo[i].isStatic)
                {

                    allMeshRender[i].lightmapIndex = sceneMeshInfo[i].lightMapIndex;
                    allMeshRender[i].lightmapScaleOffset = sceneMeshInfo[i].LightMapTilingOffset;

                }
            }
        }

    }

    /// <summary>
    /// ¸Ä±ä×ÊÔ´µÄShader
    /// </summary>
    /// <param name="asset"></param>
    public static void ResetShader(UnityEngine.Object asset)
    {
        // The explicit cast requires a Material; a null asset logs a warning and returns.
        Material material = (Material)asset;
        if (material == null)
        {
            Debug.LogWarning("!!!!! case Exception !!!!!!!!!!!!!!!!");
            return;
        }
        // Reassigns the shader found under the same name, falling back to "Unlit/Transparent" for
        // an empty name; if Shader.Find returns null the material keeps its shader.
        string shaderName = material.shader.name;
        if (shaderName == null || shaderName.Trim().Length == 0)
        {
            shaderName = "Unlit/Transparent";
        }
        Debug.LogWarning("---------Shader Name:"+ shaderName);
        Shader newShader = Shader.Find(shaderName);
        if (newShader != null)
        {
            material.shader = newShader;
        }
        else
        {
            Debug.LogWarning("unable to refresh shader: " + shaderName +
                " in material " + material.name);
        }
    }

    /// <summary>
    /// »ñÈ¡ÑÚÃ¤ÌùÍ¼ÐÅÏ¢
    /// ´Ério ÖÐ »ñÈ¡ÑÚÃ¤ÌùÍ¼ÐÅÏ¢
    /// ¸üÐÂÆäµ½ scene controllerµÄscene mesh Info
    /// </summary>
    public void GetLightmapInfo()
    {
        // Replaces sceneMeshInfo with one entry per renderer, inactive ones included.
        MeshRenderer[] allMeshRender = gameObject.GetComponentsInChildren<MeshRenderer>(true);

        if (allMeshRender != null)
        {
            sceneMeshInfo = new MeshInfo[allMeshRender.Length];

            for (int i = 0; i < allMeshRender.Length; i++)
            {
                MeshInfo tMeshInfo = new MeshInfo();
                tMeshInfo.isStatic = allMeshRender[i].gameObject.isStatic;
                tMeshInfo.lightMapIndex = allMeshRender[i].lightmapIndex;
                tMeshInfo.LightMapTilingOffset = allMeshRender[i].lightmapScaleOffset;
                sceneMeshInfo[i] = tMeshInfo;
            }
        }
    }
    #endregion

    #region ÒÔÏÂÊÇ³¡¾°ÌØÐ§
    /// <summary>
    /// Adds FastBloom to the camera if missing. Bloom is enabled only when supportBloom,
    /// ConfigBloom and enableBloom are all true, and material colors and ambient light follow that
    /// final state.
    /// </summary>
    void SetBloom()
    {
        Camera camera = GetCamera();
        if (camera == null)
        {
            return;
        }

        FastBloom bloom = camera.GetComponent<FastBloom>();
        if (bloom == null)
        {
            bloom = camera.gameObject.AddComponent<FastBloom>();
        }
        if (bloom != null)
        {
            if (supportBloom)
            {
                supportBloom = bloom.CheckResources();
            }
            bloom.enabled = (supportBloom && ConfigBloom && enableBloom);
            if (bloom.enabled)
            {
                bloomData.SetDataTo(bloom);
            }
            SetColor(gameObject, bloom.enabled);
            SetAmbientLight(bloom.enabled);
        }
    }

    void SetColor(GameObject go, bool bloom)
    {
        if (go == null) return;
        // Renderers without BloomColor get the scene-wide color; with BloomColor, ignore skips
        // them, otherwise its own pair is used. Every write keeps the material's alpha, e.g. a
        // stored alpha of 0.5 and a color of (1,1,1,1) give (1,1,1,0.5).
        Color color = bloom ? bloomColor : normalColor;
        Renderer[] renderArray = go.GetComponentsInChildren<Renderer>();
        foreach (Renderer curRenderer in renderArray)
        {
            BloomColor bc = curRenderer.gameObject.GetComponent<BloomColor>();
            if (bc == null)
            {
                foreach (Material mat in curRenderer.materials)
                {
                    if (mat.HasProperty("_Color"))
                    {
                        Color tmp = color;
                        Color c = mat.GetColor("_Color");
                        tmp.a = c.a;
                        mat.SetColor("_Color", tmp);
                    }
                }
            }
            else if (!bc.ignore)
            {
                Color c = bloom ? bc.bloomColor : bc.normalColor;
                foreach (Material mat in curRenderer.materials)
                {
                    if (mat.HasProperty("_Color"))
                    {
                        c.a = mat.GetColor("_Color").a;
                        mat.SetColor("_Color", c);
                    }
                }
            }
        }
    }

    /// <summary>
    /// When sun shafts end up disabled, the camera's depth texture mode is reset to None.
    /// </summary>
    void SetSunShafts()
    {
        Camera camera = GetCamera();
        if (camera == null)
        {
            return;
        }
        SunShafts sunShafts = camera.GetComponent<SunShafts>();
        if (sunShafts == null)
        {
            sunShafts = camera.gameObject.AddComponent<SunShafts>();
        }
        if (sunShafts != null)
        {
            sunShafts.enabled = (ConfigSunShafts && enableSunShafts);
            if (sunShafts.enabled)
            {
                sunShaftsData.SetDataTo(sunShafts);
            }
            else
            {
                camera.depthTextureMode = DepthTextureMode.None;
            }
        }
    }

    /// <summary>
    /// Glow needs both ConfigGlow and enableGlow; settings are copied only when it ends enabled.
    /// </summary>
    void SetGlow()
    {
        Camera camera = GetCamera();
        if (camera == null)
        {
            return;
        }
        GlowEffect glow = camera.GetComponent<GlowEffect>();
        if (glow == null)
        {
            glow = camera.gameObject.AddComponent<GlowEffect>();
        }
        if (glow != null)
        {
            glow.enabled = (ConfigGlow && enableGlow);
            if (glow.enabled)
            {
                glowData.SetDataTo(glow);
            }
        }
    }

    /// <summary>
    /// Driven by enableHdr alone, with no user setting; the camera's hdr flag and the component are
    /// toggled together.
    /// </summary>
    void SetHDR()
    {
        Camera camera = GetCamera();
        if (camera == null)
        {
            return;
        }
        Tonemapping hdr = camera.GetComponent<Tonemapping>();
        if (hdr == null)
        {
            hdr = camera.gameObject.AddComponent<Tonemapping>();
        }
        if (hdr != null)
        {
            camera.hdr = enableHdr;
            hdr.enabled = enableHdr;
            if (enableHdr)
            {
                tonemappingData.SetDataTo(hdr);
            }
        }
    }

    /// <summary>
    /// Without a camera nothing is applied; otherwise bloom, sun shafts, glow and HDR are set in
    /// that order.
    /// </summary>
    public void OpenCameraEffect()
    {
        if (GetCamera() == null)
        {
            return;
        }
        SetBloom();
        SetSunShafts();
        SetGlow();
        SetHDR();
    }

    /// <summary>
    /// Disables the effect components without removing them and logs an error when no camera
    /// exists.
    /// </summary>
    public void CloseCameraEffect()
    {
        Camera camera = GetCamera();
        if (camera == null)
        {
            Debug.LogError("Main camera is null!");
            return;
        }

        FastBloom fastBloom = camera.GetComponent<FastBloom>();
        if (fastBloom != null)
        {
            fastBloom.enabled = false;
        }

        SunShafts sunShafts = camera.GetComponent<SunShafts>();
        if (sunShafts != null)
        {
            sunShafts.enabled = false;
        }

        GlowEffect glow = camera.GetComponent<GlowEffect>();
        if (glow != null)
        {
            glow.enabled = false;
        }

        Tonemapping hdr = camera.GetComponent<Tonemapping>();

        if (hdr != null)
        {
            hdr.enabled = false;
        }
    }
    #endregion

    #region ¸úËæ¾µÍ·µÄLightÉèÖÃ
    /// <summary>
    /// »ñÈ¡¸úËæ¾µÍ·µÄ¹âÔ´
    /// </summary>
    public GameObject GetFollowLight()
    {
        return theLight;
    }

    /// <summary>
    /// theLight is the scene's template light; theFollowLight is its clone parented under the
    /// camera.
    /// </summary>
    public GameObject theLight;
    public GameObject theFollowLight;

    /// <summary>
    /// The template's local transform is copied onto the clone after reparenting, so the clone
    /// keeps the same local offset under the camera that the template had under its own parent; the
    /// template is deactivated so only the clone lights the scene.
    /// </summary>
    public void SetFollowLight()
    {
        if (theLight == null) return;
        Camera camera = GetCamera();
        if (camera == null)
        {
            return;
        }

        Vector3 pos = theLight.transform.localPosition;
        Quaternion rotation = theLight.transform.localRotation;
        Vector3 scale = theLight.transform.localScale;
        theFollowLight = Instantiate(theLight);
        theLight.SetActive(false);
        theFollowLight.SetActive(true);
        theFollowLight.transform.SetParent(camera.transform);
        theFollowLight.transform.localPosition = pos;
        theFollowLight.transform.localRotation = rotation;
        theFollowLight.transform.localScale = scale;
    }

    /// <summary>
    /// Destroys only the clone; the template stays inactive, and the next SetFollowLight activates
    /// a fresh clone.
    /// </summary>
    public void RemoveFollowLight()
    {
        if (theFollowLight != null)
        {
            Destroy(theFollowLight);
            theFollowLight = null;
        }
    }

    #endregion

    #region ÆäËûÐÅÏ¢
    /// <summary>
    /// Preference order: theCamera, then CameraManager's MainCamera whenever a CameraManager
    /// instance exists, then Camera.main.
    /// </summary>
    public Camera GetCamera()
    {
        if (theCamera == null)
        {
            if (CameraManager.instance != null)
            {
                return CameraManager.instance.MainCamera;
            }
            return Camera.main;
        }
        return theCamera;
    }
    #endregion
}
