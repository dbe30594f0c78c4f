#region

using System.Collections.Generic;
using UnityEngine;

#endregion

//! PoolManager keeps recycled objects by name and hands them out again instead of new copies

public class PoolManager : MonoBehaviour
{
    private static PoolManager _instance;

    /// <summary>
    /// Inactive objects waiting to be spawned again, under the name they were recycled with.
    /// </summary>
    private Dictionary<string, Stack<GameObject>> pool = new Dictionary<string, Stack<GameObject>>();

    /// <summary>
    /// Same lazy singleton as GameManager: it finds or creates a PoolManager, so it never returns
    /// null.
    /// </summary>
    public static PoolManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<PoolManager>();

                if (_instance == null)
                {
                    var go = new GameObject("PoolManager");
                    _instance = go.AddComponent<PoolManager>();
                }
            }

            return _instance;
        }
    }

    /// <summary>
    /// Returns an active object: one recycled under the prefab's name if there is one, else a new
    /// copy of the prefab.
    /// </summary>
    public GameObject Spawn2D(GameObject prefab)
    {
        Stack<GameObject> recycled;
        GameObject spawned = pool.TryGetValue(prefab.name, out recycled) && recycled.Count > 0
            ? recycled.Pop()
            : Instantiate(prefab);
        spawned.SetActive(true);
        return spawned;
    }

    /// <summary>
    /// Deactivates obj and keeps it for the next Spawn2D of that name; callers strip "(Clone)" from
    /// the name first.
    /// </summary>
    public void Recycle(string name, GameObject obj)
    {
        obj.SetActive(false);
        if (!pool.ContainsKey(name))
        {
            pool[name] = new Stack<GameObject>();
        }
        pool[name].Push(obj);
    }
}
