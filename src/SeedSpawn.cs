/*
 * Scatters pooled seeds in a small area.
 */
using UnityEngine;

public class SeedSpawn : MonoBehaviour
{

    public GameObject seed_prefab;
    public GameObject curr_obj;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SpwanObjectNumber(int seed_count)
    {

        // Each seed gets x in [-5, -4], y in [-25, -23] and a uniform scale from 0.3 to 1 with z
        // scale 0. A count of zero or less spawns nothing, and curr_obj ends as the last seed.
        for (int i = 0; i < seed_count; i++)
        {
            float randomNumber = Random.Range(0.3f, 1);
            float pos_x = Random.Range(-5f, -4f);
            float pos_y = Random.Range(-25f, -23);
            curr_obj = PoolManager.Instance.Spawn2D(seed_prefab);
            curr_obj.GetComponent<Transform>().position = new Vector3(pos_x, pos_y, 0);
            curr_obj.GetComponent<Transform>().localScale = new Vector3(randomNumber, randomNumber, 0);
        }

    }
}
