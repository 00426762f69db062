/*
 * Gets or creates named SpawnPools through PathologicalGames' PoolManager. Pools created here are
 * parented under this object's transform, and RemoveSpawnPool destroys a pool by name.
 */
using UnityEngine;
using PathologicalGames;

public class PoolAdmin : SingletonBehaviour<PoolAdmin>
{
    /// <summary>
    /// An existing pool is returned unchanged; only a newly created pool has its group reparented
    /// under this object.
    /// </summary>
    public SpawnPool FetchSpawnPool(string name)
    {
        SpawnPool spawnPool;
        if (PoolManager.Pools.TryGetValue(name, out spawnPool))
        {
            return spawnPool;
        }

        spawnPool = PoolManager.Pools.Create(name);
        spawnPool.group.parent = this.transform;

        return spawnPool;
    }

    public void RemoveSpawnPool(string name)
    {
        PoolManager.Pools.Destroy(name);
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
