/*
 * Spawns a pooled blood splash at this object's x and y with z 0 and scale (1, 1, 0), then sets
 * its BloodSplashes.ParentSpwan to this object, so the prefab needs that component.
 */
using UnityEngine;

public class BloodIndicator : MonoBehaviour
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

    public void Splash()
    {
        var bloodSave = PoolManager.Instance.Spawn2D(BloodSplashPrefab);
        bloodSave.GetComponent<Transform>().position = new Vector3(transform.position.x, transform.position.y, 0);
        bloodSave.GetComponent<Transform>().localScale = new Vector3(1, 1, 0);
        bloodSave.GetComponent<BloodSplashes>().ParentSpwan = gameObject;
    }
}
