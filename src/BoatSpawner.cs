/*
 * Spawns boats from the pool at this spawner's position on a timer whose length depends on the
 * active scene. Start sets timeSpawn once. Nothing spawns until SpawnBoatStart runs. After that,
 * SpawnBoat places one boat, waits timeSpawn seconds and starts a fresh copy of itself, so
 * spawning continues while the behaviour keeps running coroutines.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class BoatSpawner : MonoBehaviour
{
    #region PUBLIC_SERIALIZE_VARIABLES
    public GameObject ParentSpawn;
    public GameObject[] spawn_boat;
    public int timeSpawn = 5;
    #endregion

    #region BOOL_PUBLIC_VARIABLES
    public bool isTesting;
    public int boat_index;
    #endregion

    #region PRIVATE_STATIC_STRING_VARIABLE
    string currentScene;
    static Dictionary<string, int> dh;
    #endregion


    void Start()
    {
        currentScene = SceneManager.GetActiveScene().name;
        // Later levels spawn faster, from 20 seconds on F_Level_0 down to 13 on F_Level_6; any
        // other scene keeps the Inspector value, which is 5 by default.
        switch (currentScene)
        {
            case "F_Level_0":
                timeSpawn = 20;
                break;

            case "F_Level_1":
                timeSpawn = 18;
                break;

            case "F_Level_2":
                timeSpawn = 17;
                break;

            case "F_Level_3":
                timeSpawn = 16;
                break;

            case "F_Level_4":
                timeSpawn = 15;
                break;

            case "F_Level_5":
                timeSpawn = 14;
                break;

            case "F_Level_6":
                timeSpawn = 13;
                break;

            default:
                break;
        }
    }

    public void SpawnBoatStart()
    {
        // The coroutine is started by name, so renaming SpawnBoat breaks this call without a
        // compile error; each call starts another independent spawn chain.
        StartCoroutine("SpawnBoat");
    }

    void Update()
    {
    }

    #region SPAWNING_BOAT_VIA_POOLING_SYSTEM
    public IEnumerator SpawnBoat()
    {
        // Testing mode always spawns spawn_boat[boat_index]; the normal branch picks any boat
        // uniformly, since the int overload of Range excludes its upper bound.
        if (isTesting == true)
        {
            int i = Random.Range(0, spawn_boat.Length);
            GameObject boat = PoolManager.Instance.Spawn2D(spawn_boat[boat_index]);
            boat.GetComponent<Transform>().position = new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y, 0);
            boat.GetComponent<Transform>().localScale = new Vector3(1, 1, 0);
            yield return new WaitForSeconds(timeSpawn);
            StartCoroutine("SpawnBoat");
        }
        else
        {
            int i = Random.Range(0, spawn_boat.Length);
            GameObject boat = PoolManager.Instance.Spawn2D(spawn_boat[i]);
            boat.GetComponent<Transform>().position = new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y, 0);
            boat.GetComponent<Transform>().localScale = new Vector3(1, 1, 0);
            yield return new WaitForSeconds(timeSpawn);
            StartCoroutine("SpawnBoat");
        }
    }
    #endregion
}
