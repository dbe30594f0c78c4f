/*
 * Spawns pooled blood splashes at a random size, either at a given transform or at this object,
 * and gives each one this object as its BloodSplashes.ParentSpwan. Piranha_movement calls the
 * transform overload with the enemy it bit, so the splash shows on the enemy but belongs to the
 * piranha.
 */
using UnityEngine;

public class BloodSplash : MonoBehaviour
{
    public GameObject BloodSplashPrefab;

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }

    public void Splash(Transform splashPos)
    {
        var bloodSave = PoolManager.Instance.Spawn2D(BloodSplashPrefab);
        bloodSave.GetComponent<Transform>().position = new Vector3(splashPos.position.x, splashPos.position.y, 0);
        // Integer Random.Range excludes its maximum, so x scale is always 1 and y scale is 1 to 4.
        bloodSave.GetComponent<Transform>().localScale = new Vector3(UnityEngine.Random.RandomRange(1, 2), UnityEngine.Random.RandomRange(1, 5), 0);
        bloodSave.GetComponent<BloodSplashes>().ParentSpwan = gameObject;
    }

    public void Splash()
    {
        var bloodSave = PoolManager.Instance.Spawn2D(BloodSplashPrefab);
        bloodSave.GetComponent<Transform>().position = new Vector3(transform.position.x, transform.position.y, 0);
        bloodSave.GetComponent<Transform>().localScale = new Vector3(UnityEngine.Random.RandomRange(1, 2), UnityEngine.Random.RandomRange(1, 5), 0);
        bloodSave.GetComponent<BloodSplashes>().ParentSpwan = gameObject;
    }
}
