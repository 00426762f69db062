/*
 * Comics are kept by name, and creating a name again first destroys the comic already held under
 * it. The prefab is looked up in ResourceManager, then in Resources, and CreateComic returns null
 * if neither has it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the story illustrations (Comic prefabs, by asset name): CreateComic makes one hidden,
/// PlayComic shows it and reports its end; a comic destroys itself when its time is up.
/// </summary>
public class ComicManager : SingletonMonoBehaviour<ComicManager>
{
    private Dictionary<string, Comic> mComics = new Dictionary<string, Comic>();

    public GameObject CreateComic(string name)
    {
        StopComic(name);
        GameObject prefab = Singleton<ResourceManager>.instance.GetAsset(name) as GameObject;
        if (prefab == null)
        {
            prefab = Resources.Load(name) as GameObject;
        }
        if (prefab == null)
        {
            return null;
        }
        GameObject go = Instantiate(prefab) as GameObject;
        go.SetActive(false);
        go.transform.parent = transform;
        Comic comic = go.GetComponent<Comic>();
        if (comic == null)
        {
            comic = go.AddComponent<Comic>();
        }
        comic.Name = name;
        // Lets a comic that destroys itself remove its own entry, so the dictionary keeps no dead
        // reference.
        comic.DestroyAction = ComicDestroyed;
        mComics[name] = comic;
        return go;
    }

    public void PlayComic(string name, Action<string> ending)
    {
        Comic comic;
        // The comic != null check skips an entry whose object was destroyed without the callback
        // running. A name not created first is ignored, and ending is not stored.
        if (mComics.TryGetValue(name, out comic) && comic != null)
        {
            comic.EndingAction = ending;
            comic.gameObject.SetActive(true);
        }
    }

    public void CreateAndPlayComic(string name, Action<string> ending)
    {
        CreateComic(name);
        PlayComic(name, ending);
    }

    public void StopComic(string name)
    {
        Comic comic;
        if (mComics.TryGetValue(name, out comic))
        {
            // The entry is removed before Destroy, so a later removal of the same name finds
            // nothing and does no harm.
            mComics.Remove(name);
            if (comic != null)
            {
                Destroy(comic.gameObject);
            }
        }
    }

    private void ComicDestroyed(string name)
    {
        mComics.Remove(name);
    }
}
