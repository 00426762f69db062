using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Caches the avatar models by asset name, as TextureLoader does for textures: AddPendingLoad
/// starts a load, and a finished load is cached and announced through AssetLoaded. As a start-up
/// loader it loads the models every actor is built from (default bodies and faces, shadows),
/// which Clear keeps.
/// </summary>
public class AvatarLoader : SingletonMonoBehaviour<AvatarLoader>, InitDataLoaderInterface
{
    public List<Action<string>> AssetLoaded = new List<Action<string>>();

    private List<string> m_PendingLoadList = new List<string>();
    private Dictionary<string, GameObject> m_AssetCaches = new Dictionary<string, GameObject>();

    private List<string> m_CommonAssets = new List<string>();
    private List<string> m_InitLoads = new List<string>();
    private List<uint> m_PreloadList = new List<uint>();
    private int _current = 0;
    private int _allCount = 0;

    protected override void Awake()
    {
        base.Awake();
        Singleton<ResourceManager>.instance.AssetDownloadComplete += AssetLoadCompleted;
    }

    public void AssetLoadCompleted(string name)
    {
        if (!m_PendingLoadList.Contains(name))
        {
            return;
        }
        GameObject asset = Singleton<ResourceManager>.instance.GetAsset(name) as GameObject;
        if (asset != null && !m_AssetCaches.ContainsKey(name))
        {
            m_AssetCaches.Add(name, asset);
        }
        Singleton<ResourceManager>.instance.RemoveAsset(name, true);
        m_PendingLoadList.Remove(name);
        if (m_InitLoads.Remove(name))
        {
            _current++;
        }
        WeakAction.Execute<string>(AssetLoaded, name);
    }

    public GameObject GetAssetFromCaches(string name)
    {
        GameObject asset;
        m_AssetCaches.TryGetValue(name, out asset);
        return asset;
    }

    public void AddPendingLoad(string name)
    {
        if (m_PendingLoadList.Contains(name) || m_AssetCaches.ContainsKey(name))
        {
            return;
        }
        m_PendingLoadList.Add(name);
        Singleton<ResourceManager>.instance.LoadAsync(name, true);
    }

    /// <summary>
    /// Loads an avatar item's model (a face-expression item is a texture, for TextureLoader).
    /// </summary>
    public void AddPendingLoad(uint itemId)
    {
        ItemData item = Singleton<ItemReader>.instance.GetItem(itemId);
        if (item == null)
        {
            return;
        }
        if (item.isFaceExp)
        {
            SingletonMonoBehaviour<TextureLoader>.instance.AddPendingLoad(AvatarTool.GetItemFileName(item));
        }
        else
        {
            AddPendingLoad(AvatarTool.GetItemFileName(item));
        }
    }

    /// <summary>
    /// Moves a role's avatar items to the front of the loading queue.
    /// </summary>
    public static void SetLoadHighPriority(List<uint> avatarList)
    {
        foreach (uint itemId in avatarList)
        {
            ItemData item = Singleton<ItemReader>.instance.GetItem(itemId);
            if (item != null)
            {
                Singleton<ResourceManager>.instance.SetHighPriority(AvatarTool.GetItemFileName(item));
            }
        }
    }

    /// <summary>
    /// Items added between BeginPreload and EndPreload are loaded together by PreLoad.
    /// </summary>
    public void BeginPreload()
    {
        m_PreloadList.Clear();
    }

    public void AddPreload(uint itemId)
    {
        if (!m_PreloadList.Contains(itemId))
        {
            m_PreloadList.Add(itemId);
        }
    }

    public void EndPreload()
    {
    }

    public void PreLoad()
    {
        foreach (uint itemId in m_PreloadList)
        {
            AddPendingLoad(itemId);
        }
        m_PreloadList.Clear();
    }

    /// <summary>
    /// Drops the models of the last state; the common ones stay.
    /// </summary>
    public void Clear()
    {
        m_PendingLoadList.RemoveAll(name => !m_CommonAssets.Contains(name));
        List<string> names = new List<string>(m_AssetCaches.Keys);
        foreach (string name in names)
        {
            if (!m_CommonAssets.Contains(name))
            {
                m_AssetCaches.Remove(name);
            }
        }
    }

    public void PreInit()
    {
        m_CommonAssets.Clear();
        foreach (string name in new string[] {
            AvatarTool.DefaultMale, AvatarTool.DefaultFemale,
            AvatarTool.DefaultMaleFace, AvatarTool.DefaultFemaleFace,
            AvatarTool.DefaultMaleFaceLow, AvatarTool.DefaultFemaleFaceLow,
            AvatarTool.BlobShadowName, AvatarTool.FakeBlobShadowName,
            AvatarTool.CrossShadowName, AvatarTool.SimpleShadowName })
        {
            m_CommonAssets.Add(PathSetting.AvatarPath + name);
        }
        m_InitLoads.Clear();
        m_InitLoads.AddRange(m_CommonAssets);
        _current = 0;
        _allCount = m_InitLoads.Count;
    }

    public void Load()
    {
        foreach (string name in m_CommonAssets)
        {
            if (m_AssetCaches.ContainsKey(name))
            {
                m_InitLoads.Remove(name);
                _current++;
            }
            else
            {
                AddPendingLoad(name);
            }
        }
    }

    public int GetCurrent()
    {
        return _current;
    }

    public int GetAllCount()
    {
        return _allCount;
    }
}
