// Stand-in for PoolManager (PathologicalGames), the game's customised copy: named SpawnPools keep the
// instances of their prefabs and hand despawned ones out again instead of making new ones.
// The game's additions: RemovePrefabPool (destroys a prefab's instances and forgets the prefab),
// DeAllReParent (despawns everything and moves every instance back under the pool's group) and a
// fifth Spawn argument, the seconds after which the instance despawns itself (0: it stays).
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public static class PoolManager
    {
        public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
    }

    public class SpawnPoolsDict
    {
        private readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

        public bool TryGetValue(string poolName, out SpawnPool spawnPool)
        {
            return pools.TryGetValue(poolName, out spawnPool);
        }

        /// <summary>
        /// Makes a new object named poolName + "Pool" holding the pool; its transform is the group.
        /// </summary>
        public SpawnPool Create(string poolName)
        {
            GameObject go = new GameObject(poolName + "Pool");
            SpawnPool pool = go.AddComponent<SpawnPool>();
            pool.poolName = poolName;
            pools[poolName] = pool;
            return pool;
        }

        /// <summary>
        /// Destroys the pool's object and, with it, every instance of the pool.
        /// </summary>
        public bool Destroy(string poolName)
        {
            SpawnPool pool;
            if (!pools.TryGetValue(poolName, out pool))
            {
                return false;
            }
            pools.Remove(poolName);
            Object.Destroy(pool.gameObject);
            return true;
        }

        internal void Forget(SpawnPool pool)
        {
            SpawnPool known;
            if (pool.poolName != null && pools.TryGetValue(pool.poolName, out known) && known == pool)
            {
                pools.Remove(pool.poolName);
            }
        }
    }

    /// <summary>
    /// The instances of one prefab and the rules for them: preloadAmount are made when the pool is
    /// added; with limitInstances no more than limitAmount exist, and at the limit a spawn gives
    /// null, or with limitFIFO despawns the oldest one and gives it; with cullDespawned, cullDelay
    /// seconds after a despawn the despawned ones beyond cullAbove instances are destroyed.
    /// </summary>
    public class PrefabPool
    {
        public Transform prefab;
        public int preloadAmount = 1;
        public bool limitInstances = false;
        public int limitAmount = 100;
        public bool limitFIFO = false;
        public bool cullDespawned = false;
        public int cullAbove = 50;
        public int cullDelay = 60;

        internal readonly List<Transform> spawned = new List<Transform>();
        internal readonly List<Transform> despawned = new List<Transform>();
        internal bool culling;
        private int made;

        public PrefabPool(Transform prefab)
        {
            this.prefab = prefab;
        }

        internal int Count
        {
            get { return spawned.Count + despawned.Count; }
        }

        internal Transform Make(Transform group)
        {
            GameObject go = (GameObject)Object.Instantiate(prefab.gameObject, prefab.position, prefab.rotation);
            made++;
            go.name = prefab.name + made.ToString("000");
            go.SetActive(false);
            go.transform.parent = group;
            return go.transform;
        }
    }

    public class SpawnPool : MonoBehaviour
    {
        public string poolName;
        public bool dontReparent = false;
        public bool matchPoolScale = false;

        private readonly List<PrefabPool> prefabPools = new List<PrefabPool>();
        private readonly Dictionary<Transform, Coroutine> despawnTimers = new Dictionary<Transform, Coroutine>();

        public Transform group
        {
            get { return transform; }
        }

        public void CreatePrefabPool(PrefabPool prefabPool)
        {
            if (GetPrefabPool(prefabPool.prefab) != null)
            {
                Debug.LogWarning(poolName + ": a pool for " + prefabPool.prefab.name + " is there already");
                return;
            }
            prefabPools.Add(prefabPool);
            int preload = prefabPool.limitInstances ? Mathf.Min(prefabPool.preloadAmount, prefabPool.limitAmount) : prefabPool.preloadAmount;
            while (prefabPool.Count < preload)
            {
                prefabPool.despawned.Add(prefabPool.Make(group));
            }
        }

        /// <summary>
        /// Gives the prefab that the transform is, or is an instance of, in this pool; else null.
        /// </summary>
        public Transform GetPrefab(Transform prefabOrInstance)
        {
            PrefabPool pp = GetPrefabPool(prefabOrInstance) ?? FindOwner(prefabOrInstance);
            return pp != null ? pp.prefab : null;
        }

        public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
        {
            return Spawn(prefab, pos, rot, null);
        }

        public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot, Transform parent, float despawnAfter)
        {
            Transform instance = Spawn(prefab, pos, rot, parent);
            if (instance != null && despawnAfter > 0)
            {
                despawnTimers[instance] = StartCoroutine(DespawnLater(instance, despawnAfter));
            }
            return instance;
        }

        /// <summary>
        /// A prefab without a pool gets one with the default rules. The instance goes under parent
        /// when one is given, else under the group unless dontReparent; then it is placed at pos and
        /// rot, takes the group's scale with matchPoolScale, and is activated.
        /// </summary>
        public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot, Transform parent)
        {
            PrefabPool pp = GetPrefabPool(prefab);
            if (pp == null)
            {
                pp = new PrefabPool(prefab);
                CreatePrefabPool(pp);
            }

            Transform instance;
            if (pp.despawned.Count > 0)
            {
                instance = pp.despawned[0];
                pp.despawned.RemoveAt(0);
            }
            else if (!pp.limitInstances || pp.Count < pp.limitAmount)
            {
                instance = pp.Make(group);
            }
            else if (pp.limitFIFO && pp.spawned.Count > 0)
            {
                instance = pp.spawned[0];
                Despawn(instance);
                pp.despawned.Remove(instance);
            }
            else
            {
                return null;
            }
            pp.spawned.Add(instance);

            if (parent != null)
            {
                instance.parent = parent;
            }
            else if (!dontReparent)
            {
                instance.parent = group;
            }
            instance.position = pos;
            instance.rotation = rot;
            if (matchPoolScale)
            {
                instance.localScale = group.localScale;
            }
            instance.gameObject.SetActive(true);
            return instance;
        }

        /// <summary>
        /// Spawns the particle system's object and plays it; it despawns itself once it has stopped.
        /// </summary>
        public ParticleSystem Spawn(ParticleSystem prefab, Vector3 pos, Quaternion rot)
        {
            Transform instance = Spawn(prefab.transform, pos, rot, null);
            if (instance == null)
            {
                return null;
            }
            ParticleSystem particles = instance.GetComponent<ParticleSystem>();
            particles.Play();
            StartCoroutine(DespawnWhenStopped(particles));
            return particles;
        }

        public void Despawn(Transform instance)
        {
            PrefabPool pp = FindOwner(instance);
            if (pp == null || !pp.spawned.Contains(instance))
            {
                Debug.LogWarning(poolName + ": " + (instance != null ? instance.name : "null") + " is not spawned from this pool");
                return;
            }
            StopTimer(instance);
            pp.spawned.Remove(instance);
            pp.despawned.Add(instance);
            instance.gameObject.SetActive(false);
            if (!dontReparent)
            {
                instance.parent = group;
            }
            if (pp.cullDespawned && !pp.culling && pp.Count > pp.cullAbove)
            {
                pp.culling = true;
                StartCoroutine(Cull(pp));
            }
        }

        public void Despawn(Transform instance, Transform parent)
        {
            Despawn(instance);
            instance.parent = parent;
        }

        public void DespawnAll()
        {
            foreach (PrefabPool pp in prefabPools.ToArray())
            {
                foreach (Transform instance in pp.spawned.ToArray())
                {
                    Despawn(instance);
                }
            }
        }

        /// <summary>
        /// Despawns every instance and moves all of them under the group, so that none goes down
        /// with an object it was spawned under.
        /// </summary>
        public void DeAllReParent()
        {
            DespawnAll();
            foreach (PrefabPool pp in prefabPools)
            {
                foreach (Transform instance in pp.despawned)
                {
                    if (instance != null)
                    {
                        instance.parent = group;
                    }
                }
            }
        }

        /// <summary>
        /// Destroys every instance of the prefab, spawned or not, and forgets the prefab, so that a
        /// later CreatePrefabPool for it starts anew.
        /// </summary>
        public void RemovePrefabPool(Transform prefab)
        {
            PrefabPool pp = GetPrefabPool(prefab);
            if (pp == null)
            {
                return;
            }
            prefabPools.Remove(pp);
            DestroyInstances(pp);
        }

        void OnDestroy()
        {
            PoolManager.Pools.Forget(this);
            foreach (PrefabPool pp in prefabPools)
            {
                DestroyInstances(pp);
            }
            prefabPools.Clear();
        }

        private void DestroyInstances(PrefabPool pp)
        {
            foreach (Transform instance in pp.spawned)
            {
                StopTimer(instance);
                if (instance != null)
                {
                    Destroy(instance.gameObject);
                }
            }
            foreach (Transform instance in pp.despawned)
            {
                if (instance != null)
                {
                    Destroy(instance.gameObject);
                }
            }
            pp.spawned.Clear();
            pp.despawned.Clear();
        }

        private void StopTimer(Transform instance)
        {
            Coroutine timer;
            if (despawnTimers.TryGetValue(instance, out timer))
            {
                despawnTimers.Remove(instance);
                StopCoroutine(timer);
            }
        }

        private PrefabPool GetPrefabPool(Transform prefab)
        {
            return prefabPools.Find(pp => pp.prefab == prefab);
        }

        private PrefabPool FindOwner(Transform instance)
        {
            return prefabPools.Find(pp => pp.spawned.Contains(instance) || pp.despawned.Contains(instance));
        }

        private IEnumerator DespawnLater(Transform instance, float seconds)
        {
            yield return new WaitForSeconds(seconds);
            despawnTimers.Remove(instance);
            Despawn(instance);
        }

        private IEnumerator DespawnWhenStopped(ParticleSystem particles)
        {
            yield return null;
            while (particles != null && particles.gameObject.activeSelf && particles.isPlaying)
            {
                yield return null;
            }
            if (particles != null && particles.gameObject.activeSelf)
            {
                Despawn(particles.transform);
            }
        }

        private IEnumerator Cull(PrefabPool pp)
        {
            yield return new WaitForSeconds(pp.cullDelay);
            while (pp.Count > pp.cullAbove && pp.despawned.Count > 0)
            {
                Transform instance = pp.despawned[0];
                pp.despawned.RemoveAt(0);
                Destroy(instance.gameObject);
            }
            pp.culling = false;
        }
    }
}
