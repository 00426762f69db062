/*
 * Caches textures by name and offers two ways to fill the cache. WaitForLoadTexture queues a name
 * through AddPendingLoad and the resource manager, whose download-complete event reaches
 * AssetLoadCompleted; that moves the texture into the cache and raises AssetLoaded.
 * WaitForLoadIcon instead downloads with WWW itself. Both use the pending list so a name is not
 * fetched twice at once, and both coroutines poll once per frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using alvatro;

public class TextureLoader : SingletonMonoBehaviour<TextureLoader>
{

    /// <summary>
    /// Run with the asset name after AddAsset, whether or not a texture was found.
    /// </summary>
    public List<Action<string>> AssetLoaded = new List<Action<string>>();

	private List<string> m_PendingLoadList = new List<string>();

	private Dictionary<string, Texture> m_AssetCaches = new Dictionary<string, Texture>();

	public void AssetLoadCompleted( string name )
	{	
		// Only names this loader queued are handled; other downloads finished by the resource
		// manager are ignored.
		if ( IsPendingLoad( name ) )
		{
			AddAsset( name );
			RemovePendingLoad( name );
		}
	}

	public void AddAsset( string name )
	{
		Texture tex = Singleton<ResourceManager>.instance.GetAsset( name ) as Texture;		
		if ( tex != null )
		{
			AddAssetToCache( name, tex );
		}

		// The resource manager's entry is removed after caching, and also when the asset was not a
		// texture.
		Singleton<ResourceManager>.instance.RemoveAsset( name, true );

		WeakAction.Execute<string>(AssetLoaded, name);
	}

	public void Clear()
	{
		ClearPendingLoad();
		ClearAssetCaches();
	}
	/*
	 * 协程使用
	 */
	public IEnumerator WaitForLoadIcon(string name, bool bConvert = true)
	{
		// Returns at once if cached; if another call is already fetching this name, waits each
		// frame until it leaves the pending list.
		if (GetAssetFromCache(name) != null)
			yield break;

		if (IsPendingLoad(name))
		{
			while ( IsPendingLoad(name) )
			{
				yield return null;
			}
			yield break;	
		}
		
		Texture2D t2d = null;
		string url = string.Empty;
		// bConvert builds an icon asset bundle address from the name; otherwise an https name is
		// used as is and anything else is read as a local file path.
		if ( bConvert )
		{             
			url = PathSetting.ConvertToAssetBundleName(PathSetting.IconPath + name);  
			url = PathSetting.ConvertToFtpPath(url);              
		}		
		else if ( name.StartsWith( "https://" ) )
		{
			url = name;	
		}
		else
		{
			url = "file://" + name;   
		}

		// Marked pending before the request so other calls for the same name wait instead of
		// downloading again.
		m_PendingLoadList.Add(name);
		
		WWW www = new WWW( url );
        yield return www;
        if (www.error == null)
        {			
            t2d = www.texture;
			SingletonMonoBehaviour<TextureLoader>.instance.AddAssetToCache(name, t2d);
        }
        else
        {
			DebugerLog.LogError( url + " :" + www.error );			
        }

		// Removed on failure as well, so waiting callers stop even when nothing was cached.
		m_PendingLoadList.Remove(name);

		www.Dispose();
				
	}

	/*
	 * 协程使用
	 * 	缓存中查不到就等
	 */
	public IEnumerator WaitForLoadTexture( string name, bool highPriority = false )
	{	
		AddPendingLoad( name );
		if ( highPriority )
		{
			Singleton<ResourceManager>.instance.SetHighPriority( name );
		}
		// No timeout: this ends only once the name appears in the cache.
		while( GetAssetFromCache( name ) == null )
		{
			yield return null;
		}			
	}

	public void AddPendingLoad( string name )
	{
		//未下载，第一次调用
		if ( !IsPendingLoad( name ) )
		{
			// A name that is already cached is not queued again.
			if ( GetAssetFromCache( name ) != null )
			{
				//不应出现，缓存中有记录应返回
				return;
			}

			m_PendingLoadList.Add( name );
			Singleton<ResourceManager>.instance.LoadAsync( name, true );
 
		}
	}
	
	public bool IsPendingLoad( string name )
	{
		return m_PendingLoadList.Contains( name );
	}

	public void RemovePendingLoad( string name )
	{
		m_PendingLoadList.Remove( name );
	}

	public void ClearPendingLoad()
	{
		m_PendingLoadList.Clear();
	}

	public void AddAssetToCache( string name, Texture texture )
	{		
		// The first texture stored for a name stays; later ones are ignored.
		if ( !m_AssetCaches.ContainsKey( name ) )
		{
			m_AssetCaches.Add( name, texture );
		}
	}

	public Texture GetAssetFromCache( string name )
	{
		if ( m_AssetCaches.ContainsKey( name ) )
		{
			return m_AssetCaches[name];
		}
		
		return null;
	}

	public void RemoveAssetForCache( string name )
	{		
		m_AssetCaches.Remove( name );
	}

	public void ClearAssetCaches()
	{
		m_AssetCaches.Clear();
	}

	protected override void Awake ()
	{
		base.Awake();
        // Subscribed here so completions of queued loads reach AssetLoadCompleted.
        Singleton<ResourceManager>.instance.AssetDownloadComplete += AssetLoadCompleted;
	}
}
