/*
 * Reuses game objects per prefab: InitPoolingPrefab fills a list with inactive copies, and
 * GetFromPool hands out the first inactive one or adds a fresh copy when none is free.
 * Deactivating an object returns it to the pool.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MiamiGame.GlobalComponent
{
    public class PoolManager
    {
        public static PoolManager Instance = new();

        private Dictionary<GameObject, List<GameObject>> pools = new();

        public void InitPoolingPrefab(GameObject prefab, int count)
        {
            // Calling again for the same prefab replaces its list and loses track of earlier
            // copies.
            pools[prefab] = new();
            for (int i = 0; i < count; i++)
            {
                pools[prefab].Add(GameObject.Instantiate(prefab));
                pools[prefab][i].SetActive(false);
            }
        }
        public GameObject GetFromPool(GameObject prefab, Vector3 position, Quaternion rotation)
        {
            // Throws KeyNotFoundException if InitPoolingPrefab was never called for this prefab.
            List<GameObject> pool = pools[prefab];
            GameObject pooled = pool.Find(item => !item.activeSelf);
            if (pooled == null)
            {
                pooled = GameObject.Instantiate(prefab);
                pool.Add(pooled);
            }
            pooled.transform.position = position;
            pooled.transform.rotation = rotation;
            pooled.SetActive(true);
            return pooled;
        }
    }
}
