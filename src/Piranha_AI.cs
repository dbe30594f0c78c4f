using System.Collections;
using UnityEngine;

/// <summary>
/// Moves PointSpawn onto this object when spawnTime is run as a coroutine.
/// </summary>
public class Piranha_AI : MonoBehaviour
{
    public GameObject PointSpawn;
    private Transform Point_transform;

    // Use this for initialization
    private void Start()
    {
        // Holds a reference, not a copy, so spawnTime uses the position at the time it runs.
        Point_transform = gameObject.transform;
    }

    // Update is called once per frame
    private void Update()
    {
    }

    public IEnumerator spawnTime()
    {
        PointSpawn.GetComponent<Transform>().transform.position = Point_transform.position;
        yield return new WaitForSeconds(1f);
    }
}
