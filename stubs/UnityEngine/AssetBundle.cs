// Stand-in for the Unity engine: AssetBundle and Caching. No bundle exists when its file is absent;
// the stand-in cannot read a bundle's engine-built contents, so a bundle that is there holds the
// prefabs and other assets registered as "<bundle file name>/<asset name>" (PlayerLoop.RegisterPrefab,
// RegisterAsset), and a manifest bundle its "AssetBundleManifest": the one registered for it, listing
// the bundles built with it, else one that lists none.
using System;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        internal AssetBundle(string source) { name = source; }

        public Object mainAsset { get { return null; } }

        public static AssetBundle CreateFromFile(string path)
        {
            return System.IO.File.Exists(path) ? new AssetBundle(path) : null;
        }

        string Prefix { get { return System.IO.Path.GetFileName(name) + "/"; } }

        public string[] GetAllAssetNames() { return PlayerLoop.PrefabNames(Prefix); }

        public bool Contains(string name) { return false; }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }

        public Object LoadAsset(string name, Type type)
        {
            Object asset = PlayerLoop.LoadAsset(Prefix + name);
            return asset == null && name == "AssetBundleManifest" ? new AssetBundleManifest() : asset;
        }

        public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }

        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }

        public AssetBundleRequest LoadAssetAsync(string name, Type type) { return new AssetBundleRequest(LoadAsset(name, type)); }

        public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }

        public void Unload(bool unloadAllLoadedObjects) { m_destroyed = true; }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal AssetBundleRequest(Object asset) { this.asset = asset; }
        public Object asset { get; }
        public Object[] allAssets { get { return asset == null ? new Object[0] : new[] { asset }; } }
    }

    public class AssetBundleManifest : Object
    {
        readonly string[] m_bundles;

        public AssetBundleManifest(params string[] bundles) { m_bundles = bundles; }

        public string[] GetAllAssetBundles() { return (string[])m_bundles.Clone(); }
        public string[] GetAllDependencies(string assetBundleName) { return new string[0]; }
    }

    public static class Caching
    {
        public static bool CleanCache() { return true; }
        public static bool enabled { get { return true; } set { } }
        public static bool ready { get { return true; } }
    }
}
