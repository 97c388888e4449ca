/*
 * Pools copies of prefabs by tag. Awake publishes itself as Instance and fills one queue per pool
 * with size inactive copies, keyed by the pool's tag. SpawnFromPool takes the front copy, places
 * and activates it, tells its IPooledObject components, then puts it back at the rear. Copies are
 * reused in turn whether or not they are still active.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps inactive copies of each prefab and hands them out in turn, the one that waited longest
/// first.
/// </summary>
public class ObjectPooler : MonoBehaviour
{
    [System.Serializable]
    public class Pool
    {
        public string tag;
        public GameObject prefab;
        public int size;
    }

    public static ObjectPooler Instance;

    public List<Pool> pools;
    public Dictionary<string, Queue<GameObject>> poolDictionary;

    void Awake()
    {
        Instance = this;

        poolDictionary = new Dictionary<string, Queue<GameObject>>();
        foreach (Pool pool in pools)
        {
            Queue<GameObject> objectPool = new Queue<GameObject>();
            for (int i = 0; i < pool.size; i++)
            {
                GameObject obj = Instantiate(pool.prefab);
                obj.SetActive(false);
                objectPool.Enqueue(obj);
            }
            // A repeated tag makes Dictionary.Add throw an ArgumentException.
            poolDictionary.Add(pool.tag, objectPool);
        }
    }

    public GameObject SpawnFromPool(string tag, Vector3 position, Quaternion rotation)
    {
        if (!poolDictionary.ContainsKey(tag))
        {
            Debug.LogWarning("Pool with tag " + tag + " doesn't exist.");
            return null;
        }

        // A pool of size 0 has an empty queue, and Dequeue then throws an
        // InvalidOperationException.
        GameObject objectToSpawn = poolDictionary[tag].Dequeue();
        objectToSpawn.transform.position = position;
        objectToSpawn.transform.rotation = rotation;
        objectToSpawn.SetActive(true);

        foreach (IPooledObject pooledObject in objectToSpawn.GetComponents<IPooledObject>())
        {
            pooledObject.OnObjectSpawn();
        }

        // Re-queued at once, so with size 3 the fourth spawn moves and resets the first copy even
        // if it is still in play.
        poolDictionary[tag].Enqueue(objectToSpawn);
        return objectToSpawn;
    }
}
