/*
 * GetObjectForType is the only entry point. An unknown name gives null, onlyPooled refuses to make
 * a new copy, and play starts the copy's AudioSource, so a prefab used with play needs one. Copies
 * are kept under the pool's transform.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands out copies of its prefabs by name, and a copy again once it is inactive.
/// </summary>
public class ObjectPool : MonoBehaviour
{
    public GameObject[] objectPrefabs;
    private List<GameObject> pooledObjects = new List<GameObject>();

    public GameObject GetObjectForType(string objectType, bool onlyPooled, bool play)
    {
        GameObject prefab = System.Array.Find(objectPrefabs, one => one.name == objectType);
        if (prefab == null)
        {
            return null;
        }
        // Only inactive copies are reused, so a copy is given back by calling SetActive(false);
        // when several are free, the one added first is taken.
        GameObject obj = pooledObjects.Find(one => one.name == objectType && !one.activeSelf);
        if (obj == null)
        {
            if (onlyPooled)
            {
                return null;
            }
            obj = Instantiate(prefab);
            obj.transform.parent = this.transform;
            pooledObjects.Add(obj);
        }
        obj.SetActive(true);
        if (play)
        {
            obj.GetComponent<AudioSource>().Play();
        }
        return obj;
    }
}
