// Stand-in for the Unity engine: renderers, meshes, materials, shaders, lights and the lightmap and
// render settings. Nothing is drawn: each keeps the state the game sets and reads back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] m_materials = new Material[0];
        bool m_instanced;

        public bool enabled { get; set; } = true;
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);
        public bool useLightProbes { get; set; }
        /// <summary>
        /// A zero-size box at the transform's position, where Unity gives the world-space box
        /// around the rendered mesh.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        public Material sharedMaterial
        {
            get { return m_materials.Length > 0 ? m_materials[0] : null; }
            set { if (m_materials.Length == 0) m_materials = new Material[1]; m_materials[0] = value; }
        }

        internal Material[] sharedMaterials { get { return (Material[])m_materials.Clone(); } set { m_materials = (Material[])value.Clone(); } }

        // The first use of material(s) gives this renderer its own copies, as the engine does.
        public Material material
        {
            get { Own(); return sharedMaterial; }
            set { sharedMaterial = value; m_instanced = true; }
        }

        public Material[] materials { get { Own(); return sharedMaterials; } set { sharedMaterials = value; m_instanced = true; } }

        void Own()
        {
            if (m_instanced) return;
            m_instanced = true;
            for (int i = 0; i < m_materials.Length; i++)
                if (m_materials[i] != null) m_materials[i] = new Material(m_materials[i]) { name = m_materials[i].name + " (Instance)" };
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        public Mesh sharedMesh { get; set; }
        public bool updateWhenOffscreen { get; set; }
        public Bounds localBounds { get; set; }
    }

    public class Mesh : Object
    {
        public Bounds bounds { get; set; }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

        Shader(string name) { this.name = name; }

        /// <summary>
        /// Always true here, while in Unity it depends on the graphics hardware.
        /// </summary>
        public bool isSupported { get { return true; } }
        public int renderQueue { get; set; } = 2000;

        // Every shader name is known to the stand-in; the same name gives the same shader.
        public static Shader Find(string name)
        {
            // Unity returns null for a shader name it does not know, while the dictionary below
            // creates one for any name.
            if (name == null) return null;
            lock (s_shaders)
            {
                if (!s_shaders.TryGetValue(name, out Shader s)) s_shaders[name] = s = new Shader(name);
                return s;
            }
        }

    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_props = new Dictionary<string, object>();
        int m_renderQueue = -1;

        public Material(Shader shader) { this.shader = shader; name = shader == null ? "" : shader.name; }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            m_renderQueue = source.m_renderQueue;
            foreach (KeyValuePair<string, object> p in source.m_props) m_props[p.Key] = p.Value;
        }

        public Shader shader { get; set; }
        public int renderQueue { get { return m_renderQueue >= 0 ? m_renderQueue : shader == null ? 2000 : shader.renderQueue; } set { m_renderQueue = value; } }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }

        T Get<T>(string key, T fallback) { return m_props.TryGetValue(key, out object v) && v is T t ? t : fallback; }

        /// <summary>
        /// True only for properties that were set on this material, while Unity answers from the
        /// properties the shader declares.
        /// </summary>
        public bool HasProperty(string propertyName) { return m_props.ContainsKey(propertyName) || m_props.ContainsKey(propertyName + "#offset"); }
        public void SetColor(string propertyName, Color color) { m_props[propertyName] = color; }
        public Color GetColor(string propertyName) { return Get(propertyName, Color.white); }
        public void SetFloat(string propertyName, float value) { m_props[propertyName] = value; }
        public float GetFloat(string propertyName) { return Get(propertyName, 0f); }
        public void SetInt(string propertyName, int value) { m_props[propertyName] = (float)value; }
        public int GetInt(string propertyName) { return (int)Get(propertyName, 0f); }
        public void SetVector(string propertyName, Vector4 vector) { m_props[propertyName] = vector; }
        public void SetTexture(string propertyName, Texture texture) { m_props[propertyName] = texture; }
        public Texture GetTexture(string propertyName) { return Get<Texture>(propertyName, null); }
        public void SetTextureOffset(string propertyName, Vector2 offset) { m_props[propertyName + "#offset"] = offset; }
        internal Vector2 GetTextureOffset(string propertyName) { return Get(propertyName + "#offset", Vector2.zero); }
        public void SetTextureScale(string propertyName, Vector2 scale) { m_props[propertyName + "#scale"] = scale; }
    }

    public class Light : Behaviour
    {
        public int cullingMask { get; set; } = -1;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
    }

    public static class RenderSettings
    {
        public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
    }

    public sealed class LightmapData
    {
        public Texture2D lightmapFar { get; set; }
        public Texture2D lightmapNear { get; set; }
    }

    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
        public static LightmapsMode lightmapsMode { get; set; } = LightmapsMode.NonDirectional;
        public static LightProbes lightProbes { get; set; }
    }

    public enum LightmapsMode { NonDirectional = 0 }

    public sealed class LightProbes : Object { }

    public static class Graphics
    {
        // No GPU and no shaders: a blit from a render texture copies its pixels, scaled, to the destination.
        public static void Blit(Texture source, RenderTexture dest) { Copy(source, dest); }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { Copy(source, dest); }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { Copy(source, dest); }
        public static void Blit(Texture source, Material mat) { }
        public static void BlitMultiTap(Texture source, RenderTexture dest, Material mat, params Vector2[] offsets) { Copy(source, dest); }

        static void Copy(Texture source, RenderTexture dest)
        {
            if (source is RenderTexture src && dest != null) dest.CopyFrom(src);
        }
    }

    public static class GL
    {
        /// <summary>
        /// Does nothing, so no native plugin callback runs, where Unity queues the plugin's
        /// render-thread event.
        /// </summary>
        public static void IssuePluginEvent(IntPtr eventFunc, int eventID) { }
        public static void IssuePluginEvent(int eventID) { }
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { }
    }
}
