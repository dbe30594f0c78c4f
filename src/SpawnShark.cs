/*
 * Spawns one pooled shark at this spawner ten seconds after each StartSpawnShark call. Start makes
 * that call only when GAME_LEVEL exceeds 2 and OnStart is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnShark : MonoBehaviour
{

    public GameObject[] prefab;
    public bool isBack;
    public SpawnShark[] spawnSharks;
    private int bubble_size;
    public bool OnStart;
	// Use this for initialization
	void Start () {
		 if(GameManager.Instance.GAME_LEVEL > 2 && OnStart)
        {
            StartSpawnShark();
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void StartSpawnShark()
    {
        StartCoroutine("WaitForTime");
    }
    /// <summary>
    /// Every call starts its own coroutine, so two calls within ten seconds produce two sharks.
    /// </summary>
    IEnumerator WaitForTime()
    {
        yield return new WaitForSeconds(10);
        bubble_size = 1;
        if (isBack)
        {
            GameObject shark = PoolManager.Instance.Spawn2D(prefab[0]);
            shark.GetComponent<Transform>().position = new Vector3(transform.position.x, transform.position.y, 0);
            shark.GetComponent<Transform>().localScale = new Vector3(-bubble_size, bubble_size, 0);
            // shark_movement calls this assigned spawner when the shark runs out of waypoints, so
            // spawns chain from spawner to spawner. Sharks spawned with isBack are mirrored with
            // an x scale of -1.
            shark.GetComponent<shark_movement>().spawnShark = spawnSharks[0];
        }
        else
        {
            GameObject shark = PoolManager.Instance.Spawn2D(prefab[1]);
            shark.GetComponent<Transform>().position = new Vector3(transform.position.x, transform.position.y, 0);
            shark.GetComponent<Transform>().localScale = new Vector3(bubble_size, bubble_size, 0);
            shark.GetComponent<shark_movement>().spawnShark = spawnSharks[1];
        }
    }
}
