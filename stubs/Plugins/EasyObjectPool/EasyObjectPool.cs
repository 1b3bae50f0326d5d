// Stand-in for the MarchingBytes EasyObjectPool Unity plugin: EasyObjectPool, Pool, PoolInfo and PoolObject, as the
// scroll lists and GUIBoothPanel use them. A pool hands out inactive copies of its prefab before it makes new ones.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MarchingBytes
{
    [Serializable]
    public class PoolInfo
    {
        public string poolName;
        public GameObject prefab;
        public int poolSize;
        public bool fixedSize;
    }

    /// <summary>
    /// Marks an object made by a pool, with the pool it goes back to.
    /// </summary>
    public class PoolObject : MonoBehaviour
    {
        public string poolName;
        public bool isPooled;
    }

    public class Pool
    {
        private readonly Stack<PoolObject> m_Available = new Stack<PoolObject>();
        private readonly string m_PoolName;
        private readonly GameObject m_Prefab;
        private readonly bool m_FixedSize;
        private readonly Transform m_Parent;

        /// <summary>
        /// Makes initialCount objects at once; a fixed-size pool makes no more than those.
        /// </summary>
        public Pool(string poolName, GameObject poolObjectPrefab, int initialCount, bool fixedSize, Transform parent)
        {
            m_PoolName = poolName;
            m_Prefab = poolObjectPrefab;
            m_FixedSize = fixedSize;
            m_Parent = parent;
            for (int i = 0; i < initialCount; i++)
                ReturnObjectToPool(NewObject());
        }

        private PoolObject NewObject()
        {
            GameObject go = UnityEngine.Object.Instantiate(m_Prefab);
            PoolObject po = go.GetComponent<PoolObject>();
            if (po == null)
                po = go.AddComponent<PoolObject>();
            po.poolName = m_PoolName;
            return po;
        }

        /// <summary>
        /// Returns an active object, or null when a fixed-size pool has none left.
        /// </summary>
        public GameObject NextAvailableObject()
        {
            PoolObject po = null;
            if (m_Available.Count > 0)
                po = m_Available.Pop();
            else if (!m_FixedSize)
                po = NewObject();
            if (po == null)
                return null;
            po.isPooled = false;
            po.gameObject.SetActive(true);
            return po.gameObject;
        }

        public void ReturnObjectToPool(PoolObject po)
        {
            if (po == null || po.isPooled)
                return;
            po.isPooled = true;
            po.gameObject.SetActive(false);
            po.transform.SetParent(m_Parent, false);
            m_Available.Push(po);
        }
    }

    public class EasyObjectPool : MonoBehaviour
    {
        public PoolInfo[] poolInfo = new PoolInfo[0];

        private Dictionary<string, Pool> m_Pools;

        /// <summary>
        /// The pools are made at first use, because their owners set the prefabs in their own Awake.
        /// </summary>
        private Pool GetPool(string poolName)
        {
            if (m_Pools == null)
            {
                m_Pools = new Dictionary<string, Pool>();
                foreach (PoolInfo info in poolInfo)
                    m_Pools[info.poolName ?? ""] = new Pool(info.poolName, info.prefab, info.poolSize, info.fixedSize, transform);
            }
            Pool pool;
            m_Pools.TryGetValue(poolName ?? "", out pool);
            return pool;
        }

        public GameObject GetObjectFromPool(string poolName)
        {
            Pool pool = GetPool(poolName);
            if (pool == null)
            {
                Debug.LogWarning("EasyObjectPool: no pool named " + poolName);
                return null;
            }
            return pool.NextAvailableObject();
        }

        public void ReturnObjectToPool(GameObject go)
        {
            PoolObject po = go.GetComponent<PoolObject>();
            Pool pool = po == null ? null : GetPool(po.poolName);
            if (pool == null)
            {
                Debug.LogWarning("EasyObjectPool: " + go.name + " was not made by this pool");
                return;
            }
            pool.ReturnObjectToPool(po);
        }
    }
}
