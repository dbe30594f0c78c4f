/*
 * At start spawns GameManager.SEEDS pooled seeds on a diagonal from this object, each one unit
 * further right and up; with SEEDS 3 they sit at offsets (0, 0), (1, 1) and (2, 2). Zero or a
 * negative count spawns none.
 */
using UnityEngine;

public class PiranhaSpawnSeed : MonoBehaviour
{
    public GameObject prefab_seed;
    private GameObject spawnObject;

    // Use this for initialization
    private void Start()
    {
        if (GameManager.Instance.SEEDS != 0)
        {
            for (int i = 0; i < GameManager.Instance.SEEDS; i++)
            {
                spawnObject = PoolManager.Instance.Spawn2D(prefab_seed);
                spawnObject.GetComponent<Transform>().position = new Vector3(transform.position.x + i, transform.position.y + i, 0);
            }
        }
    }

    // Update is called once per frame
    private void Update()
    {
    }
}
