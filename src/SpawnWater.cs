/*
 * Fills the scene with waves from PoolManager. Awake places startSpawnNo waves spaced startRunTime
 * apart. After FirsttimeWait, a coroutine spawns one more wave every timeWait seconds, without
 * end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnWater : MonoBehaviour {

     public GameObject newWave; //WAVE
     GameObject spawnedWave;

     public Transform parentWave;
     public float timeWait = 2f;
    public int startSpawnNo = 5;
    public float startRunTime = 5.6f;
     public float FirsttimeWait= 5f;
    // Use this for initialization
    void Awake () {

        // With the defaults, waves go at offsets 0, 5.6, 11.2, 16.8 and 22.4 along parentWave's
        // local x.
        for (int i = 0; i < startSpawnNo; i++) {
            spawn(i*startRunTime);
        }
	}
    void Start () {

        StartCoroutine("FirstWait");
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public IEnumerator FirstWait()
    {
        yield return new WaitForSeconds(FirsttimeWait);
        StartCoroutine("startRunWave");
    }
    IEnumerator startRunWave()
    {
        spawn(0f);
        yield return new WaitForSeconds(timeWait);
        StartCoroutine("startRunWave");

    }
    void spawn(float offset) { 
        spawnedWave = PoolManager.Instance.Spawn2D(newWave);

        // Parenting first lets the offset be given in parentWave's local space. Unparenting
        // afterwards keeps the world pose and leaves the wave free.
        spawnedWave.transform.SetParent(parentWave.transform);

        spawnedWave.transform.localPosition = new Vector3(offset, 0, 0);
        spawnedWave.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        spawnedWave.transform.SetParent(null);
    }
}
