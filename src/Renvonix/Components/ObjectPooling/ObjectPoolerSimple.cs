/*
 * Pools copies of a single prefab. Start creates pooledAmount inactive copies. GetPooledObject
 * hands out the first inactive copy, or a new one when growth is allowed. DestroyPooledObject only
 * deactivates an object so it can be handed out again. The static instance refers to the pooler
 * whose Awake ran last.
 */
#region

using System.Collections.Generic;
using UnityEngine;

#endregion

namespace Renvonix.Components.ObjectPooling
{
    public class ObjectPoolerSimple : MonoBehaviour
    {
        public static ObjectPoolerSimple instance;
        public GameObject pooledObject;
        public int pooledAmount;
        public bool isPoolGrow;
        public int maxGrowAmount;
        public List<GameObject> pooledObjectsList;


        private GameObject tempGameObject;

        private void Awake()
        {
            instance = this;
        }

        private void Start()
        {
            pooledObjectsList = new List<GameObject>();
            for (int i = 0; i < pooledAmount; i++)
            {
                tempGameObject = Instantiate(pooledObject);
                tempGameObject.SetActive(false);
                pooledObjectsList.Add(tempGameObject);
            }
        }


        public GameObject GetPooledObject()
        {
            for (int i = 0; i < pooledObjectsList.Count; i++)
            {
                // The object is returned still inactive, so the caller must activate it; otherwise
                // the next call returns the same object.
                if (!pooledObjectsList[i].activeInHierarchy)
                {
                    return pooledObjectsList[i];
                }
            }

            if (isPoolGrow)
            {
                // maxGrowAmount caps the whole list, initial copies included: with pooledAmount 10
                // and maxGrowAmount 15, at most 5 more copies are made.
                if (pooledObjectsList.Count < maxGrowAmount)
                {
                    // Unlike the copies made in Start, this one is not deactivated before it is
                    // returned.
                    tempGameObject = Instantiate(pooledObject);
                    pooledObjectsList.Add(tempGameObject);
                    return tempGameObject;
                }
            }


            return null;
        }

        public void DestroyPooledObject(GameObject go)
        {
            go.SetActive(false);
        }
    }
}
