// Stand-in for the Unity engine: AssetBundle and Caching. No bundle exists when its file is absent;
// the stand-in cannot read a bundle's engine-built contents, so a bundle that is there holds no assets.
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

        public string[] GetAllAssetNames() { return new string[0]; }

        public bool Contains(string name) { return false; }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }

        public Object LoadAsset(string name, Type type) { return null; }

        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }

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
        public string[] GetAllAssetBundles() { return new string[0]; }
        public string[] GetAllDependencies(string assetBundleName) { return new string[0]; }
    }

    public static class Caching
    {
        public static bool CleanCache() { return true; }
        public static bool enabled { get { return true; } set { } }
        public static bool ready { get { return true; } }
    }
}
